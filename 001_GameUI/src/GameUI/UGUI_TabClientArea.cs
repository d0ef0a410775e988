/*
 * Background panel for the page area of a tab layout. createChildren adds a single 3x3 bitmap that
 * stretches with the panel, keeping 10-unit borders fixed, and pages are added to it as children
 * by UGUI_TabLayout.
 */
using UnityEngine;
using UGUI;

namespace GameUI
{
	/**
	 * @brief Background area holding the pages of a tab layout.
	 *
	 * 
	 */
	public class UGUI_TabClientArea : UGUI_RelativeLayout
	{
        /// <summary>
        /// The 100 by 100 size is only a starting value; UGUI_TabLayout sets percent_width and
        /// percent_height to 100 right after constructing the panel.
        /// </summary>
        public UGUI_TabClientArea()
        {
            x                 = 100;
            y                 = 100;
            width             = 100;
            height            = 100;
        }
		
		override public void createChildren ()
		{
			base.createChildren ();
			
			decorateMe();
		}
		
		private void decorateMe()
		{
			UGUI_DisplayElement3x3Bitmap disp_elem_bg = new UGUI_DisplayElement3x3Bitmap();
			disp_elem_bg.m_state = string.Empty;
			disp_elem_bg.icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common/popup_backpack_panel_bg");
			disp_elem_bg.m_rectangle = new Rect(0,0,41,41);
			disp_elem_bg.m_rule_h = EPositioning.eCenter;
			disp_elem_bg.m_rule_v = EPositioning.eCenter;
			disp_elem_bg.const_left = 10;
			disp_elem_bg.const_right = 10;
			disp_elem_bg.const_top = 10;
			disp_elem_bg.const_bottom = 10;
			// Percentage sizing makes the background cover the whole panel whatever size the tab
			// layout gives it.
			disp_elem_bg.m_width_mode = ESizeMode.ePercentage;
			disp_elem_bg.m_height_mode = ESizeMode.ePercentage;
			disp_elem_bg.horizontal_tiling = false;
			disp_elem_bg.vertical_tiling = false;
			addDisplayElement(disp_elem_bg);
		}
	}
}
