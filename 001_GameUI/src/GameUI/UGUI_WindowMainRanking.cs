/*
 * Builds the main ranking window as a fixed-size, padded relative layout. Until createChildren
 * runs, the window has only its geometry. That call first registers the background and header
 * bitmaps through decorateMe, then creates a title, three filter dropdowns, five column header
 * labels, a ranking scroll view and three tabs. Each child goes through the same steps: create it,
 * add it with addChild, name it, style it, then place it with a RuleDescription passed to addRule.
 * Texts come from Model.Common.GetText by key, and textures come from the layout manager's texture
 * manager.
 */
using UnityEngine;
using UGUI;
using UnityEngine.UI;
using GameUI;

namespace GameUI
{
	/// <summary>
	/// Every public child field is null until createChildren assigns it, so code that reads these
	/// fields before then gets null.
	/// </summary>
	public class UGUI_WindowMainRanking : UGUI_RelativeLayout
	{
		#region Children

		public UGUI_Label		m_label_title;

		/// <summary>
		/// The three dropdowns share one type. Only their field, their m_name and their horizontal
		/// offset in addRule tell them apart.
		/// </summary>
		public UGUI_RankingFilterDropdown m_dropdown_friend;

		public UGUI_RankingFilterDropdown m_dropdown_rank;

		public UGUI_RankingFilterDropdown m_dropdown_time;

		/// <summary>
		/// The column header labels all use the same style. They differ only in text key and
		/// horizontal offset.
		/// </summary>
		public UGUI_Label		m_label_column_animal;
		
		public UGUI_Label		m_label_column_player;
		
		public UGUI_Label		m_label_column_weapon;
		
		public UGUI_Label		m_label_column_points;

		/// <summary>
		/// The scroll view is the only child sized by percent_width. It takes the whole inner width
		/// at a fixed height of 403.
		/// </summary>
		public UGUI_ScrollViewRankings m_scrollview_ranking;

		/// <summary>
		/// The three tabs share one type. They are told apart only by their right-anchored offset,
		/// which steps by 160.
		/// </summary>
		public UGUI_ViewMainRankingTab m_tab_area;

		public UGUI_ViewMainRankingTab m_tab_animal;

		public UGUI_ViewMainRankingTab m_tab_album;

		public UGUI_Label		m_label_column_position;

		#endregion

		#region Implementation

		/// <summary>
		/// The padding of 9 on each side equals the 9-unit margins of the background in decorateMe.
		/// It leaves an inner width of 930 - 9 - 9 = 912, which matches the 912-wide header
		/// bitmaps, and an inner height of 565 - 18 = 547.
		/// </summary>
		public UGUI_WindowMainRanking()
		{
			x = 10.0f;
			y = 10.0f;

			width = 930.0f;
			height = 565.0f;

			padding_left = 9.0f;
			padding_right = 9.0f;
			padding_top = 9.0f;
			padding_bottom = 9.0f;
		}
		
