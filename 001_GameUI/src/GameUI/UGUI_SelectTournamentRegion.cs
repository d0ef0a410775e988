/*
 * Builds a 930 by 566 dialog for picking a tournament region. It has a framed background with a
 * patterned top strip and a separator, an image at the top right, a title, a description, and an
 * inner layout holding three region tiles between a left and a right circle button. The
 * constructor fixes size and padding. createChildren runs the base setup, calls decorateMe to
 * register the background, then creates each child, adds it to its parent and gives that parent a
 * positioning rule for it. The tiles and buttons are children of m_layout_regions, so their rules
 * are resolved against that inner layout rather than against the window.
 */
using Model;
using SimpleGraphics;
using UGUI;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

namespace GameUI
{
	public class UGUI_SelectTournamentRegion : UGUI_RelativeLayout 
	{
		// children
		// ===========================
		public UGUI_Icon m_icon_something;

		/// <summary>
		/// Inner container for the tiles and buttons; its 912 width is the window's 930 less the
		/// 9-unit padding on each side.
		/// </summary>
		public UGUI_RelativeLayout m_layout_regions;
		public UGUI_Label m_label_title;
		public UGUI_Label m_label_description;

		/// <summary>
		/// These stay null until createChildren runs; the three tiles then sit inside
		/// m_layout_regions at its left, center and right.
		/// </summary>
		public UGUI_TournamentRegionTile m_tile_left;
		public UGUI_TournamentRegionTile m_tile_center;
		public UGUI_TournamentRegionTile m_tile_right;
		
		/// <summary>
		/// Both buttons are children of m_layout_regions and are placed flush with its left and
		/// right edges, the same edges near which the two arrow-ring bitmaps are drawn.
		/// </summary>
		public UGUI_ButtonCircleLeft m_button_left;
		public UGUI_ButtonCircleRight m_button_right;

		/**
		 * Constructor. Sets dimensions, alignment, offset, margin, padding.
		 */
		public UGUI_SelectTournamentRegion()
		{
			// Padding of 9 on every side matches the 9-unit fixed edges of the window_bg
			// nine-slice in decorateMe. 930 - 9 - 9 = 912 is the width reused by the inner layout
			// and by both decoration strips.
			x = 100.0f;
			y = 100.0f;

			width = 930.0f;
			height = 566.0f;

			padding_left = 9.0f;
			padding_right = 9.0f;
			padding_top = 9.0f;
			padding_bottom = 9.0f;
		}
		
