/*
 * Shows one reward item in a level-up cell and is fed through the item-list entry interface.
 * Setting itemRef to a different value only marks it dirty and invalidates the cell.
 * commitProperties later applies the width, icon, count and tooltip in one pass, so several sets
 * before a commit cost a single update.
 */
using UnityEngine;
using UGUI;
using Model;
using SimpleGraphics;

namespace GameUI
{
    public class UGUI_ViewRewardSlot : UGUI_RewardSlotAtLevelUp, ItemListEntry<Items.ItemRef>, ITypedRefreshable<Items.ItemRef>
	{
		public UGUI_ViewRewardSlot() : base()
		{
			mouse_opaque = true;
		}
		
		private Items.ItemRef m_itemRef;
		private bool m_dirtyItemRef = false;
		public Items.ItemRef itemRef
		{
			get
			{
				return m_itemRef;
			}
			set
			{
				if (m_itemRef != value)
				{
					m_itemRef = value;
					m_dirtyItemRef = true;
					invalidateProperties();
				}
			}
		}
		
		public void RefreshContent(Items.ItemRef itemRef)
		{
			this.itemRef = itemRef;
		}

		/// <summary>
		/// Predicts the width commitProperties will set: 220 for a weapon and 70 for any other
		/// item, or the current width when no item is set.
		/// </summary>
		public float ConstantWidth
		{
			get
			{
				if (m_itemRef != null)
				{
					Items.Weapon weapon = m_itemRef.Item as Items.Weapon;
					if (weapon != null)
						return 220;
					return 70;
				}

				return width;
			}
		}

		public override void commitProperties()
		{
			base.commitProperties();
			
			if (m_dirtyItemRef)
			{
				m_dirtyItemRef = false;

				Items.Weapon weapon = m_itemRef == null ? null : m_itemRef.Item as Items.Weapon;
				// For example, a weapon reward widens the cell from 70 to 220, while a null item
				// falls back to 70.
				width = weapon == null ? 70 : 220;

				if (m_itemRef != null)
				{
					m_icon_item.path = m_itemRef.Item.getPathToIconSlot ();
				}
				else
					m_icon_item.icon_data = new IconData();
				
				// The count shows for amounts above 1, or for a single item whose showSingle is
				// false. A null item hides it.
				if (m_itemRef != null && (m_itemRef.Amount>1 || !m_itemRef.Item.showSingle))
				{
					m_label_number.visible = true;
					CommonAnimations.get.numberCounter(m_label_number, m_itemRef.Amount);
				}
				else
					m_label_number.visible = false;
				
				if (m_itemRef != null)
				{
					tooltip_text = m_itemRef.Item.Name;
					show_tooltip = true;
					tooltip_positioning = new UGUI_Component.TooltipPositioning(){rule_h = UGUI_Component.EPositioning.eCenter, rule_v = UGUI_Component.EPositioning.eTop};
				}
				else
					show_tooltip = false;
				
			}
		}
	}
}
