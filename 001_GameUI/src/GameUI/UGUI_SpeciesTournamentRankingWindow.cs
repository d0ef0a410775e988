/*
 * Builds a 930 by 566 tournament ranking window. It has a framed background with two patterned
 * strips, an image at the top right, a clock, a title, a description, a header row for the
 * position, player, location and reward columns, and a rankings scroller along the bottom. The
 * constructor fixes size and padding. createChildren runs the base setup, calls decorateMe to
 * register the background, then creates each child, adds it and gives it a positioning rule. The
 * location column is its own layout, which centers a delayed icon with its own rule. The header
 * columns sit side by side at fixed x offsets, and the scroller uses the full 912-unit padded
 * width beneath them.
 */
using Model;
using SimpleGraphics;
using UGUI;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

namespace GameUI
{
	public class UGUI_SpeciesTournamentRankingWindow : UGUI_RelativeLayout 
	{
		// children
		// ===========================
		public UGUI_ScrollViewRankings m_scroller;
		
		/// <summary>
		/// These stay null until createChildren runs. The three header labels are laid out in one
		/// row at vertical offset 124, and m_layout_location joins that row at 123.
		/// </summary>
		public UGUI_Icon m_icon_prize;
		public UGUI_ChampionshipClock m_clock;
		public UGUI_Label m_label_title;
		public UGUI_Label m_label_description;
		public UGUI_Label m_label_position;
		public UGUI_Label m_label_player;
		public UGUI_Label m_label_reward;

		/// <summary>
		/// The only child here with children of its own; it centers m_icon_location inside its 490
		/// by 64 box.
		/// </summary>
		public UGUI_RelativeLayout m_layout_location;
		public UGUI_DelayedIcon m_icon_location;



