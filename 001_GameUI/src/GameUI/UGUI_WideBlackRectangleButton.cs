/*
 * A 162 by 40 button with centered plain text in bebasneue at size 18, its label looked up through
 * Model.Common.GetText. Its own background is a pattern tiled over the whole button plus a 162 by
 * 40 bitmap aligned right, both added in decorateMe. createChildren then adds a 52 by 40
 * decoration child at x 0, y 0.
 */
using UnityEngine;

namespace GameUI
{		
	public class UGUI_WideBlackRectangleButton: UGUI.UGUI_DynamicTextColorButton
	{		
		public UGUI.UGUI_Component	m_decoration_box;

		public UGUI_WideBlackRectangleButton()
		{
			x = 100;
			y = 100; 			
			width = 162;
			height = 40;
			text = Model.Common.GetText("napis");
			text_horizontal_alignment = UGUI.UGUI_Component.EPositioning.eCenter;
			rich_text = false;
			font_name = "bebasneue";
			font_size = 18;
			font_style = FontStyle.Normal;			
		}
				
		public override void createChildren()
		{
			base.createChildren();

			decorateMe();		
			
			m_decoration_box = new UGUI.UGUI_Component();
			addChild(m_decoration_box);
			m_decoration_box.m_name = "m_decoration_box";
			m_decoration_box.x = 0;
			m_decoration_box.y = 0;
			m_decoration_box.width = 52;
			m_decoration_box.height = 40;
			m_decoration_box.addDisplayElement(new UGUI.UGUI_DisplayElementBitmap {m_state = string.Empty, icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/hud_new/additional_topbar_tab_decoration"), m_rectangle = new Rect{x=0, y=0, width=52, height=40}, m_rule_h =  UGUI.UGUI_Component.EPositioning.eCenter, m_rule_v = UGUI.UGUI_Component.EPositioning.eCenter}, false);
		}
		
		void decorateMe()
		{
			// The 2 by 2 rectangle is the tile. Both size modes are percentage and tiling is on
			// for both axes, so the pattern repeats to fill the button.
			addDisplayElement(
				new UGUI.UGUI_DisplayElementResizableBitmap {
					m_state = string.Empty, 
					icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/pattern"), 
					m_rectangle = new Rect{x=0, y=0, width=2, height=2}, 
					m_rule_h =  UGUI.UGUI_Component.EPositioning.eCenter, 
					m_rule_v = UGUI.UGUI_Component.EPositioning.eCenter,			
					m_width_mode = UGUI.UGUI_Component.ESizeMode.ePercentage,
					m_height_mode = UGUI.UGUI_Component.ESizeMode.ePercentage,
					horizontal_tiling = true,
					vertical_tiling = true
					}, 
				false);
			
			// Its rectangle matches the constructor's size, so at the default size it covers the
			// whole button.
			addDisplayElement(new UGUI.UGUI_DisplayElementBitmap {m_state = string.Empty, icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/hud_new/additional_topbar_tab_wide_bg"), m_rectangle = new Rect{x=0, y=0, width=162, height=40}, m_rule_h =  UGUI.UGUI_Component.EPositioning.eRight, m_rule_v = UGUI.UGUI_Component.EPositioning.eCenter}, false);
		}		
	}		
}
