/*
 * Builds a 650 by 600 quest-selection panel. It holds a scroll area for the quest list, region and
 * location drop-downs each paired with a caption, an Activate button, a close button, and labels
 * for the selected quest. Every control is a public field assigned in createChildren, so the
 * fields stay null until that method runs. Placement comes from rules registered with addRule
 * right after each child is added. The panel and the scroll area share the same nine-slice
 * notification background.
 */
using UGUI;
using UnityEngine;

namespace GameUI
{
	public class UGUI_QuestSelector : UGUI_RelativeLayout
	{
		#region member fields
		
		
		/// <summary>
		/// Holds the quest list. It is the only child sized by percentage, spanning the full inner
		/// width.
		/// </summary>
		public UGUI_ScrollView m_scroll_quests;
		public UGUI_Label m_label_location;
		public UGUI_DropDownList m_drop_location;
		public UGUI_Button m_button_activate;
		public UGUI_Label m_label_quest;
		public UGUI_ButtonCloseTooltip m_button_close;
		public UGUI_Label m_label_selected;
		public UGUI_Label m_label_region;
		public UGUI_DropDownList m_drop_region;
		
		#endregion
		
		#region constructor
		
		/// <summary>
		/// Only size and a 3-pixel padding are set here. All children and the background are
		/// created in createChildren.
		/// </summary>
		public UGUI_QuestSelector()
		{
			width = 650.000000f;
			height = 600.000000f;
			
			padding_left = 3.000000f;
			padding_right = 3.000000f;
			padding_top = 3.000000f;
			padding_bottom = 3.000000f;
			
		}
		
		#endregion
		
		#region overriden UGUI_Component methods
		
