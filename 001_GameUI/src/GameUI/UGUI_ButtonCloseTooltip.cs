/*
 * Builds a 13 by 13 tooltip close button whose look follows its state. It registers separate
 * bitmaps for the up, over and down states, each absolutely placed at the button's own size.
 */
using UGUI;
using UnityEngine;

namespace GameUI
{
	public class UGUI_ButtonCloseTooltip : UGUI_Button
	{
		public UGUI_ButtonCloseTooltip()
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
					icon_data       = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common/tooltip_close"),
					m_rectangle     = new Rect(0, 0, 13, 13),
					m_rule_h 		= EPositioning.eAbsolute,
					m_rule_v 		= EPositioning.eAbsolute
				});

			addDisplayElement(new UGUI_DisplayElementBitmap
				{
					m_state         = "over",
					icon_data       = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common/tooltip_close_hover"),
					m_rectangle     = new Rect(0, 0, 13, 13),
					m_rule_h 		= EPositioning.eAbsolute,
					m_rule_v 		= EPositioning.eAbsolute
				});

			// The down state reuses the hover texture but sets y to 1. Pressing the button shifts
			// the image one unit down instead of swapping to a third texture.
			addDisplayElement(new UGUI_DisplayElementBitmap
				{
					m_state         = "down",
					icon_data       = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common/tooltip_close_hover"),
					m_rectangle     = new Rect(0, 1, 13, 13),
					m_rule_h 		= EPositioning.eAbsolute,
					m_rule_v 		= EPositioning.eAbsolute
				});
		}
	}
}