		public override void createChildren ()
		{
			// The window is composed by many display elements
			base.createChildren ();
			
			// decorateMe runs before any child is added, so all display elements are registered on
			// the window ahead of the children.
			decorateMe();
			
			//***********************
			// Title label
			//***********************
			m_label_title = new UGUI_Label ();
			// The child is attached with addChild before any of its properties are set. Every
			// child in this method follows that order.
			addChild(m_label_title);
			m_label_title.m_name = "m_label_title";
			// Wrap mode on both axes sizes the title to its text, so a longer translation widens
			// the label instead of being cut.
			m_label_title.width_mode = ESizeMode.eWrap;
			m_label_title.height_mode = ESizeMode.eWrap;
			// The title text is resolved once, at creation. Changing the language afterwards does
			// not update it from this code.
			m_label_title.text = Model.Common.GetText("window.main.ranking.title");
			m_label_title.text_horizontal_alignment = EPositioning.eCenter;
			m_label_title.rich_text = false;
			m_label_title.font_name = "bebasneue";
			m_label_title.font_size = 36;
			m_label_title.font_style = FontStyle.Normal;
			m_label_title.content_color = new Color32 (255, 255, 255, 255);
			m_label_title.show_text_shadow = false;
			// The shadow color and offset are set even though show_text_shadow is false, so
			// turning the shadow on later needs only that one flag.
			m_label_title.shadow_color = new Color32 (0, 0, 0, 255);
			m_label_title.shadow_offset = new Vector2 (0.0f, -1.0f);
			m_label_title.show_text_outline = false;
			// The title is anchored to the top-left of the window, 10 units in from the left and
			// flush with the top.
			addRule (m_label_title, 
			         new UGUI_RelativeLayout.RuleDescription { h_rule = EPositioning.eLeft, 
														       v_rule = EPositioning.eTop, 
														       h_param = 10.0f, 
														       v_param = 0.0f });

			//***********************
			// Dropdowns
			//***********************

			m_dropdown_friend = new UGUI_RankingFilterDropdown();
			addChild(m_dropdown_friend);
			m_dropdown_friend.m_name = "m_dropdown_friend";
			// Only the dropdowns set zet_order in this method, and all three share the value 100.
			m_dropdown_friend.zet_order = 100;
			// The horizontal offsets are rank 100, time 350 and friend 600, each 250 apart, all at
			// v_param 55. The on-screen left-to-right order is therefore rank, time, friend, even
			// though friend is created first.
			addRule(m_dropdown_friend, 
		        new UGUI_RelativeLayout.RuleDescription { h_rule = EPositioning.eLeft, 
				                                          v_rule = EPositioning.eTop, 
				                                          h_param = 600.0f, 
				                                          v_param = 55.0f });
			
			m_dropdown_rank = new UGUI_RankingFilterDropdown();
			addChild(m_dropdown_rank);
			m_dropdown_rank.m_name = "m_dropdown_rank";
			m_dropdown_rank.zet_order = 100;
			addRule(m_dropdown_rank, 
		        new UGUI_RelativeLayout.RuleDescription { h_rule = EPositioning.eLeft, 
				                                          v_rule = EPositioning.eTop, 
				                                          h_param = 100.0f, 
				                                          v_param = 55.0f });
			
			m_dropdown_time = new UGUI_RankingFilterDropdown();
			addChild(m_dropdown_time);
			m_dropdown_time.m_name = "m_dropdown_time";
			m_dropdown_time.zet_order = 100;
			addRule(m_dropdown_time, 
		        new UGUI_RelativeLayout.RuleDescription { h_rule = EPositioning.eLeft, 
				                                          v_rule = EPositioning.eTop, 
				                                          h_param = 350.0f, 
				                                          v_param = 55.0f });
			
			//***********************
			// Animal column
			//***********************
			m_label_column_animal = new UGUI_Label ();
			addChild(m_label_column_animal);
			m_label_column_animal.m_name = "m_label_column_animal";
			// The column labels set x and y to 100 and then also get an addRule call. The rule's
			// v_param of 100 matches the y value.
			m_label_column_animal.x = 100.0f;
			m_label_column_animal.y = 100.0f;
			m_label_column_animal.width_mode = ESizeMode.eWrap;
			m_label_column_animal.height_mode = ESizeMode.eWrap;
			m_label_column_animal.text = Model.Common.GetText("ranking.col.animal");
			// The column labels give the alignment through UGUI_Component.EPositioning, while the
			// rules use the unqualified EPositioning seen in the title's code.
			m_label_column_animal.text_horizontal_alignment = UGUI_Component.EPositioning.eCenter;
			m_label_column_animal.rich_text = false;
			m_label_column_animal.font_name = "bebasneue";
			m_label_column_animal.font_size = 22;
			m_label_column_animal.font_style = FontStyle.Normal;
			m_label_column_animal.content_color = new Color32 (255, 255, 255, 255);
			m_label_column_animal.show_text_shadow = false;
			m_label_column_animal.shadow_color = new Color32 (0, 0, 0, 255);
			m_label_column_animal.shadow_offset = new Vector2 (0.0f, 0.0f);
			m_label_column_animal.show_text_outline = false;
			// All column labels use a center-based horizontal rule at v_param 100. Sorted by
			// h_param, they run position -411, animal -337, player -147, weapon 45, points 219, so
			// moving one column means checking its neighbours' offsets.
			addRule (m_label_column_animal, 
			         new UGUI_RelativeLayout.RuleDescription { h_rule = EPositioning.eCenter, 
														v_rule = EPositioning.eTop, 
														h_param = -337.0f, 
														v_param = 100.0f });
			
			//***********************
			// Player column
			//***********************
			m_label_column_player = new UGUI_Label ();
			addChild(m_label_column_player);
			m_label_column_player.m_name = "m_label_column_player";
			m_label_column_player.x = 100.0f;
			m_label_column_player.y = 100.0f;
			m_label_column_player.width_mode = ESizeMode.eWrap;
			m_label_column_player.height_mode = ESizeMode.eWrap;
			m_label_column_player.text = Model.Common.GetText("ranking.col.player");
			m_label_column_player.text_horizontal_alignment = UGUI_Component.EPositioning.eCenter;
			m_label_column_player.rich_text = false;
			m_label_column_player.font_name = "bebasneue";
			m_label_column_player.font_size = 22;
			m_label_column_player.font_style = FontStyle.Normal;
			m_label_column_player.content_color = new Color32 (255, 255, 255, 255);
			m_label_column_player.show_text_shadow = false;
			m_label_column_player.shadow_color = new Color32 (0, 0, 0, 255);
			m_label_column_player.shadow_offset = new Vector2 (0.0f, 0.0f);
			m_label_column_player.show_text_outline = false;
			// Player sits 190 units from animal, while weapon and points sit 174 apart. The gaps
			// are uneven, so each offset has to be kept by hand.
			addRule (m_label_column_player, 
			         new UGUI_RelativeLayout.RuleDescription { h_rule = EPositioning.eCenter, 
				                                          v_rule = EPositioning.eTop, 
				                                          h_param = -147.0f, 
				                                          v_param = 100.0f });
			
			//***********************
			// Weapon column
			//***********************
			m_label_column_weapon = new UGUI_Label ();
			addChild(m_label_column_weapon);
			m_label_column_weapon.m_name = "m_label_column_weapon";
			m_label_column_weapon.x = 100.0f;
			m_label_column_weapon.y = 100.0f;
			m_label_column_weapon.width_mode = ESizeMode.eWrap;
			m_label_column_weapon.height_mode = ESizeMode.eWrap;
			m_label_column_weapon.text = Model.Common.GetText("ranking.col.weapon");
			m_label_column_weapon.text_horizontal_alignment = UGUI_Component.EPositioning.eCenter;
			m_label_column_weapon.rich_text = false;
			m_label_column_weapon.font_name = "bebasneue";
			m_label_column_weapon.font_size = 22;
			m_label_column_weapon.font_style = FontStyle.Normal;
			m_label_column_weapon.content_color = new Color32 (255, 255, 255, 255);
			m_label_column_weapon.show_text_shadow = false;
			m_label_column_weapon.shadow_color = new Color32 (0, 0, 0, 255);
			m_label_column_weapon.shadow_offset = new Vector2 (0.0f, 0.0f);
			m_label_column_weapon.show_text_outline = false;
			addRule (m_label_column_weapon, 
			         new UGUI_RelativeLayout.RuleDescription { h_rule = EPositioning.eCenter, 
				                                          v_rule = EPositioning.eTop, 
				                                          h_param = 45.0f, 
				                                          v_param = 100.0f });
			
			//***********************
			// Points column
			//***********************
			m_label_column_points = new UGUI_Label ();
			addChild(m_label_column_points);
			m_label_column_points.m_name = "m_label_column_points";
			m_label_column_points.x = 100.0f;
			m_label_column_points.y = 100.0f;
			m_label_column_points.width_mode = ESizeMode.eWrap;
			m_label_column_points.height_mode = ESizeMode.eWrap;
			m_label_column_points.text = Model.Common.GetText("ranking.col.points");
			m_label_column_points.text_horizontal_alignment = UGUI_Component.EPositioning.eCenter;
			m_label_column_points.rich_text = false;
			m_label_column_points.font_name = "bebasneue";
			m_label_column_points.font_size = 22;
			m_label_column_points.font_style = FontStyle.Normal;
			m_label_column_points.content_color = new Color32 (255, 255, 255, 255);
			m_label_column_points.show_text_shadow = false;
			m_label_column_points.shadow_color = new Color32 (0, 0, 0, 255);
			m_label_column_points.shadow_offset = new Vector2 (0.0f, 0.0f);
			m_label_column_points.show_text_outline = false;
			addRule (m_label_column_points, 
			         new UGUI_RelativeLayout.RuleDescription { h_rule = EPositioning.eCenter, 
				                                          v_rule = EPositioning.eTop, 
				                                          h_param = 219.0f, 
				                                          v_param = 100.0f });

			//***********************
			// Ranking scroll view
			//***********************
			m_scrollview_ranking = new UGUI_ScrollViewRankings ();
			addChild (m_scrollview_ranking);
			m_scrollview_ranking.m_name = "m_scrollview_ranking";
			// percent_width is 100 while height is an explicit 403, so the scroll view follows the
			// window's width but not its height.
			m_scrollview_ranking.percent_width = 100.0f;
			m_scrollview_ranking.height = 403;
			// The scroll view is anchored to the bottom with v_param -5, so its top edge depends
			// on the window's height. Resizing the window changes the gap between the scroll view
			// and the column labels at v_param 100.
			addRule (m_scrollview_ranking, new UGUI_RelativeLayout.RuleDescription { h_rule = EPositioning.eCenter, 
				                                                                     v_rule = EPositioning.eBottom, 
				                                                                     h_param = 0.0f, 
				                                                                     v_param = -5.0f });

			//***********************
			// Filter tabs
			//***********************
			m_tab_area = new UGUI_ViewMainRankingTab();
			addChild(m_tab_area);
			m_tab_area.m_name = "m_tab_area";
			// The tabs are right-anchored at 0, -160 and -320, in creation order area, animal,
			// album. Each further tab is offset 160 more from the right edge.
			addRule (m_tab_area, new UGUI_RelativeLayout.RuleDescription { h_rule = EPositioning.eRight, 
				                                                                     v_rule = EPositioning.eTop, 
				                                                                     h_param = 0.0f, 
				                                                                     v_param = 0.0f });
			m_tab_animal = new UGUI_ViewMainRankingTab();
			addChild(m_tab_animal);
			m_tab_animal.m_name = "m_tab_animal";
			addRule (m_tab_animal, new UGUI_RelativeLayout.RuleDescription { h_rule = EPositioning.eRight, 
				                                                                     v_rule = EPositioning.eTop, 
				                                                                     h_param = -160.0f, 
				                                                                     v_param = 0.0f });
			m_tab_album = new UGUI_ViewMainRankingTab();
			addChild(m_tab_album);
			m_tab_album.m_name = "m_tab_album";
			addRule (m_tab_album, new UGUI_RelativeLayout.RuleDescription { h_rule = EPositioning.eRight, 
				                                                                     v_rule = EPositioning.eTop, 
				                                                                     h_param = -320.0f, 
				                                                                     v_param = 0.0f });

			//***********************
			// Position column
			//***********************
			m_label_column_position = new UGUI_Label ();
			// The position column is created last, even though its offset of -411 is the smallest
			// of the column labels. Unlike the other column labels, it sets no x or y before its
			// rule.
			addChild(m_label_column_position);
			m_label_column_position.m_name = "m_label_column_position";
			m_label_column_position.width_mode = ESizeMode.eWrap;
			m_label_column_position.height_mode = ESizeMode.eWrap;
			m_label_column_position.text = Model.Common.GetText("ranking.col.position");
			m_label_column_position.text_horizontal_alignment = UGUI_Component.EPositioning.eCenter;
			m_label_column_position.rich_text = false;
			m_label_column_position.font_name = "bebasneue";
			m_label_column_position.font_size = 22;
			m_label_column_position.font_style = FontStyle.Normal;
			m_label_column_position.content_color = new Color32 (255, 255, 255, 255);
			m_label_column_position.show_text_shadow = false;
			m_label_column_position.shadow_color = new Color32 (0, 0, 0, 255);
			m_label_column_position.shadow_offset = new Vector2 (0.0f, 0.0f);
			m_label_column_position.show_text_outline = false;
			// -411 is 74 less than the animal column's -337. It is the smallest gap between any
			// two column offsets.
			addRule (m_label_column_position, 
			         new UGUI_RelativeLayout.RuleDescription { h_rule = EPositioning.eCenter, 
				                                            v_rule = EPositioning.eTop, 
				                                            h_param = -411.0f, 
				                                            v_param = 100.0f });
		}
		
