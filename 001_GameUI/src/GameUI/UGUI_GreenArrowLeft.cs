/*
 * Creates a 48x52 round arrow sound button. After the base children exist, it adds three 48x52
 * bitmaps for the "up", "over" and "down" states.
 */
using UGUI;
using UnityEngine;

namespace GameUI
{
	public class UGUI_GreenArrowLeft : UGUI_SoundButton
	{
		public UGUI_GreenArrowLeft()
		{
			// The size equals the 48x52 rectangle of every state bitmap, so each texture fills the
			// button.
			width = 48;
			height = 52;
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
				icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/arrow_round_button"),
				m_rectangle = new Rect(0, 0, 48, 52),
				m_rule_h = EPositioning.eCenter,
				m_rule_v = EPositioning.eCenter
			}, false);
			// The "over" layer is placed with absolute rules, while the "up" and "down" layers are
			// centered.
			addDisplayElement(new UGUI_DisplayElementBitmap
			{
				m_state = "over",
				icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/arrow_round_button_hover"),
				m_rectangle = new Rect(0, 0, 48, 52),
				m_rule_h = EPositioning.eAbsolute,
				m_rule_v = EPositioning.eAbsolute
			}, false);
			addDisplayElement(new UGUI_DisplayElementBitmap
			{
				m_state = "down",
				icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/arrow_round_button_down"),
				m_rectangle = new Rect(0, 0, 48, 52),
				m_rule_h = EPositioning.eCenter,
				m_rule_v = EPositioning.eCenter
			}, false);
		}
	}
}
