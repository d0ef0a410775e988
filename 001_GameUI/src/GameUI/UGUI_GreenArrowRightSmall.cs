/*
 * Right-facing counterpart of the small left arrow: a 38x42 sound button. After the base setup it
 * adds four 38x42 bitmaps keyed "up", "over", "down" and "disabled".
 */
using UGUI;
using UnityEngine;

namespace GameUI
{
	public class UGUI_GreenArrowRightSmall : UGUI_SoundButton
	{
		public UGUI_GreenArrowRightSmall()
		{
			// Width and height match the 38x42 rectangle of each state bitmap.
			width = 38;
			height = 42;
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
				icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/small_arrow_round_button_right"),
				m_rectangle = new Rect(0, 0, 38, 42),
				m_rule_h = EPositioning.eCenter,
				m_rule_v = EPositioning.eCenter
			}, false);
			// Only this "over" layer uses absolute rules; the other three layers are centered.
			addDisplayElement(new UGUI_DisplayElementBitmap
			{
				m_state = "over",
				icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/small_arrow_round_hover_down_right"),
				m_rectangle = new Rect(0, 0, 38, 42),
				m_rule_h = EPositioning.eAbsolute,
				m_rule_v = EPositioning.eAbsolute
			}, false);
			addDisplayElement(new UGUI_DisplayElementBitmap
			{
				m_state = "down",
				icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/small_arrow_round_button_down_right"),
				m_rectangle = new Rect(0, 0, 38, 42),
				m_rule_h = EPositioning.eCenter,
				m_rule_v = EPositioning.eCenter
			}, false);

			// The extra "disabled" layer gives the small button a texture for that state, which
			// the 48x52 arrows lack.
			addDisplayElement(new UGUI_DisplayElementBitmap
			{
				m_state = "disabled",
				icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/small_arrow_round_button_right_inactive"),
				m_rectangle = new Rect(0, 0, 38, 42),
				m_rule_h = EPositioning.eCenter,
				m_rule_v = EPositioning.eCenter
			}, false);
		}
	}
}