		/**
		 * Called, when component is added to the stage.
		 */
		public override void createChildren()
		{
			// Base setup runs before anything is added here, and the background is registered
			// before any child is created.
			base.createChildren();
			
			// add background bitmaps
			decorateMe();
			
			// create children
			m_icon_something = new UGUI_Icon(); 
			addChild(m_icon_something); 
			
			m_icon_something.m_name = "m_icon_something";
			m_icon_something.width = 232.0f; 
			m_icon_something.height = 100.0f;  
			// The other bitmaps take their IconData from textures_manager.get. This one is
			// assembled by hand from getTexture, with the standard UV rectangle and the texture
			// path as its name.
			m_icon_something.icon_data = new IconData() {m_texture = UGUI_Manager.layout_manager.m_textures_manager.getTexture("GUI_Elements/tournaments_new/tournaments_top_image"), m_uv = IconData.RECT_STANDARD, m_name = "GUI_Elements/tournaments_new/tournaments_top_image"};
			m_icon_something.mode = UGUI_Icon.EMode.eOriginal;
			// Anchored to the window's right and top edges and pushed 26 units down.
			addRule
			(
				m_icon_something,
				new RuleDescription() {h_rule = EPositioning.eRight, v_rule = EPositioning.eTop, h_param = 0.0f, v_param = 26.0f}
			);
			
			m_layout_regions = new UGUI_RelativeLayout(); 
			addChild(m_layout_regions); 
			
			m_layout_regions.m_name = "m_layout_regions";
			m_layout_regions.width = 912.0f; 
			m_layout_regions.height = 405.0f;
			
			// The two 36x154 arrow rings are painted on the inner layout as display elements, not
			// added as children. The left ring is 25 units in from the left edge, the right ring
			// is offset -25 under eRight to mirror it, and both are centered vertically.
			m_layout_regions.addDisplayElement( new UGUI_DisplayElementBitmap(){
			m_state = string.Empty,
			icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/tournaments_new/arrow_left_ring"),
			m_rectangle = new Rect(25, 0, 36, 154), m_rule_h = EPositioning.eAbsolute, m_rule_v = EPositioning.eCenter}, false);
			m_layout_regions.addDisplayElement( new UGUI_DisplayElementBitmap(){
			m_state = string.Empty,
			icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/tournaments_new/arrow_right_ring"),
			m_rectangle = new Rect(-25, 0, 36, 154), m_rule_h = EPositioning.eRight, m_rule_v = EPositioning.eCenter}, false);
			
			
			
			// The window holds the rule for the inner layout itself: centered horizontally and
			// tied to the bottom with a -10 vertical offset. The layout's own children get their
			// rules through m_layout_regions.addRule.
			addRule
			(
				m_layout_regions,
				new RuleDescription() {h_rule = EPositioning.eCenter, v_rule = EPositioning.eBottom, h_param = 0.0f, v_param = -10.0f}
			);
			
			m_tile_left = new UGUI_TournamentRegionTile(); 
			m_layout_regions.addChild(m_tile_left); 
			
			m_tile_left.m_name = "m_tile_left";
			
			m_layout_regions.addRule
			(
				m_tile_left,
				new RuleDescription() {h_rule = EPositioning.eLeft, v_rule = EPositioning.eCenter, h_param = 60.0f, v_param = 0.0f}
			);
			
			m_tile_center = new UGUI_TournamentRegionTile(); 
			m_layout_regions.addChild(m_tile_center); 
			
			m_tile_center.m_name = "m_tile_center";
			
			m_layout_regions.addRule
			(
				m_tile_center,
				new RuleDescription() {h_rule = EPositioning.eCenter, v_rule = EPositioning.eCenter, h_param = 0.0f, v_param = 0.0f}
			);
			
			m_tile_right = new UGUI_TournamentRegionTile(); 
			m_layout_regions.addChild(m_tile_right); 
			
			m_tile_right.m_name = "m_tile_right";
			
			// The right tile mirrors the left tile's 60 by using -60 under eRight, the same sign
			// convention as the right arrow ring's -25.
			m_layout_regions.addRule
			(
				m_tile_right,
				new RuleDescription() {h_rule = EPositioning.eRight, v_rule = EPositioning.eCenter, h_param = -60.0f, v_param = 0.0f}
			);
			
			m_button_left = new UGUI_ButtonCircleLeft(); 
			m_layout_regions.addChild(m_button_left); 
			
			m_button_left.m_name = "m_button_left";
			
			// Both buttons use zero offsets, so they sit directly on the inner layout's outer
			// edges and are centered vertically.
			m_layout_regions.addRule
			(
				m_button_left,
				new RuleDescription() {h_rule = EPositioning.eLeft, v_rule = EPositioning.eCenter, h_param = 0.0f, v_param = 0.0f}
			);
			
			m_button_right = new UGUI_ButtonCircleRight(); 
			m_layout_regions.addChild(m_button_right); 
			
			m_button_right.m_name = "m_button_right";
			m_layout_regions.addRule
			(
				m_button_right,
				new RuleDescription() {h_rule = EPositioning.eRight, v_rule = EPositioning.eCenter, h_param = 0.0f, v_param = 0.0f}
			);
			
			m_label_title = new UGUI_Label(); 
			addChild(m_label_title); 
			
			m_label_title.m_name = "m_label_title";
			// Wrap sizing makes the label take the size of its text, so the center rule keeps it
			// centered whatever length GetText returns.
			m_label_title.width_mode = ESizeMode.eWrap; 
			m_label_title.height_mode = ESizeMode.eWrap;  
			m_label_title.text = Model.Common.GetText("tournament.select.region.title");
			m_label_title.text_horizontal_alignment = EPositioning.eCenter;
			m_label_title.rich_text = false; 
			m_label_title.font_name = "bebasneue"; 
			m_label_title.font_size = 36; 
			m_label_title.font_style = FontStyle.Normal;
			m_label_title.content_color = new Color32(255,255,255,255);
			m_label_title.show_text_shadow = true;
			m_label_title.shadow_color = new Color32(0,0,0,255);
			m_label_title.shadow_offset = new Vector2(0.0f, 1.0f);
			m_label_title.show_text_outline = false;
			addRule
			(
				m_label_title,
				new RuleDescription() {h_rule = EPositioning.eCenter, v_rule = EPositioning.eTop, h_param = 0.0f, v_param = 3.0f}
			);
			
			m_label_description = new UGUI_Label(); 
			addChild(m_label_description); 
			
			m_label_description.m_name = "m_label_description";
			m_label_description.width_mode = ESizeMode.eWrap; 
			m_label_description.height_mode = ESizeMode.eWrap;  
			m_label_description.text = Model.Common.GetText("tournament.select.region.description");
			m_label_description.text_horizontal_alignment = EPositioning.eCenter;
			m_label_description.rich_text = false; 
			m_label_description.font_name = "arial"; 
			m_label_description.font_size = 14; 
			m_label_description.font_style = FontStyle.Normal;
			m_label_description.content_color = new Color32(255,255,255,255);
			m_label_description.show_text_shadow = true;
			m_label_description.shadow_color = new Color32(0,0,0,255);
			m_label_description.shadow_offset = new Vector2(0.0f, 1.0f);
			m_label_description.show_text_outline = false;
			// The description is placed from the window's vertical center with an offset of -185,
			// unlike the title, which is anchored to the top.
			addRule
			(
				m_label_description,
				new RuleDescription() {h_rule = EPositioning.eCenter, v_rule = EPositioning.eCenter, h_param = 0.0f, v_param = -185.0f}
			);
			
			

		}

