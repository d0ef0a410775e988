/*
 * Styles the rankings scroll view: the constructor sets scrollbar behaviour and sizes, and
 * createChildren adds, after the base setup, a separator track bitmap and three 18 by 72 slider
 * bitmaps registered under the states scrollbar_up, scrollbar_down and scrollbar_hover.
 */
using UnityEngine;

using UGUI;

namespace GameUI
{
public class UGUI_ScrollViewRankings : UGUI_ScrollView
{
	public UGUI_ScrollViewRankings()
	{
	autohide_scrollbar = true;
	scrollbar_width = 18f;
	// 3 * 24 = 72, the height of the slider bitmaps, and scrollbar_width 18 matches their
	// const_width.
	min_bar_height = 3 * 24f;
	scroll_step = 1f;
	}

	public override void createChildren()
	{
		base.createChildren();
		
	decorateMe();
	}
	
	private void decorateMe()
	{
		// The 2 by 49 separator is centred, keeps its explicit width and takes its height in
		// percentage mode.
		this.addDisplayElement
		(
			new UGUI_DisplayElementResizableBitmap()
			{
				m_state = "scrollbar_bg",
				icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/table_separator"),
				m_rectangle = new Rect(0, 0, 2, 49),
				m_rule_h = UGUI_Component.EPositioning.eCenter,
				m_rule_v = UGUI_Component.EPositioning.eCenter,
				m_width_mode = UGUI_Component.ESizeMode.eExplicit,
				m_height_mode = UGUI_Component.ESizeMode.ePercentage,
				horizontal_tiling = false,
				vertical_tiling = false,
				
			},
		false
		);
		
		// In each slider bitmap, const_top 6, const_vmiddle 47 and const_bottom 8 add up to 61 of
		// the 72-pixel height.
		this.addDisplayElement
		(
			new UGUI_DisplayElement1x5Bitmap()
			{
				m_state = "scrollbar_up",
				icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/slider"),
				m_rectangle = new Rect(0, 0, 18, 72),
				const_width = 18,
				const_top = 6,
				const_bottom = 8,
				const_vmiddle = 47,
			},
		false
		);
		
		this.addDisplayElement
		(
			new UGUI_DisplayElement1x5Bitmap()
			{
				m_state = "scrollbar_down",
				icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/slider_down"),
				m_rectangle = new Rect(0, 0, 18, 72),
				const_width = 18,
				const_top = 6,
				const_bottom = 8,
				const_vmiddle = 47,
			},
		false
		);
		
		this.addDisplayElement
		(
			new UGUI_DisplayElement1x5Bitmap()
			{
				m_state = "scrollbar_hover",
				icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/slider_hover"),
				m_rectangle = new Rect(0, 0, 18, 72),
				const_width = 18,
				const_top = 6,
				const_bottom = 8,
				const_vmiddle = 47,
			},
		false
		);
	}
}
}
