/*
 * Keeps children sorted by integer weight, lazily: adding a child or setting or removing a weight
 * only marks the order dirty and calls invalidateProperties, and commitProperties later sorts once
 * and invalidates the display list.
 */
using UnityEngine;
using System.Linq;
using System.Collections.Generic;

namespace UGUI
{
	public abstract class UGUI_Box: UGUI_Group
	{
		private bool m_dirtyChildrenOrder;
		private Dictionary<UGUI_Component, int> m_weights = new Dictionary<UGUI_Component, int>();
		
		public override void addChild(UGUI_Component child)
		{
			base.addChild(child);

			m_dirtyChildrenOrder=true;
			invalidateProperties();
		}
		
		public void addWeight(UGUI_Component child, int weight = 0)
		{
			m_weights[child]=weight;
			m_dirtyChildrenOrder=true;
			invalidateProperties();
		}
		
		public void removeWeight(UGUI_Component child)
		{
			m_weights.Remove(child);
			m_dirtyChildrenOrder=true;
			invalidateProperties();
		}
	
		private int weight(UGUI_Component component)
		{
			int weight;
			if(!m_weights.TryGetValue(component, out weight))
				weight=0;
			return weight;
		}

		public override void commitProperties()
		{
			base.commitProperties();
			if (m_dirtyChildrenOrder)
			{
				m_dirtyChildrenOrder=false;
				// Reorder
				m_children=m_children.OrderBy(x=>weight(x)).ToList();
				invalidateDisplayList();
			}
		}
	} 
}