		/**
		 * Constructor. Sets dimensions, alignment, offset, margin, padding.
		 */
		public UGUI_SpeciesTournamentRankingWindow()
		{
			// Same 930 by 566 size and 9-unit padding as the region selector, but placed at
			// (10,10). 930 - 2×9 = 912 is the width given to the scroller and to both pattern
			// strips.
			x = 10.0f;
			y = 10.0f;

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
			// Base setup runs first, and the background is registered before any child is added.
			base.createChildren();
			
			// add background bitmaps
			decorateMe();
			
			// create children
			m_scroller = new UGUI_ScrollViewRankings(); 
			// The scroller is 912 by 358 and anchored bottom-left. The height is 566 - 2×9 = 548
			// units once padding is removed, which leaves 190 units above the scroller for the
			// title, clock, description and header row.
			addChild(m_scroller); 
			
			m_scroller.m_name = "m_scroller";
			m_scroller.width = 912.0f; 
			m_scroller.height = 358.0f; 
			
			addRule
			(
				m_scroller,
				new RuleDescription() {h_rule = EPositioning.eLeft, v_rule = EPositioning.eBottom, h_param = 0.0f, v_param = 0.0f}
			);
			
			m_icon_prize = new UGUI_Icon(); 
			addChild(m_icon_prize); 
			
			m_icon_prize.m_name = "m_icon_prize";
			m_icon_prize.width_mode = ESizeMode.eWrap; 
			m_icon_prize.height_mode = ESizeMode.eWrap;   
			// The IconData is assembled by hand from getTexture with the standard UV rectangle,
			// using the same top image the region selector shows.
			m_icon_prize.icon_data = new IconData() {m_texture = UGUI_Manager.layout_manager.m_textures_manager.getTexture("GUI_Elements/tournaments_new/tournaments_top_image"), m_uv = IconData.RECT_STANDARD, m_name = "GUI_Elements/tournaments_new/tournaments_top_image"};
			m_icon_prize.mode = UGUI_Icon.EMode.eOriginal;
			
			addRule
			(
				m_icon_prize,
				new RuleDescription() {h_rule = EPositioning.eRight, v_rule = EPositioning.eTop, h_param = 0.0f, v_param = 23.0f}
			);
			
			m_clock = new UGUI_ChampionshipClock(); 
			addChild(m_clock); 
			
			m_clock.m_name = "m_clock";
			
			// The clock is anchored at the top left, 6 units in and 57 down. That puts it level
			// with the description, which starts at x 266 and y 58.
			addRule
			(
				m_clock,
				new RuleDescription() {h_rule = EPositioning.eLeft, v_rule = EPositioning.eTop, h_param = 6.0f, v_param = 57.0f}
			);
			
			m_label_title = new UGUI_Label(); 
			addChild(m_label_title); 
			
			m_label_title.m_name = "m_label_title";
			m_label_title.width_mode = ESizeMode.eWrap; 
			m_label_title.height_mode = ESizeMode.eWrap;  
			m_label_title.text = Model.Common.GetText("tournament.ranking.title");
			m_label_title.text_horizontal_alignment = EPositioning.eCenter;
			m_label_title.rich_text = false; 
			m_label_title.font_name = "bebasneue"; 
			m_label_title.font_size = 36; 
			m_label_title.font_style = FontStyle.Normal;
			m_label_title.content_color = new Color32(255,255,255,255);
			m_label_title.show_text_shadow = true;
			m_label_title.shadow_color = new Color32(0,0,0,255);
			m_label_title.shadow_offset = new Vector2(0.0f, -2.0f);
			m_label_title.show_text_outline = false;
			
			addRule
			(
				m_label_title,
				new RuleDescription() {h_rule = EPositioning.eCenter, v_rule = EPositioning.eTop, h_param = 0.0f, v_param = 0.0f}
			);
			
			m_label_description = new UGUI_Label(); 
			addChild(m_label_description); 
			
			m_label_description.m_name = "m_label_description";
			m_label_description.width = 460.0f; 
			m_label_description.height = 60.0f;   
			// This text is a fixed literal and is not looked up through Model.Common.GetText like
			// the other labels. The label has a fixed 460 by 60 box and clipping is turned off.
			m_label_description.text = "Hej ludziska, piykny turniej tu siem odbywa. Niechaj bohaterowie praza z fuzyji w lesne stworzenie i nie obawiaja sie lesniczego ani ekologow. Kupa śmiechu, huku i wesołego współzawodnictwa. Darz bor!";
			m_label_description.text_horizontal_alignment = EPositioning.eCenter;
			m_label_description.rich_text = true; 
			m_label_description.clip_text = false; 
			m_label_description.max_lines = 0; 
			m_label_description.font_name = "arial"; 
			m_label_description.font_size = 14; 
			m_label_description.font_style = FontStyle.Normal;
			m_label_description.content_color = new Color32(255,255,255,255);
			m_label_description.show_text_shadow = false;
			m_label_description.shadow_color = new Color32(0,0,0,255);
			m_label_description.shadow_offset = new Vector2(0.0f, 0.0f);
			m_label_description.show_text_outline = false;
			
			// Placed 266 units in and 58 down, to the right of the clock.
			addRule
			(
				m_label_description,
				new RuleDescription() {h_rule = EPositioning.eLeft, v_rule = EPositioning.eTop, h_param = 266.0f, v_param = 58.0f}
			);
			
			m_label_position = new UGUI_Label(); 
			addChild(m_label_position);

			m_label_position.m_name = "m_label_position";
			m_label_position.width = 80.0f; 
			m_label_position.height = 64.0f;   
			// Header texts come from Model.Common.GetText keys. Each header label has an explicit
			// width, so the columns keep fixed positions whatever the text length.
			m_label_position.text = Model.Common.GetText("tournament.ranking.header.position");
			m_label_position.text_horizontal_alignment = EPositioning.eCenter;
			m_label_position.rich_text = false; 
			m_label_position.font_name = "bebasneue"; 
			m_label_position.font_size = 22; 
			m_label_position.font_style = FontStyle.Normal;
			m_label_position.content_color = new Color32(255,255,255,255);
			m_label_position.show_text_shadow = true;
			m_label_position.shadow_color = new Color32(0,0,0,255);
			m_label_position.shadow_offset = new Vector2(0.0f, -2.0f);
			m_label_position.show_text_outline = false;
			
			addRule
			(
				m_label_position,
				new RuleDescription() {h_rule = EPositioning.eLeft, v_rule = EPositioning.eTop, h_param = 0.0f, v_param = 124.0f}
			);
			
			m_label_player = new UGUI_Label(); 
			addChild(m_label_player); 
			
			m_label_player.m_name = "m_label_player";
			m_label_player.width = 188.0f;
			m_label_player.height = 64.0f;   
			m_label_player.text = Model.Common.GetText("tournament.ranking.header.player");
			m_label_player.text_horizontal_alignment = EPositioning.eCenter;
			m_label_player.rich_text = false; 
			m_label_player.font_name = "bebasneue"; 
			m_label_player.font_size = 22; 
			m_label_player.font_style = FontStyle.Normal;
			m_label_player.content_color = new Color32(255,255,255,255);
			m_label_player.show_text_shadow = true;
			m_label_player.shadow_color = new Color32(0,0,0,255);
			m_label_player.shadow_offset = new Vector2(0.0f, -2.0f);
			m_label_player.show_text_outline = false;
			
			addRule
			(
				m_label_player,
				new RuleDescription() {h_rule = EPositioning.eLeft, v_rule = EPositioning.eTop, h_param = 82.0f, v_param = 124.0f}
			);
			
			m_label_reward = new UGUI_Label(); 
			addChild(m_label_reward); 
			
			m_label_reward.m_name = "m_label_reward";
			m_label_reward.width = 118.0f; 
			m_label_reward.height = 64.0f;   
			m_label_reward.text = Model.Common.GetText("tournament.ranking.header.reward");
			m_label_reward.text_horizontal_alignment = EPositioning.eCenter;
			m_label_reward.rich_text = false; 
			m_label_reward.font_name = "bebasneue"; 
			m_label_reward.font_size = 22; 
			m_label_reward.font_style = FontStyle.Normal;
			m_label_reward.content_color = new Color32(255,255,255,255);
			m_label_reward.show_text_shadow = true;
			m_label_reward.shadow_color = new Color32(0,0,0,255);
			m_label_reward.shadow_offset = new Vector2(0.0f, -2.0f);
			m_label_reward.show_text_outline = false;
			
			// Column spans in x: position 0–80, player 82–270, location layout 273–763, reward
			// 766–884. This leaves 2 to 3 units between neighbours.
			addRule
			(
				m_label_reward,
				new RuleDescription() {h_rule = EPositioning.eLeft, v_rule = EPositioning.eTop, h_param = 766.0f, v_param = 124.0f}
			);
			
			m_layout_location = new UGUI_RelativeLayout(); 
			addChild(m_layout_location); 
			
			m_layout_location.m_name = "m_layout_location";
			m_layout_location.width = 490.0f; 
			m_layout_location.height = 64.0f;  
			
			// The location layout sits at y 123, one unit above the header labels at 124, with the
			// same 64-unit height.
			addRule
			(
				m_layout_location,
				new RuleDescription() {h_rule = EPositioning.eLeft, v_rule = EPositioning.eTop, h_param = 273.0f, v_param = 123.0f}
			);
			
			// Only the size (64 by 64) and the centering rule inside the location layout are set
			// for this icon here; no icon data is assigned.
			m_icon_location = new UGUI_DelayedIcon(); 
			m_layout_location.addChild(m_icon_location); 
			
			m_icon_location.m_name = "m_icon_location";
			m_icon_location.width = 64.0f; 
			m_icon_location.height = 64.0f;  
			
			m_layout_location.addRule
			(
				m_icon_location,
				new RuleDescription() {h_rule = EPositioning.eCenter, v_rule = EPositioning.eCenter, h_param = 0.0f, v_param = 0.0f}
			);
			
			
			
		}
		