		/**
		 * Decorates me: background etc.
		 */
		private void decorateMe()
		{
			// Registers three display elements in this order: the nine-slice window background, a
			// tiled pattern strip across the top and a thin separator below it.
			UGUI_DisplayElement3x3Bitmap temp_element = null;
			
			// add background bitmap
			temp_element = new UGUI_DisplayElement3x3Bitmap();
		
			temp_element.m_state = string.Empty;
			temp_element.icon_data = 
				UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/window_bg");
			temp_element.m_rectangle = new Rect(0.0f, 0.0f, 256.0f, 256.0f);
			temp_element.m_rule_h = EPositioning.eAbsolute;
			temp_element.m_rule_v = EPositioning.eAbsolute;
			
			// The 9-unit fixed edges of the nine-slice match the window's 9-unit padding.
			temp_element.const_left = 9.0f;
			temp_element.const_right = 9.0f;
			temp_element.const_top = 9.0f;
			temp_element.const_bottom = 9.0f;
			
			temp_element.m_width_mode = ESizeMode.ePercentage;
			temp_element.m_height_mode = ESizeMode.ePercentage;
			temp_element.horizontal_tiling = false;
			temp_element.vertical_tiling = false;
			
			addDisplayElement(temp_element, false);
			
			
			// upper
			UGUI_DisplayElementResizableBitmap res_temp_element = null;
					
			res_temp_element = new UGUI_DisplayElementResizableBitmap();
		
			res_temp_element.m_state = string.Empty;
			res_temp_element.icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/pattern");
			
			// The strip starts at the padding corner (9,9) and spans the 912-unit padded width.
			// Tiling repeats the pattern over its 54-unit height.
			res_temp_element.m_rectangle = new Rect(9.0f, 9.0f, 912 , 54);
			res_temp_element.m_rule_h = EPositioning.eAbsolute;
			res_temp_element.m_rule_v = EPositioning.eAbsolute;
			res_temp_element.m_width_mode = ESizeMode.eWrap;
			res_temp_element.m_height_mode = ESizeMode.eWrap;
			res_temp_element.horizontal_tiling = true;
			res_temp_element.vertical_tiling = true;
			
			addDisplayElement(res_temp_element, false);		
			
			
			// lower
			res_temp_element = new UGUI_DisplayElementResizableBitmap();
		
			res_temp_element.m_state = string.Empty;
			res_temp_element.icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/separator");
			
			// A 912 by 2 separator at y 135, drawn once without tiling.
			res_temp_element.m_rectangle = new Rect(9.0f, 135.0f, 912 , 2);
			res_temp_element.m_rule_h = EPositioning.eAbsolute;
			res_temp_element.m_rule_v = EPositioning.eAbsolute;
			res_temp_element.m_width_mode = ESizeMode.eWrap;
			res_temp_element.m_height_mode = ESizeMode.eWrap;
			res_temp_element.horizontal_tiling = false;
			res_temp_element.vertical_tiling = false;
			
			addDisplayElement(res_temp_element, false);		
			

		}
	}
}
