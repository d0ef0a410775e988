/*
 * Defines a wider, 224x62 "next" sound button that carries a ticket count label and two
 * overlapping icons. The constructor sets the size and caption style, including clip_text off and
 * max_lines 0. createChildren adds the four state skins, then the count label and the two icons,
 * each placed by a relative-layout rule. The disabled icon gets its texture here, while the
 * enabled one, a delayed icon, is given no image in this code. All three public fields are null
 * until createChildren runs.
 */
using UnityEngine;
using UGUI;

namespace GameUI{
	#region Class
	public class UGUI_ButtonNextTickets : UGUI_SoundButton {
		public UGUI_Label m_label_tickets;
		public UGUI_Icon m_icon_disabled;
		/// <summary>
		/// Shares size and placement with m_icon_disabled, so the two icons occupy the same 105x49
		/// box.
		/// </summary>
		public UGUI_DelayedIcon m_icon_enabled;
		
		public UGUI_ButtonNextTickets() {			
			x = 0;
			y = 0;
			// Width 224; the skin rectangles in decorateMe use the same value and must change with
			// it.
			width = 224;
			height = 62;
			padding_left = 0;
			padding_right = 40;
			padding_top = 2;
			padding_bottom = 0;
			text = "next";
			text_horizontal_alignment = EPositioning.eRight;
			rich_text = false;
			clip_text = false;
			max_lines = 0;
			font_name = "bebasneue";
			font_size = 36;
			font_style = FontStyle.Normal;
			content_color = new Color32(0,0,0,255 );
			show_text_shadow = true;
			shadow_color = new Color32(255,255,255,255 );
			shadow_offset = new Vector2(0, 1 );
			show_text_outline = false;
		}
		
		public override void createChildren() {
			// Always call base class method first
			base.createChildren();			
			decorateMe();
			
			m_label_tickets = new UGUI_Label();
			addChild(m_label_tickets);
			m_label_tickets.m_name = "m_label_tickets";
			m_label_tickets.width = 52;
			m_label_tickets.height = 50;
			// The label's zet_order of 10 against the icons' -10 sets their drawing order where
			// the label overlaps them.
			m_label_tickets.zet_order = 10;
			m_label_tickets.padding_left = 0;
			m_label_tickets.padding_right = 10;
			m_label_tickets.padding_top = 3;
			m_label_tickets.padding_bottom = 0;
			m_label_tickets.text = "2";
			m_label_tickets.text_horizontal_alignment = EPositioning.eRight;
			m_label_tickets.rich_text = false;
			m_label_tickets.clip_text = false;
			m_label_tickets.max_lines = 0;
			m_label_tickets.font_name = "bebasneue";
			m_label_tickets.font_size = 22;
			m_label_tickets.font_style = FontStyle.Normal;
			m_label_tickets.content_color = new Color32(0,0,0,255 );
			m_label_tickets.show_text_shadow = false;
			m_label_tickets.shadow_color = new Color32(0,0,0,255 );
			m_label_tickets.shadow_offset = new Vector2(0, 0 );
			m_label_tickets.show_text_outline = false;
			
			// At 60 pixels from the left, the 52-wide label spans x 60 to 112. That lies inside
			// the icons' span of 10 to 115, so the count is drawn over part of the icon box.
			addRule(m_label_tickets, new UGUI_RelativeLayout.RuleDescription(){h_rule= EPositioning.eLeft, v_rule= EPositioning.eCenter, h_param = 60, v_param = -1});
			
			m_icon_disabled = new UGUI_Icon();
			addChild(m_icon_disabled);
			m_icon_disabled.m_name = "m_icon_disabled";
			m_icon_disabled.width = 105;
			m_icon_disabled.height = 49;
			m_icon_disabled.zet_order = -10;
			m_icon_disabled.icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/hud_new/button_next_ticket_disabled");
			m_icon_disabled.mode = UGUI_Icon.EMode.eOriginal;
			
			// Left 10 and vertical offset -2, one step from the label's -1, so the icons and the
			// count are not centred identically.
			addRule(m_icon_disabled, new UGUI_RelativeLayout.RuleDescription(){h_rule= EPositioning.eLeft, v_rule= EPositioning.eCenter, h_param = 10, v_param = -2});
			
			m_icon_enabled = new UGUI_DelayedIcon();
			addChild(m_icon_enabled);
			m_icon_enabled.m_name = "m_icon_enabled";
			m_icon_enabled.width = 105;
			m_icon_enabled.height = 49;
			m_icon_enabled.zet_order = -10;
			
			// Uses exactly the rule of the disabled icon, so the two icons coincide.
			addRule(m_icon_enabled, new UGUI_RelativeLayout.RuleDescription(){h_rule= EPositioning.eLeft, v_rule= EPositioning.eCenter, h_param = 10, v_param = -2});
		}
		