		/**
		 * Decorates me: background etc.
		 */
		private void decorateMe()
		{
			// Registers three display elements: a nine-slice window background, a patterned strip
			// across the top and a second patterned strip behind the header row.
			UGUI_DisplayElement3x3Bitmap temp_element = null;
			UGUI_DisplayElementResizableBitmap temp_res_element = null;

			// add background bitmap
			temp_element = new UGUI_DisplayElement3x3Bitmap();
		
			temp_element.m_state = string.Empty;
			temp_element.icon_data = 
			UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/window_bg");
			temp_element.m_rectangle = new Rect(0.0f, 0.0f, 256.0f, 256.0f);
			// Unlike the region selector, this background is positioned with center rules instead
			// of absolute ones, alongside percentage sizing.
			temp_element.m_rule_h = EPositioning.eCenter;
			temp_element.m_rule_v = EPositioning.eCenter;
		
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
			temp_res_element = new UGUI_DisplayElementResizableBitmap();
			
			temp_res_element.m_state = string.Empty;
			temp_res_element.icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/pattern");
			
			// The top strip starts at the padding corner (9,9) and is 912 wide and 51 tall. It
			// alone uses explicit size modes; the lower strip uses wrap.
			temp_res_element.m_rectangle = new Rect(9.0f, 9.0f, 912 , 51);
			temp_res_element.m_rule_h = EPositioning.eAbsolute;
			temp_res_element.m_rule_v = EPositioning.eAbsolute;
			temp_res_element.m_width_mode = ESizeMode.eExplicit; 
			temp_res_element.m_height_mode = ESizeMode.eExplicit;
			temp_res_element.horizontal_tiling = true;
			temp_res_element.vertical_tiling = true;
			
			addDisplayElement(temp_res_element, false);		
			

			// lower
			temp_res_element = new UGUI_DisplayElementResizableBitmap();
			
			temp_res_element.m_state = string.Empty;
			temp_res_element.icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/pattern");
			
			// The header-row strip sits at y 132 and is 912 by 64, matching the 64-unit height of
			// the header labels and the location layout. It tiles the same pattern texture as the
			// top strip.
			temp_res_element.m_rectangle = new Rect(9.0f, 132.0f, 912 , 64);
			temp_res_element.m_rule_h = EPositioning.eAbsolute;
			temp_res_element.m_rule_v = EPositioning.eAbsolute;
			temp_res_element.m_width_mode = ESizeMode.eWrap;
			temp_res_element.m_height_mode = ESizeMode.eWrap;
			temp_res_element.horizontal_tiling = true;
			temp_res_element.vertical_tiling = true;
			
			addDisplayElement(temp_res_element, false);		
						
		}

	}

}
