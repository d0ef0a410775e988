/*
 * Builds one 70 by 72 reward cell: a nine-slice slot background, a centred item icon and a count
 * label carrying its own badge bitmap. decorateMe runs after base.createChildren and before any
 * child is added, so the slot background is attached to the cell itself first. The icon starts
 * from the texture lookup for an empty path, and both children are public so UGUI_ViewRewardSlot
 * can set the icon path and animate the count.
 */
using UnityEngine;
using UGUI;
using SimpleGraphics;

namespace GameUI
{
	public class UGUI_RewardSlotAtLevelUp : UGUI_RelativeLayout
	{
		public UGUI_Label m_label_number;
		public UGUI_DelayedIcon m_icon_item;

		public UGUI_RewardSlotAtLevelUp() : base()
		{
			x = 100;
			y = 100;
			
			width = 70;
			height = 72;
		}

		public override void createChildren()
		{
			base.createChildren();
			
			decorateMe();

			m_label_number = new UGUI_Label();
			addChild(m_label_number);
			m_label_number.width_mode = ESizeMode.eWrap;
			m_label_number.height_mode = ESizeMode.eWrap;
			// Gives the count an ordering value of 10 so it can stack above the icon, even though
			// the icon is added after it.
			m_label_number.zet_order = 10;
			m_label_number.padding_left = 0f;
			m_label_number.padding_right = 1f;
			m_label_number.padding_top = 2f;
			m_label_number.padding_bottom = 0f;
			// Sample text only; UGUI_ViewRewardSlot drives the real value through a counter
			// animation.
			m_label_number.text = "10000";
			m_label_number.text_horizontal_alignment = EPositioning.eCenter;
			m_label_number.font_name = "Arial_Black";
			m_label_number.font_size = 14;
			m_label_number.font_style = FontStyle.Normal;
			m_label_number.content_color = new Color32(33, 33, 33, 255);
			m_label_number.show_text_shadow = false;
			m_label_number.shadow_color = new Color32(153, 153, 153, 255);
			m_label_number.shadow_offset = new Vector2(1, 1);
			m_label_number.show_text_outline = false;
			
			// A 60 by 20 badge centred on the label, drawn as part of the label's own display
			// elements.
			m_label_number.addDisplayElement(new UGUI_DisplayElementBitmap()
                {
                    m_state = string.Empty,
                    icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common/item_counter"),
                    m_rectangle = new Rect(0, 0, 60, 20),
                    m_rule_h = EPositioning.eCenter,
                    m_rule_v = EPositioning.eCenter
                }, false);
			addRule(m_label_number, new UGUI_RelativeLayout.RuleDescription() { h_rule = EPositioning.eCenter, v_rule = EPositioning.eRight, h_param = 0f, v_param = 12f });
			
			m_icon_item = new UGUI_DelayedIcon();
			addChild(m_icon_item);
			// Uses the lookup for an empty path until a subclass assigns a real icon.
			m_icon_item.icon_data = UGUI_Manager.layout_manager.m_textures_manager.get(string.Empty);
			m_icon_item.mode = UGUI_Icon.EMode.eOriginal;
			addRule(m_icon_item, new UGUI_RelativeLayout.RuleDescription() { h_rule = EPositioning.eCenter, v_rule = EPositioning.eCenter, h_param = 0f, v_param = 0f });
		}

		#region decoration
		
		private void decorateMe()
		{
			// Slot frame of 45 by 45 with fixed 8-unit borders and percentage size modes; tiling
			// is off, so the middle stretches.
			addDisplayElement(new UGUI_DisplayElement3x3Bitmap()
               {
                   m_state = string.Empty, 
                   icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/backpack/backpack_slot_small"),
                   m_rectangle = new Rect(0, 0, 45, 45), 
                   m_rule_h = EPositioning.eCenter, 
                   m_rule_v = EPositioning.eCenter, 
                   const_left = 8, 
                   const_right = 8, 
                   const_top = 8, 
                   const_bottom = 8, 
                   m_width_mode = ESizeMode.ePercentage, 
                   m_height_mode = ESizeMode.ePercentage, 
                   horizontal_tiling = false, 
                   vertical_tiling = false 
               }, false);
		}
		
		#endregion
	}
}
