/*
 * A set of component type indices kept as a 128-bit mask in two ulongs: the low word holds indices
 * 0 to 63 and the high word holds 64 to 127. Type objects are first turned into indices by the
 * shared mapper, and the subset and overlap tests compare the masks word by word.
 */
using System;

namespace EntitySystem
{
	/// <summary>
	/// signals combination of attached components. It work 128 component types at max, while second part of ulong can be used and second is reserved for future
	/// </summary>
	internal class ComponentSignature
	{
		ulong m_components;
		ulong m_components_hi;
		ComponentMapper m_mapper;

		public ComponentSignature(ComponentMapper mapper)
		{
			m_mapper = mapper;
		}

		public void addComponent(Type t)
		{
			int index = m_mapper.getTypeIndex(t);
			addComponent(index);
		}

		public void removeComponent(Type t)
		{
			int index = m_mapper.getTypeIndex(t);
			removeComponent(index);
		}

		public void addComponent(int index)
		{
			// Adding is an OR, so adding the same index twice leaves one bit set.
			if (index >= 128)
			{
				throw new Exception("not enough space for more components. 128 is limit for this implementation");
			}
			if (index < 64)
			{
				m_components |= (ulong)1 << (index & 63);
			}
			else
			{
				m_components_hi |= (ulong)1 << ((index - 64) & 63);
			}
		}

		public void removeComponent(int index)
		{
			if (index >= 128)
			{
				throw new Exception("component index is out of range. Max different component types is 128");
			}
			if (index < 64)
			{
				m_components -= (ulong)1 << (index & 63);
			}
			else
			{
				m_components_hi -= ((ulong)1 << ((index - 64) & 63));
			}
		}

		public bool containsAll(ComponentSignature other)
		{
			// Subset test: with this set holding {0, 3} and other holding {3}, 0b1001 & 0b1000
			// equals 0b1000, so the result is true. An empty other is contained in any set.
			return (m_components & other.m_components) == other.m_components
			&& (m_components_hi & other.m_components_hi) == other.m_components_hi;

		}

		public bool containsAny(ComponentSignature other)
		{
			var val = m_components & other.m_components;
			var val2 = m_components_hi & other.m_components_hi;
			// Returns false when either set is empty.
			return !((val | val2) == 0);
		}

		public bool has(int index)
		{
			if (index < 64)
			{
				return !((m_components & ((ulong)1 << index)) == 0);
			}
			return !((m_components_hi & ((ulong)1 << (index - 64))) == 0);
		}

		public void clear()
		{
			m_components = 0; ;
			m_components_hi = 0;
		}
	}
}
