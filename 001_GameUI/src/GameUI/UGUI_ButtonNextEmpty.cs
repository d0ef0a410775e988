/*
 * Defines a 184x62 sound button with the caption "next" and no child components. The constructor
 * fixes its size and padding, and styles the text as centred dark text with a yellow drop shadow.
 * createChildren then attaches four 3x3 bitmap skins. Each skin carries one state string ("up",
 * "over", "disabled" or "down") and its own texture, so every state has its own image.
 */
using UnityEngine;
using UGUI;

namespace GameUI{
	#region Class
	public class UGUI_ButtonNextEmpty : UGUI_SoundButton {		
		public UGUI_ButtonNextEmpty() {			
			x = 0;
			y = 0;
			width = 184;
			height = 62;
			padding_left = 0;
			// With 10 pixels of right padding and none on the left, the centred caption sits left
			// of the button's middle. For example, a 174-pixel content width centres the text at
			// 87 rather than 92.
			padding_right = 10;
			padding_top = 1;
			padding_bottom = 0;
			text = "next";
			text_horizontal_alignment = EPositioning.eCenter;
			rich_text = false;
			font_name = "bebasneue";
			font_size = 38;
			font_style = FontStyle.Normal;
			content_color = new Color32(33,15,1,255 );
			show_text_shadow = true;
			shadow_color = new Color32(225,198,23,255 );
			shadow_offset = new Vector2(0, 2 );
			show_text_outline = false;
		}
		
		
		public override void createChildren() {
			// Always call base class method first
			base.createChildren();			
			decorateMe();
		}
		
		/// <summary>
		/// Builds the four state skins. All four share the full 184x62 rectangle, absolute
		/// placement, explicit sizing, no tiling and the same 3x3 insets (6 left, 28 right, 6 top,
		/// 9 bottom). Only the state string and the texture differ, so a size change has to be
		/// repeated in every block and in the constructor.
		/// </summary>
		private void decorateMe() {
			UGUI_DisplayElement3x3Bitmap item;			
			item = new UGUI_DisplayElement3x3Bitmap();
			item.m_state = "up";
			item.icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/hud_new/hud_down_button_next");
			// The rectangle matches the constructor's width and height, so each skin covers the
			// whole button.
			item.m_rectangle = new Rect(0, 0, 184, 62);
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
			// Reassigning the local does not touch the skin already passed to addDisplayElement;
			// each block starts from a new instance.
			item = new UGUI_DisplayElement3x3Bitmap();
			item.m_state = "over";
			item.icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/hud_new/hud_down_button_next_hover");
			item.m_rectangle = new Rect(0, 0, 184, 62);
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
			item.m_rectangle = new Rect(0, 0, 184, 62);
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
			item.m_rectangle = new Rect(0, 0, 184, 62);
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
