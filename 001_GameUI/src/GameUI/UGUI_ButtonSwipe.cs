/*
 * Builds a fixed 34x164 button whose look comes from three full-size bitmap layers keyed by the
 * state names "up", "over" and "down"; createChildren runs the base setup first and then adds
 * those layers.
 */
using UGUI;
using UnityEngine;

namespace GameUI
{
	public class UGUI_ButtonSwipe : UGUI_Button
	{
		public UGUI_ButtonSwipe()
		{
			// The size matches the 34x164 rectangle of every bitmap layer added in decorateMe, so
			// each texture covers the whole button.
			width = 34;
			height = 164;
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
				icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common/button_swipe"),
				m_rectangle = new Rect(0, 0, 34, 164),
				m_rule_h = EPositioning.eAbsolute,
				m_rule_v = EPositioning.eAbsolute
			}, false);
			addDisplayElement(new UGUI_DisplayElementBitmap
			{
				m_state = "over",
				icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common/button_swipe_hover"),
				m_rectangle = new Rect(0, 0, 34, 164),
				m_rule_h = EPositioning.eAbsolute,
				m_rule_v = EPositioning.eAbsolute
			}, false);
			// The "down" layer uses the same texture as "up", so the pressed state shows the
			// resting picture.
			addDisplayElement(new UGUI_DisplayElementBitmap
			{
				m_state = "down",
				icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common/button_swipe"),
				m_rectangle = new Rect(0, 0, 34, 164),
				m_rule_h = EPositioning.eAbsolute,
				m_rule_v = EPositioning.eAbsolute
			}, false);
		}
	}
}
