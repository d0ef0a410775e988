/*
 * Builds a 16 by 16 button with one close bitmap centered in it. The size is set in createChildren
 * after the base class has built its children, not in the constructor.
 */
using UGUI;
using UnityEngine;

namespace GameUI
{
	public class UGUI_ButtonClose : UGUI_Button
	{
		public UGUI_ButtonClose()
		{
		}

		public override void createChildren()
		{
			base.createChildren();

			width           = 16;
			height          = 16;

			addDisplayElement(new UGUI_DisplayElementBitmap
				{
					m_state        = string.Empty,
					icon_data      = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common/button_close"),
					m_rectangle    = new Rect(0, 0, 16, 16),
					m_rule_h       = EPositioning.eCenter,
					m_rule_v       = EPositioning.eCenter
				});
		}
	}
}