		#endregion

		#region Internal

		/// <summary>
		/// Registers four display elements: a 3x3 background, two tiled header strips and a
		/// separator line. It only adds elements and creates no children, so createChildren calls
		/// it before addChild to keep the elements ahead of every child.
		/// </summary>
		private void decorateMe()
		{
			//***********************
			// Display elements
			//***********************
			UGUI_DisplayElement3x3Bitmap background = new UGUI_DisplayElement3x3Bitmap ();
			background.m_state = string.Empty;
			// Every texture here is fetched through the same manager by path. Two elements reuse
			// the pattern texture.
			background.icon_data = UGUI_Manager.layout_manager.m_textures_manager.get ("GUI_Elements/common_new/window_bg");
			background.m_rectangle = new Rect (0, 0, 256, 256);
			background.m_rule_h = EPositioning.eAbsolute;
			background.m_rule_v = EPositioning.eAbsolute;
			// These 9-unit margins on each side equal the constructor's padding values, so the
			// frame and the child area line up.
			background.const_left = 9.0f;
			background.const_right = 9.0f;
			background.const_top = 9.0f;
			background.const_bottom = 9.0f;
			// Percentage sizing on both axes lets the background follow the window's size, while
			// the fixed margins stay at 9.
			background.m_width_mode = ESizeMode.ePercentage;
			background.m_height_mode = ESizeMode.ePercentage;
			background.horizontal_tiling = false;
			background.vertical_tiling = false;
			addDisplayElement (background);

			// Header
			addDisplayElement (new UGUI_DisplayElementResizableBitmap { m_state = string.Empty,
				                                                        icon_data = UGUI_Manager.layout_manager.m_textures_manager.get ("GUI_Elements/common_new/pattern"), 
				                                                        m_rectangle = new Rect (0, 59, 912, 48),
				                                                        m_rule_h = EPositioning.eCenter, 
				                                                        m_rule_v = EPositioning.eTop,
				                                                        m_width_mode = ESizeMode.eExplicit,
				                                                        m_height_mode = ESizeMode.eExplicit,
				                                                        horizontal_tiling = true, 
				                                                        vertical_tiling = true});

			// Header columns
			addDisplayElement (new UGUI_DisplayElementResizableBitmap { m_state = string.Empty,
				                                                        icon_data = UGUI_Manager.layout_manager.m_textures_manager.get ("GUI_Elements/common_new/pattern"), 
				                                                        m_rectangle = new Rect (0, 108, 912, 34),
				                                                        m_rule_h = EPositioning.eCenter, 
				                                                        m_rule_v = EPositioning.eAbsolute,
				                                                        m_width_mode = ESizeMode.eExplicit,
				                                                        m_height_mode = ESizeMode.eWrap,
				                                                        horizontal_tiling = true, 
				                                                        vertical_tiling = true});

			// Header separator
			UGUI_DisplayElementResizableBitmap elem = new UGUI_DisplayElementResizableBitmap();
			elem.m_state = string.Empty;
			elem.icon_data = UGUI_Manager.layout_manager.m_textures_manager.get ("GUI_Elements/common_new/separator_alpha");
			elem.m_rectangle = new Rect (0, 58, 912, 2);
			elem.m_rule_h = EPositioning.eCenter;
			elem.m_rule_v = EPositioning.eTop;
			// Unlike the two strips, the separator uses wrap sizing on both axes and no tiling.
			elem.m_width_mode = ESizeMode.eWrap;
			elem.m_height_mode = ESizeMode.eWrap;
			elem.horizontal_tiling = false;
			elem.vertical_tiling = false;
			addDisplayElement (elem);
		}

		#endregion
	}
}
