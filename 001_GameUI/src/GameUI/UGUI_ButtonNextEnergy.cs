/*
 * Defines a 184x62 "next" sound button that also shows a small number label with an icon bitmap.
 * The constructor sets right-aligned black caption text with a white shadow. createChildren builds
 * the base children, adds the same four state skins as the plain next button, and then creates and
 * styles the label. It gives the label the icon bitmap and places it with a relative-layout rule.
 * The label is kept in a public field so its number can be changed after creation.
 */
using UnityEngine;
using UGUI;

namespace GameUI{
	#region Class
	public class UGUI_ButtonNextEnergy : UGUI_SoundButton {
		/// <summary>
		/// Stays null until createChildren runs; it holds the number drawn over the icon.
		/// </summary>
		public UGUI_Label m_label_energy;
		
		public UGUI_ButtonNextEnergy() {			
			x = 0;
			y = 0;
			width = 184;
			height = 62;
			padding_left = 0;
			// Right alignment with 40 pixels of right padding keeps the caption on the right, away
			// from the label placed at the left.
			padding_right = 40;
			padding_top = 2;
			padding_bottom = 0;
			text = "next";
			text_horizontal_alignment = EPositioning.eRight;
			rich_text = false;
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
			
			m_label_energy = new UGUI_Label();
			addChild(m_label_energy);
			m_label_energy.m_name = "m_label_energy";
			m_label_energy.width = 52;
			m_label_energy.height = 50;
			m_label_energy.padding_left = 0;
			m_label_energy.padding_right = 10;
			m_label_energy.padding_top = 3;
			m_label_energy.padding_bottom = 0;
			// Only a starting value; the field is public, so the number can be replaced later.
			m_label_energy.text = "2";
			m_label_energy.text_horizontal_alignment = EPositioning.eRight;
			m_label_energy.rich_text = false;
			m_label_energy.font_name = "bebasneue";
			m_label_energy.font_size = 22;
			m_label_energy.font_style = FontStyle.Normal;
			m_label_energy.content_color = new Color32(0,0,0,255 );
			m_label_energy.show_text_shadow = false;
			m_label_energy.shadow_color = new Color32(0,0,0,255 );
			m_label_energy.shadow_offset = new Vector2(0, 0 );
			m_label_energy.show_text_outline = false;
			// The icon is a display element of the label itself, with an empty state string and
			// the label's full 52x50 size. It therefore fills the same box the number is drawn in.
			// With 10 pixels of right padding, the right-aligned digits end 42 pixels from the
			// label's left edge.
			m_label_energy.addDisplayElement(new UGUI_DisplayElementBitmap(){m_state="",icon_data= UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/hud_new/button_next_energy_icon"), m_rectangle= new Rect(0, 0, 52, 50), m_rule_h= EPositioning.eAbsolute, m_rule_v= EPositioning.eAbsolute}, false);
			
			
			// Pins the label 10 pixels from the button's left edge and centres it vertically with
			// an offset of -1. Being 52 wide, it spans x 10 to 62, clear of the right-aligned
			// caption.
			addRule(m_label_energy, new UGUI_RelativeLayout.RuleDescription(){h_rule= EPositioning.eLeft, v_rule= EPositioning.eCenter, h_param = 10, v_param = -1});
		}
		
		/// <summary>
		/// Same four skins as the plain next button: one per state string, each 184x62 with insets
		/// of 6, 28, 6 and 9 and no tiling. The rectangle must follow any change to the
		/// constructor's size.
		/// </summary>
		private void decorateMe() {
			UGUI_DisplayElement3x3Bitmap item;			
			item = new UGUI_DisplayElement3x3Bitmap();
			item.m_state = "up";
			item.icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/hud_new/hud_down_button_next");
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
