/*
 * Makes a 92x28 sound button with a localized caption in a dark 20-point font with a yellow
 * shadow. It then adds three 91x28 state bitmaps centered in the button, plus a small 16x17 symbol
 * bitmap with an empty state name at 6,6.
 */
using UGUI;
using UnityEngine;

namespace GameUI
{
	public class UGUI_ButtonYellowUpgrade : UGUI_SoundButton
	{
		public UGUI_ButtonYellowUpgrade()
		{
			width = 92;
			height = 28;
			// The 20-unit left padding moves the caption away from the left edge, where the symbol
			// bitmap is drawn starting at x 6.
			padding_left = 20;
			padding_right = 7;
			padding_top = 1;
			padding_bottom = 0;
			text = Model.Common.GetText("quest.start.hardware.button.upgrade");
			text_horizontal_alignment = EPositioning.eCenter;
			rich_text = false;
			font_name = "bebasneue";
			font_size = 20;
			font_style = FontStyle.Normal;
			content_color = new Color32(0x21, 0x0F, 0x01, 0xFF);
			show_text_shadow = true;
			shadow_color = new Color32(0xE1, 0xC6, 0x17, 0xFF);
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
			// The state bitmaps are one unit narrower than the 92-unit button, and they use
			// centered rules instead of absolute placement.
			addDisplayElement(new UGUI_DisplayElementBitmap
			{
				m_state = "up",
				icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/button_upgade"),
				m_rectangle = new Rect(0, 0, 91, 28),
				m_rule_h = EPositioning.eCenter,
				m_rule_v = EPositioning.eCenter
			}, false);
			addDisplayElement(new UGUI_DisplayElementBitmap
			{
				m_state = "over",
				icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/button_upgade_hover"),
				m_rectangle = new Rect(0, 0, 91, 28),
				m_rule_h = EPositioning.eCenter,
				m_rule_v = EPositioning.eCenter
			}, false);
			addDisplayElement(new UGUI_DisplayElementBitmap
			{
				m_state = "down",
				icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/button_upgade_down"),
				m_rectangle = new Rect(0, 0, 91, 28),
				m_rule_h = EPositioning.eCenter,
				m_rule_v = EPositioning.eCenter
			}, false);

			// Added with an empty state string and absolute placement, unlike the centered state
			// layers above.
			addDisplayElement(new UGUI_DisplayElementBitmap
			{
				m_state = "",
				icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/button_upgade_symbol"),
				m_rectangle = new Rect(6, 6, 16, 17),
				m_rule_h = EPositioning.eAbsolute,
				m_rule_v = EPositioning.eAbsolute
			}, false);
		}
	}
}
