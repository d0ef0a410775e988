/*
 * Shows one item reward. The constructor keeps an item reference and turns tooltips on.
 * createChildren positions the tooltip above the control and fills the count label and icon from
 * that reference. The hover tooltip shows the item's name and description.
 */
using UnityEngine;

using UGUI;

namespace GameUI
{
	public class UGUI_ViewDailyQuestReward : UGUI_DailyQuestReward
	{
		private Items.ItemRef m_itemRef;
		private Items.Item m_item;
		
		public UGUI_ViewDailyQuestReward(Items.ItemRef itemRef) : base()
		{
			show_tooltip = true;
			m_itemRef = itemRef;
		}
		
		public override UGUI_ToolTip BuildTooltipComponent(UGUI.UGUI_Component.TooltipPositioning positioning)
		{
			// m_item is assigned only in refresh, so no tooltip is built before createChildren has
			// run.
			if(m_item == null)
			{
				return null;
			}
			
			string topText = m_item.Name;
			string bottomText = m_item.Description;
			
			// A description equal to the name is dropped, so the tooltip does not show the same
			// text twice.
			if(bottomText == topText)
			{
				bottomText = null;
			}
			
			return new UGUI_ViewTooltipItem
			{
				topText = topText,
				bottomText = bottomText,
				tooltip_owner_positioning = positioning,
			};
		}
		
		public override void createChildren()
		{
			base.createChildren();
			tooltip_positioning = new UGUI_Component.TooltipPositioning
			{
				rule_h = UGUI_Component.EPositioning.eCenter,
				rule_v = UGUI_Component.EPositioning.eTop,
				offset_h = 0.0f,
				offset_v = -20.0f
			};
			refresh();
		}
		
		private void refresh()
		{
			m_item = m_itemRef.Item;
			m_label_count.text = m_itemRef.Amount.ToString();
			m_icon_full.visible = true;
			m_icon_full.path = m_itemRef.Item.getPathToIconSlot();
		}
	}
}
