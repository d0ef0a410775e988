/*
 * Builds a 117 by 25 sound button with no text that shows a long down arrow. After the base
 * children exist, decorateMe adds one plain bitmap for each of the up, over, down and disabled
 * states. Each bitmap covers the full 117 by 25 area from the origin.
 */
using UGUI;
using UnityEngine;

namespace GameUI
{
	public class UGUI_ButtonScrollDown : UGUI_SoundButton
	{
		public UGUI_ButtonScrollDown() : base()
		{
			// The button starts at 100,100, and its size equals the bitmap rectangles below.
			x = 100;
			y = 100;
			width = 117;
			height = 25;
		}
		
		public override void createChildren()
		{
			// The base children are created before the state bitmaps are added.
			base.createChildren();
			decorateMe();
		}
		
		private void decorateMe()
		{
			// Every state bitmap uses the same rectangle and the same absolute rules, and only the
			// texture name changes. A size change has to be made in the constructor and in all
			// four entries together.
			base.addDisplayElement(new UGUI_DisplayElementBitmap
			{
			    m_state = "up",
			    icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common/long_arrow_down"),
			    m_rectangle = new Rect(0, 0, 117, 25),
			    m_rule_h = UGUI_Component.EPositioning.eAbsolute,
			    m_rule_v = UGUI_Component.EPositioning.eAbsolute
			}, false);
			base.addDisplayElement(new UGUI_DisplayElementBitmap
			{
			    m_state = "over",
			    icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common/long_arrow_down_hover"),
			    m_rectangle = new Rect(0, 0, 117, 25),
			    m_rule_h = UGUI_Component.EPositioning.eAbsolute,
			    m_rule_v = UGUI_Component.EPositioning.eAbsolute
			}, false);
			base.addDisplayElement(new UGUI_DisplayElementBitmap
			{
			    m_state = "down",
			    icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common/long_arrow_down_down"),
			    m_rectangle = new Rect(0, 0, 117, 25),
			    m_rule_h = UGUI_Component.EPositioning.eAbsolute,
			    m_rule_v = UGUI_Component.EPositioning.eAbsolute
			}, false);
			base.addDisplayElement(new UGUI_DisplayElementBitmap
			{
			    m_state = "disabled",
			    icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common/long_arrow_down_disabled"),
			    m_rectangle = new Rect(0, 0, 117, 25),
			    m_rule_h = UGUI_Component.EPositioning.eAbsolute,
			    m_rule_v = UGUI_Component.EPositioning.eAbsolute
			}, false);
		}
	}
}
