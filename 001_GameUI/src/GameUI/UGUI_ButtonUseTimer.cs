/*
 * Sets up a 320x54 sound button at 100,100 with a localized, centered caption in a 36-point font.
 * Once createChildren runs, it adds three 320x54 bitmaps for the "up", "over" and "down" states.
 * It also adds a stopwatch bitmap with an empty state name. The caption is pushed right by an
 * 80-unit left padding, and the stopwatch bitmap sits on the left side of the button.
 */
using UGUI;
using UnityEngine;

namespace GameUI
{
	public class UGUI_ButtonUseTimer : UGUI_SoundButton
	{
		public UGUI_ButtonUseTimer()
		{
			x = 100;
			y = 100;
			width = 320;
			height = 54;
			// With padding_left 80 and no other padding, the centered caption gets the 240 units
			// between x 80 and the right edge at 320.
			padding_left = 80;
			padding_right = 0;
			padding_top = 0;
			padding_bottom = 0;
			text = Model.Common.GetText("quest.hunt.finished.use.timer.button");
			text_horizontal_alignment = EPositioning.eCenter;
			rich_text = false;
			font_name = "bebasneue";
			font_size = 36;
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
				icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/item_request_button"),
				m_rectangle = new Rect(0, 0, 320, 54),
				m_rule_h = EPositioning.eAbsolute,
				m_rule_v = EPositioning.eAbsolute
			}, false);
			addDisplayElement(new UGUI_DisplayElementBitmap
			{
				m_state = "over",
				icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/item_request_button_hover"),
				m_rectangle = new Rect(0, 0, 320, 54),
				m_rule_h = EPositioning.eAbsolute,
				m_rule_v = EPositioning.eAbsolute
			}, false);
			addDisplayElement(new UGUI_DisplayElementBitmap
			{
				m_state = "down",
				icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/item_request_button_down"),
				m_rectangle = new Rect(0, 0, 320, 54),
				m_rule_h = EPositioning.eAbsolute,
				m_rule_v = EPositioning.eAbsolute
			}, false);

			// This rectangle starts at x 15, y -11 and is 84x97, so it is taller than the 54-unit
			// button. It is vertically centered rather than placed absolutely, unlike the state
			// layers.
			addDisplayElement(new UGUI_DisplayElementBitmap
			{
				m_state = "",
				icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/icon_stopwatch_on_button"),
				m_rectangle = new Rect(15, -11, 84, 97),
				m_rule_h = EPositioning.eAbsolute,
				m_rule_v = EPositioning.eCenter
			}, false);
		}
	}
}
