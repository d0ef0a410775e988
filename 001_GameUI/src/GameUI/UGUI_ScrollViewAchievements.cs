/*
 * Configures a scroll view with an auto-hiding scrollbar 18 units wide, whose background and thumb
 * are drawn from bitmaps registered per state name. The constructor sets the scrollbar metrics.
 * createChildren then runs the base setup and calls decorateMe, which adds one display element for
 * each of the four states.
 */
using SimpleGraphics;
using UGUI;
using UnityEngine;

namespace GameUI
{
	public class UGUI_ScrollViewAchievements : UGUI_ScrollView
	{
		public UGUI_ScrollViewAchievements():base()
		{
			autohide_scrollbar = true;
			scrollbar_width = 18f;
			// 72 matches the 72-unit height of the slider bitmaps' source rectangle, and the 18
			// scrollbar width matches their 18-unit width.
			min_bar_height = 72f;
			scroll_step = 1f;
		}

		public override void createChildren()
		{
			base.createChildren();
			decorateMe();
		}

		private void decorateMe()
		{
			addDisplayElement(new UGUI_DisplayElementResizableBitmap(){m_state = "scrollbar_bg", icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/table_separator"), m_rectangle = new Rect(0, 0, 2, 49), m_rule_h = UGUI_Component.EPositioning.eCenter, m_rule_v = UGUI_Component.EPositioning.eCenter, m_width_mode = UGUI_Component.ESizeMode.eExplicit, m_height_mode = UGUI_Component.ESizeMode.ePercentage, horizontal_tiling = false, vertical_tiling = false}, false);
			// The up, down and hover thumbs share one rectangle and identical 1x5 constants, so
			// changing state swaps only the texture, not the geometry.
			addDisplayElement(new UGUI_DisplayElement1x5Bitmap(){m_state = "scrollbar_up", icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/slider"), m_rectangle = new Rect(0, 0, 18, 72), const_width = 18, const_top = 6, const_bottom = 8, const_vmiddle = 47}, false);
			addDisplayElement(new UGUI_DisplayElement1x5Bitmap(){m_state = "scrollbar_down", icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/slider_down"), m_rectangle = new Rect(0, 0, 18, 72), const_width = 18, const_top = 6, const_bottom = 8, const_vmiddle = 47}, false);
			addDisplayElement(new UGUI_DisplayElement1x5Bitmap(){m_state = "scrollbar_hover", icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/slider_hover"), m_rectangle = new Rect(0, 0, 18, 72), const_width = 18, const_top = 6, const_bottom = 8, const_vmiddle = 47}, false);
		}

	}
}