		/// <summary>
		/// Four state skins like those of the other next buttons, but with 224-wide rectangles to
		/// match this button's width. The insets and flags are unchanged.
		/// </summary>
		private void decorateMe() {
			UGUI_DisplayElement3x3Bitmap item;			
			item = new UGUI_DisplayElement3x3Bitmap();
			item.m_state = "up";
			item.icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/hud_new/hud_down_button_next");
			item.m_rectangle = new Rect(0, 0, 224, 62);
			item.m_rule_h = EPositioning.eAbsolute;
			item.m_rule_v = EPositioning.eAbsolute;
			item.const_left = 6;
			item.const_right = 28;
			item.const_top = 6;
			item.const_bottom = 9;
			item.m_width_mode = ESizeMode.eExplicit;
			item.m_height_mode = ESizeMode.eExplicit;
			item.horizontal_tiling = false;
			item.vertical_tiling = false;
			addDisplayElement(item, false);
			item = new UGUI_DisplayElement3x3Bitmap();
			item.m_state = "over";
			item.icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/hud_new/hud_down_button_next_hover");
			item.m_rectangle = new Rect(0, 0, 224, 62);
			item.m_rule_h = EPositioning.eAbsolute;
			item.m_rule_v = EPositioning.eAbsolute;
			item.const_left = 6;
			item.const_right = 28;
			item.const_top = 6;
			item.const_bottom = 9;
			item.m_width_mode = ESizeMode.eExplicit;
			item.m_height_mode = ESizeMode.eExplicit;
			item.horizontal_tiling = false;
			item.vertical_tiling = false;
			addDisplayElement(item, false);
			item = new UGUI_DisplayElement3x3Bitmap();
			item.m_state = "disabled";
			item.icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/hud_new/hud_down_button_next_disabled");
			item.m_rectangle = new Rect(0, 0, 224, 62);
			item.m_rule_h = EPositioning.eAbsolute;
			item.m_rule_v = EPositioning.eAbsolute;
			item.const_left = 6;
			item.const_right = 28;
			item.const_top = 6;
			item.const_bottom = 9;
			item.m_width_mode = ESizeMode.eExplicit;
			item.m_height_mode = ESizeMode.eExplicit;
			item.horizontal_tiling = false;
			item.vertical_tiling = false;
			addDisplayElement(item, false);
			item = new UGUI_DisplayElement3x3Bitmap();
			item.m_state = "down";
			item.icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/hud_new/hud_down_button_next_down");
			item.m_rectangle = new Rect(0, 0, 224, 62);
			item.m_rule_h = EPositioning.eAbsolute;
			item.m_rule_v = EPositioning.eAbsolute;
			item.const_left = 6;
			item.const_right = 28;
			item.const_top = 6;
			item.const_bottom = 9;
			item.m_width_mode = ESizeMode.eExplicit;
			item.m_height_mode = ESizeMode.eExplicit;
			item.horizontal_tiling = false;
			item.vertical_tiling = false;
			addDisplayElement(item, false);
		}
	}
	#endregion
}
