/*
 * Defines a 100x34 sound button with white Arial_Black text and a black shadow offset by one unit.
 * After the base children are created, it gets three 100x34 bitmap layers for the "up", "over" and
 * "down" states.
 */
using UGUI;
using UnityEngine;

namespace GameUI
{
	public class UGUI_ButtonYellow : UGUI_SoundButton
	{
		public UGUI_ButtonYellow()
		{
			x = 0;
			y = 0;
			width = 100;
			height = 34;
			padding_left = 0;
			padding_right = 0;
			padding_top = 0;
			// The only nonzero padding is 2 at the bottom, which lifts the text area by two units
			// inside the 34-unit height.
			padding_bottom = 2;
			// This caption is a literal string, not a Model.Common.GetText lookup like the other
			// buttons here.
			text = "yello";
			font_name = "Arial_Black";
			font_size = 14;
			font_style = FontStyle.Normal;
			content_color = new Color32(0xFF, 0xFF, 0xFF, 0xFF);
			show_text_shadow = true;
			shadow_color = new Color32(0x00, 0x00, 0x00, 0xFF);
			shadow_offset = new Vector2(1, 1);
			show_text_outline = false;
		}

		public override void createChildren()
		{
			base.createChildren();

			decorateMe();
		}

		private void decorateMe()
		{
			addDisplayElement(new UGUI_DisplayElementBitmap
			{
				m_state = "up",
				icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common/button_yellow"),
				m_rectangle = new Rect(0, 0, 100, 34),
				m_rule_h = EPositioning.eAbsolute,
				m_rule_v = EPositioning.eAbsolute
			}, false);
			addDisplayElement(new UGUI_DisplayElementBitmap
			{
				m_state = "over",
				icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common/button_yellow_hover"),
				m_rectangle = new Rect(0, 0, 100, 34),
				m_rule_h = EPositioning.eAbsolute,
				m_rule_v = EPositioning.eAbsolute
			}, false);
			addDisplayElement(new UGUI_DisplayElementBitmap
			{
				m_state = "down",
				icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common/button_yellow_down"),
				m_rectangle = new Rect(0, 0, 100, 34),
				m_rule_h = EPositioning.eAbsolute,
				m_rule_v = EPositioning.eAbsolute
			}, false);
		}
	}
}
