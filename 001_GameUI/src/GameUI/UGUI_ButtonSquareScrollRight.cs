/*
 * Builds a sound button with no text that shows a square right arrow. After the base children
 * exist, decorateMe registers plain bitmaps for the up, over, disabled and down states. Every
 * entry shares one rectangle and absolute placement from the origin, and only the texture differs.
 */
using UGUI;
using UnityEngine;

namespace GameUI
{
	public class UGUI_ButtonSquareScrollRight : UGUI_SoundButton
	{
		public UGUI_ButtonSquareScrollRight() : base()
		{
			x = 100;
			y = 100;
			// The button is 37 by 39, while each bitmap below is 36 by 40. The image is one unit
			// narrower and one unit taller than the button's bounds.
			width = 37;
			height = 39;
		}
		
		public override void createChildren()
		{
			base.createChildren();
			decorateMe();
		}
		
		private void decorateMe()
		{
			// All four entries use the same 36 by 40 rectangle, so keep them together when
			// resizing.
			base.addDisplayElement(new UGUI_DisplayElementBitmap
			{
			    m_state = "up",
			    icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common/square_arrow_right"),
			    m_rectangle = new Rect(0, 0, 36, 40),
			    m_rule_h = UGUI_Component.EPositioning.eAbsolute,
			    m_rule_v = UGUI_Component.EPositioning.eAbsolute
			}, false);
			base.addDisplayElement(new UGUI_DisplayElementBitmap
			{
			    m_state = "over",
			    icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common/square_arrow_right_hover"),
			    m_rectangle = new Rect(0, 0, 36, 40),
			    m_rule_h = UGUI_Component.EPositioning.eAbsolute,
			    m_rule_v = UGUI_Component.EPositioning.eAbsolute
			}, false);
			base.addDisplayElement(new UGUI_DisplayElementBitmap
			{
			    m_state = "disabled",
			    icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common/square_arrow_right_disabled"),
			    m_rectangle = new Rect(0, 0, 36, 40),
			    m_rule_h = UGUI_Component.EPositioning.eAbsolute,
			    m_rule_v = UGUI_Component.EPositioning.eAbsolute
			}, false);
			base.addDisplayElement(new UGUI_DisplayElementBitmap
			{
			    m_state = "down",
			    icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common/square_arrow_right_down"),
			    m_rectangle = new Rect(0, 0, 36, 40),
			    m_rule_h = UGUI_Component.EPositioning.eAbsolute,
			    m_rule_v = UGUI_Component.EPositioning.eAbsolute
			}, false);
		}
	}
}
