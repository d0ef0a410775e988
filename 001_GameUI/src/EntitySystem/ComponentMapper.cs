using System;
using System.Collections.Generic;

namespace EntitySystem
{
	/// <summary>
	/// Component mapper.
	/// Offers static mapping between types and type index
	/// </summary>
	public class ComponentMapper
	{
		int m_current_type;
		//doesnt work with derived components, but code without it works worse :P
		SortedDictionary<string, int> m_dictionary;

		public ComponentMapper()
		{
			m_dictionary = new SortedDictionary<string, int>();
		}

		public int component_count
		{
			get
			{
				return m_current_type;
			}
		}

		public int getTypeIndex(Component c)
		{
			return getTypeIndex(c.GetType());
		}

		/// <summary>
		/// Unknown types get the next free index on first lookup, so indices depend on lookup
		/// order.
		/// </summary>
		public int getTypeIndex(Type t)
		{
			int ret;
			bool b = m_dictionary.TryGetValue(t.ToString(), out ret);
			if (b)
			{
				return ret;
			}
			m_dictionary.Add(t.ToString(), m_current_type++);
			return m_current_type - 1;
		}

	}
}
