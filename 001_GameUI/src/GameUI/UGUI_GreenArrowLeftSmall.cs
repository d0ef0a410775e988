/*
 * Creates a 38x42 small round arrow sound button. createChildren runs the base setup and then adds
 * four 38x42 bitmaps keyed "up", "over", "down" and "disabled".
 */
using UGUI;
using UnityEngine;

namespace GameUI
{
	public class UGUI_GreenArrowLeftSmall : UGUI_SoundButton
	{
		public UGUI_GreenArrowLeftSmall()
		{
			// Width and height match the 38x42 rectangle used by each state bitmap.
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
				icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/small_arrow_round_button"),
				m_rectangle = new Rect(0, 0, 38, 42),
				m_rule_h = EPositioning.eCenter,
				m_rule_v = EPositioning.eCenter
			}, false);
			// This layer uses absolute rules, while the "up", "down" and "disabled" layers are
			// centered.
			addDisplayElement(new UGUI_DisplayElementBitmap
			{
				m_state = "over",
				icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/small_arrow_round_hover_down"),
				m_rectangle = new Rect(0, 0, 38, 42),
				m_rule_h = EPositioning.eAbsolute,
				m_rule_v = EPositioning.eAbsolute
			}, false);
			addDisplayElement(new UGUI_DisplayElementBitmap
			{
				m_state = "down",
				icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/small_arrow_round_button_down"),
				m_rectangle = new Rect(0, 0, 38, 42),
				m_rule_h = EPositioning.eCenter,
				m_rule_v = EPositioning.eCenter
			}, false);

			// The 48x52 arrow buttons add no "disabled" layer; this one gives the smaller button
			// its own texture for that state.
			addDisplayElement(new UGUI_DisplayElementBitmap
			{
				m_state = "disabled",
				icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/small_arrow_round_button_inactive"),
				m_rectangle = new Rect(0, 0, 38, 42),
				m_rule_h = EPositioning.eCenter,
				m_rule_v = EPositioning.eCenter
			}, false);
		}
	}
}
