/*
 * Builds a 117 by 25 sound button with no text that shows a long up arrow. After the base children
 * exist, decorateMe adds a plain bitmap for each of the up, over, down and disabled states. Each
 * bitmap fills the whole 117 by 25 area from the origin with absolute placement.
 */
using UGUI;
using UnityEngine;

namespace GameUI
{
	public class UGUI_ButtonScrollUp : UGUI_SoundButton
	{
		public UGUI_ButtonScrollUp() : base()
		{
			// The button starts at 100,100, with a size equal to the bitmap rectangles below.
			x = 100;
			y = 100;
			width = 117;
			height = 25;
		}
		
		public override void createChildren()
		{
			// The base children are set up before the state bitmaps are attached.
			base.createChildren();
			decorateMe();
		}
		
		private void decorateMe()
		{
			// All four entries share one rectangle and the same rules. Only the texture name and
			// the state differ, so keep the rectangle equal to the constructor size in each.
			base.addDisplayElement(new UGUI_DisplayElementBitmap
			{
			    m_state = "up",
			    icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common/long_arrow_up"),
			    m_rectangle = new Rect(0, 0, 117, 25),
			    m_rule_h = UGUI_Component.EPositioning.eAbsolute,
			    m_rule_v = UGUI_Component.EPositioning.eAbsolute
			}, false);
			base.addDisplayElement(new UGUI_DisplayElementBitmap
			{
			    m_state = "over",
			    icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common/long_arrow_up_hover"),
			    m_rectangle = new Rect(0, 0, 117, 25),
			    m_rule_h = UGUI_Component.EPositioning.eAbsolute,
			    m_rule_v = UGUI_Component.EPositioning.eAbsolute
			}, false);
			base.addDisplayElement(new UGUI_DisplayElementBitmap
			{
			    m_state = "down",
			    icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common/long_arrow_up_down"),
			    m_rectangle = new Rect(0, 0, 117, 25),
			    m_rule_h = UGUI_Component.EPositioning.eAbsolute,
			    m_rule_v = UGUI_Component.EPositioning.eAbsolute
			}, false);
			base.addDisplayElement(new UGUI_DisplayElementBitmap
			{
			    m_state = "disabled",
			    icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common/long_arrow_up_disabled"),
			    m_rectangle = new Rect(0, 0, 117, 25),
			    m_rule_h = UGUI_Component.EPositioning.eAbsolute,
			    m_rule_v = UGUI_Component.EPositioning.eAbsolute
			}, false);
		}
	}
}
