/*
 * Builds an internal 20 by 20 button with a 13 by 13 bitmap centered in it, which leaves a
 * 3.5-unit margin on each side.
 */
using UGUI;
using UnityEngine;

namespace GameUI
{
	class UGUI_ButtonCloseBlue : UGUI_Button
	{
		public UGUI_ButtonCloseBlue()
		{
		}

		public override void createChildren()
		{
			base.createChildren();

			width           = 20;
			height          = 20;

			addDisplayElement(new UGUI_DisplayElementBitmap
				{
					m_state        = string.Empty,
					icon_data      = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/mapa/world_map_button_back"),
					m_rectangle    = new Rect(0, 0, 13, 13),
					m_rule_h       = EPositioning.eCenter,
					m_rule_v       = EPositioning.eCenter
				});
		}
	}
}
