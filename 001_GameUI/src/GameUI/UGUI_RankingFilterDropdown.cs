/*
 * Styles a ranking filter drop list: the constructor fixes its position, size, padding and
 * single-line text style, and createChildren, after the base setup, attaches the bitmaps it draws
 * with. Each bitmap is registered under a state name: three full 214 by 35 header images for
 * folded, expanded and readonly, and four stretchable 3x3 backgrounds named middle, bottom and
 * their hover variants. The base UGUI_DropList's own children are created before these elements
 * are added.
 */
using UnityEngine;

using UGUI;

namespace GameUI
{
public class UGUI_RankingFilterDropdown : UGUI_DropList
{
	public
	UGUI_RankingFilterDropdown()
	{
	// Width and height of 214 by 35 match the rectangle of the three header bitmaps added in
	// decorateMe.
	x = 100f;
	y = 100f;
	width = 214f;
	height = 35f;
	min_width = 172f;
	min_height = 36f;
	// Right padding of 32 against left padding of 6 keeps the left-aligned text clear of the
	// rightmost 32 pixels of the 214-wide header.
	padding_left = 6f;
	padding_right = 32f;
	padding_top = 3f;
	padding_bottom = 0f;
	// Default caption; clip_text with max_lines 1 keeps a long caption to a single clipped line
	// instead of wrapping.
	text = "SOME RANKING FILTERING NAME";
	text_horizontal_alignment = UGUI_Component.EPositioning.eLeft;
	rich_text = false;
	clip_text = true;
	max_lines = 1;
	font_name = "bebasneue";
	font_size = 22;
	font_style = UnityEngine.FontStyle.Normal;
	content_color = new UnityEngine.Color32(138, 138, 138, 255);
	show_text_shadow = false;
	shadow_color = new UnityEngine.Color32(0, 0, 0, 255);
	shadow_offset = new Vector2(0, 0);
	show_text_outline = false;
	}
	
	public override void createChildren()
	{
		base.createChildren();
		
	decorateMe();
	}
	
	private void decorateMe()
	{
		// Each element is tied to a state string; the three header states share one 214 by 35
		// absolute rectangle and differ only in texture.
		this.addDisplayElement
		(
			new UGUI_DisplayElementBitmap()
			{
				m_state = "folded",
				icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/dropdown"),
				m_rectangle = new Rect(0, 0, 214, 35),
				m_rule_h = UGUI_Component.EPositioning.eAbsolute,
				m_rule_v = UGUI_Component.EPositioning.eAbsolute,
				
			},
		false
		);
		this.addDisplayElement
		(
			new UGUI_DisplayElementBitmap()
			{
				m_state = "expanded",
				icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/dropdown_down"),
				m_rectangle = new Rect(0, 0, 214, 35),
				m_rule_h = UGUI_Component.EPositioning.eAbsolute,
				m_rule_v = UGUI_Component.EPositioning.eAbsolute,
				
			},
		false
		);
		this.addDisplayElement
		(
			new UGUI_DisplayElementBitmap()
			{
				m_state = "readonly",
				icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/dropdown_readonly"),
				m_rectangle = new Rect(0, 0, 214, 35),
				m_rule_h = UGUI_Component.EPositioning.eAbsolute,
				m_rule_v = UGUI_Component.EPositioning.eAbsolute,
				
			},
		false
		);
		// The 3x3 bitmaps keep 5-pixel left and right borders of the 150 by 30 source fixed and
		// have no fixed top or bottom border; width is in percentage mode and height wraps.
		this.addDisplayElement
		(
			new UGUI_DisplayElement3x3Bitmap()
			{
				m_state = "middle",
				icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/dropdown_bg"),
				m_rectangle = new Rect(0, 0, 150, 30),
				m_rule_h = UGUI_Component.EPositioning.eAbsolute,
				m_rule_v = UGUI_Component.EPositioning.eAbsolute,
				const_left = 5,
				const_right = 5,
				const_top = 0,
				const_bottom = 0,
				m_width_mode = UGUI_Component.ESizeMode.ePercentage,
				m_height_mode = UGUI_Component.ESizeMode.eWrap,
				horizontal_tiling = false,
				vertical_tiling = false,
				
			},
		false
		);
		this.addDisplayElement
		(
			new UGUI_DisplayElement3x3Bitmap()
			{
				m_state = "bottom",
			
				icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/dropdown_end_bg"),
				m_rectangle = new Rect(0, 0, 150, 30),
				m_rule_h = UGUI_Component.EPositioning.eAbsolute,
				m_rule_v = UGUI_Component.EPositioning.eAbsolute,
				const_left = 5,
				const_right = 5,
				const_top = 0,
				const_bottom = 0,
				m_width_mode = UGUI_Component.ESizeMode.ePercentage,
				m_height_mode = UGUI_Component.ESizeMode.eWrap,
				horizontal_tiling = false,
				vertical_tiling = false,
				
			},
		false
		);
		// Hover variants repeat the middle and bottom settings exactly, changing only the state
		// name and texture, so a size change must be made in all four.
		this.addDisplayElement
		(
			new UGUI_DisplayElement3x3Bitmap()
			{
				m_state = "middle_hover",
				icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/dropdown_bg_hover"),
				m_rectangle = new Rect(0, 0, 150, 30),
				m_rule_h = UGUI_Component.EPositioning.eAbsolute,
				m_rule_v = UGUI_Component.EPositioning.eAbsolute,
				const_left = 5,
				const_right = 5,
				const_top = 0,
				const_bottom = 0,
				m_width_mode = UGUI_Component.ESizeMode.ePercentage,
				m_height_mode = UGUI_Component.ESizeMode.eWrap,
				horizontal_tiling = false,
				vertical_tiling = false,
				
			},
		false
		);
		this.addDisplayElement
		(
			new UGUI_DisplayElement3x3Bitmap()
			{
				m_state = "bottom_hover",
			
				icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/dropdown_end_bg_hover"),
				m_rectangle = new Rect(0, 0, 150, 30),
				m_rule_h = UGUI_Component.EPositioning.eAbsolute,
				m_rule_v = UGUI_Component.EPositioning.eAbsolute,
				const_left = 5,
				const_right = 5,
				const_top = 0,
				const_bottom = 0,
				m_width_mode = UGUI_Component.ESizeMode.ePercentage,
				m_height_mode = UGUI_Component.ESizeMode.eWrap,
				horizontal_tiling = false,
				vertical_tiling = false,
				
			},
		false
		);
	}
}
}