		public override void createChildren ()
		{
			base.createChildren();
			// The panel background is added before any child. It uses the same texture and 4-pixel
			// edges as the scroll area's own background.
			decorateMe();
			
			m_scroll_quests = new UGUI_ScrollView();
			addChild(m_scroll_quests);
			m_scroll_quests.m_name = "m_scroll_quests";
			// Full width, with a fixed height of 470 out of the panel's 600.
			m_scroll_quests.percent_width = 100.000000f;
			m_scroll_quests.height = 470.000000f;
			
			m_scroll_quests.padding_left = 5.000000f;
			m_scroll_quests.padding_right = 5.000000f;
			m_scroll_quests.padding_top = 5.000000f;
			m_scroll_quests.padding_bottom = 5.000000f;
			
			// The scroll area gets its own nine-slice background, attached to the scroll view
			// rather than to the panel.
			UGUI_DisplayElement3x3Bitmap de0 = new UGUI_DisplayElement3x3Bitmap();
			de0.m_state = string.Empty;
			de0.icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common/notification_big");
			de0.m_rectangle = new Rect(0.000000f, 0.000000f, 64.000000f, 64.000000f);
			de0.m_rule_h = EPositioning.eCenter;
			de0.m_rule_v = EPositioning.eCenter;
			de0.const_left = 4.000000f;
			de0.const_right = 4.000000f;
			de0.const_top = 4.000000f;
			de0.const_bottom = 4.000000f;
			de0.m_width_mode = ESizeMode.ePercentage;
			de0.m_height_mode = ESizeMode.ePercentage;
			de0.horizontal_tiling = false;
			de0.vertical_tiling = false;
			m_scroll_quests.addDisplayElement(de0, false);
			
			// This is the only child whose v_rule is eBottom; every other control uses eTop.
			addRule(m_scroll_quests, new RuleDescription(){h_rule = EPositioning.eTop, v_rule = EPositioning.eBottom, h_param = 2.000000f, v_param = -1.000000f});
			
			m_label_location = new UGUI_Label();
			addChild(m_label_location);
			m_label_location.m_name = "m_label_location";
			m_label_location.x = 100.000000f;
			m_label_location.y = 100.000000f;
			m_label_location.width_mode = ESizeMode.eWrap;
			m_label_location.height_mode = ESizeMode.eWrap;
			// The caption is a fixed literal here, as is the "Region:" caption further down.
			m_label_location.text = "Location:";
			m_label_location.text_horizontal_alignment = EPositioning.eCenter;
			m_label_location.rich_text = false;
			m_label_location.clip_text = false;
			m_label_location.max_lines = 0;
			// Empty font name and size 0, unlike the arial labels elsewhere in the panel. The
			// region caption uses the same settings.
			m_label_location.font_name = "";
			m_label_location.font_size = 0;
			m_label_location.font_style = FontStyle.Normal;
			m_label_location.content_color = new Color32(255, 255, 255, 255);
			m_label_location.show_text_shadow = false;
			m_label_location.shadow_color = new Color32(0, 0, 0, 255);
			m_label_location.shadow_offset = new Vector2(0.000000f, 0.000000f);
			m_label_location.show_text_outline = false;
			// Location column: the caption sits at h_param 250 with v_param 0, and its drop-down
			// uses the same h_param with v_param 20.
			addRule(m_label_location, new RuleDescription(){h_rule = EPositioning.eLeft, v_rule = EPositioning.eTop, h_param = 250.000000f, v_param = 0.000000f});
			
			m_drop_location = new UGUI_DropDownList();
			addChild(m_drop_location);
			m_drop_location.m_name = "m_drop_location";
			// Fixed width 230, and the height wraps its content. The region drop-down uses the
			// same sizing.
			m_drop_location.width = 230.000000f;
			m_drop_location.height_mode = ESizeMode.eWrap;
			addRule(m_drop_location, new RuleDescription(){h_rule = EPositioning.eLeft, v_rule = EPositioning.eTop, h_param = 250.000000f, v_param = 20.000000f});
			
			m_button_activate = new UGUI_Button();
			addChild(m_button_activate);
			m_button_activate.m_name = "m_button_activate";
			m_button_activate.width = 150.000000f;
			m_button_activate.height = 40.000000f;
			m_button_activate.text = "Activate";
			m_button_activate.text_horizontal_alignment = EPositioning.eCenter;
			m_button_activate.rich_text = false;
			m_button_activate.clip_text = false;
			m_button_activate.max_lines = 0;
			m_button_activate.font_name = "arial";
			m_button_activate.font_size = 15;
			m_button_activate.font_style = FontStyle.Normal;
			// The button, quest number, selected-quest caption and close button all use
			// eBottom/eTop rules. They are distinguished by h_param (-7, -30, -49, 0) and v_param
			// (40, 10, 14, 0).
			addRule(m_button_activate, new RuleDescription(){h_rule = EPositioning.eBottom, v_rule = EPositioning.eTop, h_param = -7.000000f, v_param = 40.000000f});
			
			m_label_quest = new UGUI_Label();
			addChild(m_label_quest);
			m_label_quest.m_name = "m_label_quest";
			m_label_quest.width_mode = ESizeMode.eWrap;
			m_label_quest.height_mode = ESizeMode.eWrap;
			// Starts at "0" and uses arial_black, the only label in the panel with that font.
			m_label_quest.text = "0";
			m_label_quest.text_horizontal_alignment = EPositioning.eCenter;
			m_label_quest.rich_text = false;
			m_label_quest.clip_text = false;
			m_label_quest.max_lines = 0;
			m_label_quest.font_name = "arial_black";
			m_label_quest.font_size = 15;
			m_label_quest.font_style = FontStyle.Normal;
			m_label_quest.content_color = new Color32(255, 255, 255, 255);
			m_label_quest.show_text_shadow = false;
			m_label_quest.shadow_color = new Color32(0, 0, 0, 255);
			m_label_quest.shadow_offset = new Vector2(0.000000f, 0.000000f);
			m_label_quest.show_text_outline = false;
			addRule(m_label_quest, new RuleDescription(){h_rule = EPositioning.eBottom, v_rule = EPositioning.eTop, h_param = -30.000000f, v_param = 10.000000f});
			
			// Takes all its other settings from UGUI_ButtonCloseTooltip; only its name and rule
			// are set here.
			m_button_close = new UGUI_ButtonCloseTooltip();
			addChild(m_button_close);
			m_button_close.m_name = "m_button_close";
			addRule(m_button_close, new RuleDescription(){h_rule = EPositioning.eBottom, v_rule = EPositioning.eTop, h_param = 0.000000f, v_param = 0.000000f});
			
			m_label_selected = new UGUI_Label();
			addChild(m_label_selected);
			m_label_selected.m_name = "m_label_selected";
			m_label_selected.width_mode = ESizeMode.eWrap;
			m_label_selected.height_mode = ESizeMode.eWrap;
			m_label_selected.text = "Selected Quest:";
			m_label_selected.text_horizontal_alignment = EPositioning.eCenter;
			m_label_selected.rich_text = false;
			m_label_selected.clip_text = false;
			m_label_selected.max_lines = 0;
			m_label_selected.font_name = "arial";
			m_label_selected.font_size = 15;
			m_label_selected.font_style = FontStyle.Normal;
			m_label_selected.content_color = new Color32(255, 255, 255, 255);
			m_label_selected.show_text_shadow = false;
			m_label_selected.shadow_color = new Color32(0, 0, 0, 255);
			m_label_selected.shadow_offset = new Vector2(0.000000f, 0.000000f);
			m_label_selected.show_text_outline = false;
			addRule(m_label_selected, new RuleDescription(){h_rule = EPositioning.eBottom, v_rule = EPositioning.eTop, h_param = -49.000000f, v_param = 14.000000f});
			
			m_label_region = new UGUI_Label();
			addChild(m_label_region);
			m_label_region.m_name = "m_label_region";
			m_label_region.x = 100.000000f;
			m_label_region.y = 100.000000f;
			m_label_region.width_mode = ESizeMode.eWrap;
			m_label_region.height_mode = ESizeMode.eWrap;
			m_label_region.text = "Region:";
			m_label_region.text_horizontal_alignment = EPositioning.eCenter;
			m_label_region.rich_text = false;
			m_label_region.clip_text = false;
			m_label_region.max_lines = 0;
			m_label_region.font_name = "";
			m_label_region.font_size = 0;
			m_label_region.font_style = FontStyle.Normal;
			m_label_region.content_color = new Color32(255, 255, 255, 255);
			m_label_region.show_text_shadow = false;
			m_label_region.shadow_color = new Color32(0, 0, 0, 255);
			m_label_region.shadow_offset = new Vector2(0.000000f, 0.000000f);
			m_label_region.show_text_outline = false;
			// The region column sits at h_param 10, left of the location column at 250. It uses
			// the same 0/20 v_param split between caption and drop-down.
			addRule(m_label_region, new RuleDescription(){h_rule = EPositioning.eLeft, v_rule = EPositioning.eTop, h_param = 10.000000f, v_param = 0.000000f});
			
			m_drop_region = new UGUI_DropDownList();
			addChild(m_drop_region);
			m_drop_region.m_name = "m_drop_region";
			m_drop_region.width = 230.000000f;
			m_drop_region.height_mode = ESizeMode.eWrap;
			addRule(m_drop_region, new RuleDescription(){h_rule = EPositioning.eLeft, v_rule = EPositioning.eTop, h_param = 10.000000f, v_param = 20.000000f});
			
		}
		
		#endregion
		
		#region member functions
		
		
		/// <summary>
		/// Panel background: a 3x3 bitmap from a 64 by 64 source rectangle with fixed 4-pixel
		/// edges, stretched by percentage without tiling.
		/// </summary>
		private void decorateMe()
		{
			
			UGUI_DisplayElement3x3Bitmap de = new UGUI_DisplayElement3x3Bitmap();
			de.m_state = string.Empty;
			de.icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common/notification_big");
			de.m_rectangle = new Rect(0.000000f, 0.000000f, 64.000000f, 64.000000f);
			de.m_rule_h = EPositioning.eCenter;
			de.m_rule_v = EPositioning.eCenter;
			de.const_left = 4.000000f;
			de.const_right = 4.000000f;
			de.const_top = 4.000000f;
			de.const_bottom = 4.000000f;
			de.m_width_mode = ESizeMode.ePercentage;
			de.m_height_mode = ESizeMode.ePercentage;
			de.horizontal_tiling = false;
			de.vertical_tiling = false;
			addDisplayElement(de, false);
		}
		#endregion
	}
}
