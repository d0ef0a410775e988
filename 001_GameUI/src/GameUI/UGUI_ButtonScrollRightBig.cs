/*
 * Builds a tall 30 by 157 sound button with no text that shows a long right arrow. After the base
 * children, decorateMe adds plain bitmaps for the up, over and down states only. Each one covers
 * the full 30 by 157 area from the origin.
 */
using UGUI;
using UnityEngine;

namespace GameUI
{
	public class UGUI_ButtonScrollRightBig : UGUI_SoundButton
	{
		public UGUI_ButtonScrollRightBig() : base()
		{
			x = 100;
			y = 100;
			// The width and height equal every bitmap rectangle below, so a size change must touch
			// all of them.
			width = 30;
			height = 157;
		}
		
		public override void createChildren()
		{
			base.createChildren();
			decorateMe();
		}
		
		private void decorateMe()
		{
			// Only the state name and texture vary between the three entries.
			base.addDisplayElement(new UGUI_DisplayElementBitmap
			{
			    m_state = "up",
			    icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common/long_vertical_arrow_right"),
			    m_rectangle = new Rect(0, 0, 30, 157),
			    m_rule_h = UGUI_Component.EPositioning.eAbsolute,
			    m_rule_v = UGUI_Component.EPositioning.eAbsolute
			}, false);
			base.addDisplayElement(new UGUI_DisplayElementBitmap
			{
			    m_state = "over",
			    icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common/long_vertical_arrow_right_hover"),
			    m_rectangle = new Rect(0, 0, 30, 157),
			    m_rule_h = UGUI_Component.EPositioning.eAbsolute,
			    m_rule_v = UGUI_Component.EPositioning.eAbsolute
			}, false);
			base.addDisplayElement(new UGUI_DisplayElementBitmap
			{
			    m_state = "down",
			    icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common/long_vertical_arrow_right_down"),
			    m_rectangle = new Rect(0, 0, 30, 157),
			    m_rule_h = UGUI_Component.EPositioning.eAbsolute,
			    m_rule_v = UGUI_Component.EPositioning.eAbsolute
			}, false);
		}
	}
}
