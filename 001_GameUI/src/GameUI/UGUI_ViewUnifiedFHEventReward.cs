/*
 * Shows one task reward slot as a full or an empty icon, with a tooltip for the item. Either
 * refresh overload stores the item that BuildTooltipComponent later reads.
 */
using System;

using Animals;
using Items;
using Model;
using Missions;
using UnityEngine;
using UGUI;
using ClientConnection;
using EnumTypes = ClientConnection.EnumTypes;
using Item = Items.Item;
namespace GameUI
{
	public class UGUI_ViewUnifiedFHEventReward:UGUI_UnifiedFHEventReward
	{
		Item m_item;
		public UGUI_ViewUnifiedFHEventReward()
		{
			show_tooltip = true;

		}
		
		public override UGUI_ToolTip BuildTooltipComponent (UGUI_Component.TooltipPositioning positioning)
		{
			// With no item stored, null is returned and no tooltip is built.
			if(m_item == null)
				return(null);

			String topText = m_item.Name;
			String bottomText = m_item.Description;

			// The description is dropped when it equals the name, so the same text is not shown
			// twice.
			if(bottomText == topText)
				bottomText = null;

			return(new UGUI_ViewTooltipItem
			{
					topText = topText,
					bottomText = bottomText,
					tooltip_owner_positioning = positioning
			});
		}

		public override void createChildren ()
		{
			base.createChildren ();
			
			tooltip_positioning = new UGUI_Component.TooltipPositioning
			{
					rule_h = UGUI_Component.EPositioning.eCenter,
					rule_v = UGUI_Component.EPositioning.eTop,
					offset_h = 0,
					offset_v = -20f
			};
		}

		public  void refresh(TaskState taskState,Item item)
		{
			uint count = (uint)AnimalsUtils.getAmountOfRewards(taskState.task.rewards,item);
			m_item = item;

			// The full icon needs both a non-zero amount of this item in the rewards and an
			// accomplished task. In that case the count label is left for the caller to fill.
			if(count > 0 && taskState.state == EnumTypes.MissionNodeState.ACCOMPLISHED)
			{
				m_icon_empty.visible = false;

				m_icon_full.visible = true;
				m_icon_full.path = item.getPathToIconReward();
			}
			else
			{
				m_label_count.text = "-";

				m_icon_empty.visible = true;
				m_icon_empty.path = item.getPathToIconRewardMissing();

				m_icon_full.visible = false;
			}
		}

		public void refresh(Item item)
		{
			m_icon_empty.visible = false;

			m_icon_full.visible = true;
			
			// A null item keeps the previous item and icon path but still shows the full icon.
			if (item != null)
			{
				m_item = item;
				m_icon_full.path = item.getPathToIconReward();
			}
		}
	}
}
