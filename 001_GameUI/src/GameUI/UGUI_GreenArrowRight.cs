/*
 * Right-facing counterpart of the 48x52 left arrow button: a sound button with three 48x52 bitmaps
 * for the "up", "over" and "down" states, added after the base setup.
 */
using UGUI;
using UnityEngine;

namespace GameUI
{
	public class UGUI_GreenArrowRight : UGUI_SoundButton
	{
		public UGUI_GreenArrowRight()
		{
			// Same size as every bitmap rectangle below, so each texture fills the button.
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
				icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/arrow_round_button_right"),
				m_rectangle = new Rect(0, 0, 48, 52),
				m_rule_h = EPositioning.eCenter,
				m_rule_v = EPositioning.eCenter
			}, false);
			// The "over" layer uses absolute rules, while "up" and "down" are centered.
			addDisplayElement(new UGUI_DisplayElementBitmap
			{
				m_state = "over",
				icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/arrow_round_button_hover_right"),
				m_rectangle = new Rect(0, 0, 48, 52),
				m_rule_h = EPositioning.eAbsolute,
				m_rule_v = EPositioning.eAbsolute
			}, false);
			addDisplayElement(new UGUI_DisplayElementBitmap
			{
				m_state = "down",
				icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/arrow_round_button_down_right"),
				m_rectangle = new Rect(0, 0, 48, 52),
				m_rule_h = EPositioning.eCenter,
				m_rule_v = EPositioning.eCenter
			}, false);
		}
	}
}
