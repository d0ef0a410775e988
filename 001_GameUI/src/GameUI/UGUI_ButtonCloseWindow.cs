/*
 * Builds a window close button sized 13 by 13 in its constructor. It registers up, over and down
 * bitmaps, all drawn from one texture at 16 by 16 and placed absolutely.
 */
using UGUI;
using UnityEngine;

namespace GameUI
{
	public class UGUI_ButtonCloseWindow : UGUI_Button
	{
		public UGUI_ButtonCloseWindow()
		{
			width           = 13f;
			height          = 13f;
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
					m_state         = "up",
					icon_data       = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common/button_close"),
					m_rectangle     = new Rect(0, 0, 16, 16),
					m_rule_h 		= EPositioning.eAbsolute,
					m_rule_v 		= EPositioning.eAbsolute
				});

			addDisplayElement(new UGUI_DisplayElementBitmap
				{
					m_state         = "over",
					icon_data       = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common/button_close"),
					m_rectangle     = new Rect(0, 0, 16, 16),
					m_rule_h 		= EPositioning.eAbsolute,
					m_rule_v 		= EPositioning.eAbsolute
				});

			// All three states use the same texture, so the only visible change is on press: the
			// down bitmap sits at y 1, one unit lower than in the up and over states.
			addDisplayElement(new UGUI_DisplayElementBitmap
				{
					m_state         = "down",
					icon_data       = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common/button_close"),
					m_rectangle     = new Rect(0, 1, 16, 16),
					m_rule_h 		= EPositioning.eAbsolute,
					m_rule_v 		= EPositioning.eAbsolute
				});
		}
	}
}
