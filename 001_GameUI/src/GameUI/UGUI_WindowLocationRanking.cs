/*
 * Builds the fixed layout of a location ranking window and does no data loading or input handling
 * of its own. The constructor sets the window's position, size and padding. createChildren then
 * calls the base, paints the background through decorateMe, and creates the children in order: the
 * title, three filter dropdowns, four column headers, a ranking list anchored to the bottom, a
 * location picture beside a vertical box of name, separator and description, and three tabs at the
 * top right. Each child is attached with addChild, or to the vertical box, before its properties
 * and placement rule are set. The public fields are the handles to these children, and nothing
 * else in the class changes them after creation.
 */
using UnityEngine;
using System;

using System.Collections.Generic;
using UGUI;
using Model;
using SimpleGraphics;

namespace GameUI
{
    /// <summary>
    /// Derives from UGUI_RelativeLayout, so children added directly are placed by the
    /// RuleDescription given to addRule. The three location-text children are the exception: they
    /// are laid out by their UGUI_VBox instead.
    /// </summary>
    public class UGUI_WindowLocationRanking : UGUI_RelativeLayout
    {
        #region Components
        // Title
        public UGUI_Label m_label_title;

        // Personal Ranking
    
        public UGUI_RankingFilterDropdown m_dropdown_friend;
        /// <summary>
        /// The three dropdowns share one type and differ only in name and placement rule. None of
        /// them is given items or a handler in this class.
        /// </summary>
        public UGUI_RankingFilterDropdown m_dropdown_rank;
        public UGUI_RankingFilterDropdown m_dropdown_time;

        /// <summary>
        /// The column headers stand alone above the ranking list rather than inside it. If the
        /// list's rows are meant to line up beneath them, their eCenter offsets have to change
        /// together with the row layout of UGUI_ScrollViewRankings.
        /// </summary>
        public UGUI_Label m_label_column_position;
        public UGUI_Label m_label_column_player;
        public UGUI_Label m_label_column_weapon;
        public UGUI_Label m_label_column_points;

        public UGUI_ScrollViewRankings m_scrollview_ranking;

        /// <summary>
        /// No icon data is assigned to it in this class. It is created at a fixed 444 by 122 size.
        /// </summary>
        public UGUI_DelayedIcon m_icon_location;
        /// <summary>
        /// This is the only field here whose children are positioned by the box rather than by this
        /// window's rules.
        /// </summary>
        public UGUI_VBox vbox_location_name;
        /// <summary>
        /// The three tabs share one type and are told apart only by m_name and their right-anchored
        /// offsets.
        /// </summary>
        public UGUI_ViewMainRankingTab m_tab_album;
		public UGUI_ViewMainRankingTab m_tab_animal;
		public UGUI_ViewMainRankingTab m_tab_area;
        public UGUI_Label m_label_location_name;
        public UGUI_Icon m_icon_location_separator;
        public UGUI_Label m_label_location_description;
        #endregion

        #region Construction
        //-------------------------------------------------------------
        /// Constructor
        //-------------------------------------------------------------
        public UGUI_WindowLocationRanking()
        {
            // The width of 930 here is the source of the 912-wide background strips in decorateMe:
            // 930 minus 9 on each side gives 912.
            this.x = 11;
            this.y = 9;
            this.width = 930;
            this.height = 565;

            // A padding of 9 on every side matches the 9-unit corner insets of the nine-slice
            // frame in decorateMe. Width, padding and those inset and strip numbers are tied, so
            // change them together.
            this.padding_left = 9;
            this.padding_right = 9;
            this.padding_top = 9;
            this.padding_bottom = 9;
        }

        /// <summary>
        /// The order inside this method is fixed. The base runs first, then decorateMe adds the
        /// background display elements, and only then are the children created in code order.
        /// </summary>
        public override void createChildren()
        {
            // Background
            base.createChildren();
            // The background elements are added before any child, in decorateMe's order of frame,
            // pattern and separator.
            decorateMe();

            // Title
            m_label_title = new UGUI_Label();
            addChild(m_label_title);
            m_label_title.m_name = "m_label_title";
            m_label_title.width_mode = UGUI_Component.ESizeMode.eWrap;
            m_label_title.height_mode = UGUI_Component.ESizeMode.eWrap;
            
            // Text comes from Common.GetText by key, as it does for the four column headers. The
            // visible wording therefore lives in the text table, not in this file.
            m_label_title.text = Common.GetText("window.location.ranking.title");
            m_label_title.text_horizontal_alignment = UGUI_Component.EPositioning.eCenter;
            m_label_title.rich_text = false;
            // The title, headers and location name use "bebasneue"; only the description uses
            // "arial".
            m_label_title.font_name = "bebasneue";
            m_label_title.font_size = 36;
            m_label_title.font_style = FontStyle.Normal;
            m_label_title.content_color = new Color32( 255, 255, 255, 255 );
            m_label_title.show_text_shadow = false;
            m_label_title.shadow_color = new Color32( 0, 0, 0, 255 );
            m_label_title.shadow_offset = new Vector2(0.0f, -1.0f);
            m_label_title.show_text_outline = false;    
            // The title is the only header-row element anchored to the left edge, at h_param 10
            // and v_param 0. The tabs share the same top row from the right edge.
            addRule(m_label_title, new RuleDescription() { h_rule = UGUI_Component.EPositioning.eLeft,
                                                           v_rule = UGUI_Component.EPositioning.eTop,
                                                           h_param = 10,
                                                           v_param = 0});

            #region Personal Ranking
            m_dropdown_friend = new UGUI_RankingFilterDropdown();
            this.addChild(m_dropdown_friend);
            m_dropdown_friend.m_name = "m_dropdown_friend";
            
            // All three dropdowns get zet_order 100, and no other child here sets zet_order. Raise
            // or lower the three together so they keep the same stacking relative to the rest of
            // the window.
            m_dropdown_friend.zet_order = 100;
            // With eLeft rules at the same v_param 55, the h_param values are 600 here, 100 for
            // rank and 350 for time. The row therefore reads rank, time, friend from left to
            // right, which is not the creation order, and each dropdown starts 250 after the
            // previous one.
            this.addRule(m_dropdown_friend, new RuleDescription() { h_rule = UGUI_Component.EPositioning.eLeft,
                                                                    v_rule = UGUI_Component.EPositioning.eTop,
                                                                    h_param = 600,
                                                                    v_param = 55 
            });

            m_dropdown_rank = new UGUI_RankingFilterDropdown();
            this.addChild(m_dropdown_rank);
            m_dropdown_rank.m_name = "m_dropdown_rank";
            
            m_dropdown_rank.zet_order = 100;
            // This is the leftmost of the three dropdowns at h_param 100, even though it is
            // created second.
            this.addRule(m_dropdown_rank, new RuleDescription() { h_rule = UGUI_Component.EPositioning.eLeft,
                                                                  v_rule = UGUI_Component.EPositioning.eTop,
                                                                  h_param = 100,
                                                                  v_param = 55 
            });

            m_dropdown_time = new UGUI_RankingFilterDropdown();
            this.addChild(m_dropdown_time);
            m_dropdown_time.m_name = "m_dropdown_time";
           
            m_dropdown_time.zet_order = 100;
            // This one sits in the middle at h_param 350, between rank at 100 and friend at 600.
            this.addRule(m_dropdown_time, new RuleDescription() { h_rule = UGUI_Component.EPositioning.eLeft,
                                                                   v_rule = UGUI_Component.EPositioning.eTop,
                                                                   h_param = 350,
                                                                   v_param = 55 
            });

            // Personal Ranking - Colummn Headers
            m_label_column_position = new UGUI_Label();
            addChild(m_label_column_position);
            m_label_column_position.m_name = "m_label_column_position";
            m_label_column_position.width_mode = UGUI_Component.ESizeMode.eWrap;
            m_label_column_position.height_mode = UGUI_Component.ESizeMode.eWrap;
            
            m_label_column_position.text = Common.GetText("ranking.col.position");
            m_label_column_position.text_horizontal_alignment = UGUI_Component.EPositioning.eCenter;
            m_label_column_position.rich_text = false;
            m_label_column_position.font_name = "bebasneue";
            m_label_column_position.font_size = 22;
            m_label_column_position.font_style = FontStyle.Normal;
            m_label_column_position.content_color = new Color32( 255, 255, 255, 255 );
            m_label_column_position.show_text_shadow = false;
            m_label_column_position.shadow_color = new Color32( 0, 0, 0, 255 );
            m_label_column_position.shadow_offset = new Vector2(0.0f, 0.0f);
            m_label_column_position.show_text_outline = false;    
            // All four headers share v_param 218 so they form one row. Their eCenter offsets of
            // -411, -290, -20 and 234 put them in the order position, player, weapon, points from
            // left to right.
            addRule(m_label_column_position, new RuleDescription() { h_rule = UGUI_Component.EPositioning.eCenter,
                                                                     v_rule = UGUI_Component.EPositioning.eTop,
                                                                     h_param = -411,
                                                                     v_param = 218});

            m_label_column_player = new UGUI_Label();
            addChild(m_label_column_player);
            m_label_column_player.m_name = "m_label_column_player";
            m_label_column_player.width_mode = UGUI_Component.ESizeMode.eWrap;
            m_label_column_player.height_mode = UGUI_Component.ESizeMode.eWrap;
            
            m_label_column_player.text = Common.GetText("ranking.col.player");
            m_label_column_player.text_horizontal_alignment = UGUI_Component.EPositioning.eCenter;
            m_label_column_player.rich_text = false;
            m_label_column_player.font_name = "bebasneue";
            m_label_column_player.font_size = 22;
            m_label_column_player.font_style = FontStyle.Normal;
            m_label_column_player.content_color = new Color32( 255, 255, 255, 255 );
            m_label_column_player.show_text_shadow = false;
            m_label_column_player.shadow_color = new Color32( 0, 0, 0, 255 );
            m_label_column_player.shadow_offset = new Vector2(0.0f, 0.0f);
            m_label_column_player.show_text_outline = false;    
            // At -290 this header sits 121 to the right of the position header at -411.
            addRule(m_label_column_player, new RuleDescription() { h_rule = UGUI_Component.EPositioning.eCenter,
                                                                    v_rule = UGUI_Component.EPositioning.eTop,
                                                                    h_param = -290,
                                                                    v_param = 218});


            m_label_column_weapon = new UGUI_Label();
            addChild(m_label_column_weapon);
            m_label_column_weapon.m_name = "m_label_column_weapon";
            m_label_column_weapon.width_mode = UGUI_Component.ESizeMode.eWrap;
            m_label_column_weapon.height_mode = UGUI_Component.ESizeMode.eWrap;
            
            m_label_column_weapon.text = Common.GetText("ranking.col.weapon");
            m_label_column_weapon.text_horizontal_alignment = UGUI_Component.EPositioning.eCenter;
            m_label_column_weapon.rich_text = false;
            m_label_column_weapon.font_name = "bebasneue";
            m_label_column_weapon.font_size = 22;
            m_label_column_weapon.font_style = FontStyle.Normal;
            m_label_column_weapon.content_color = new Color32( 255, 255, 255, 255 );
            m_label_column_weapon.show_text_shadow = false;
            m_label_column_weapon.shadow_color = new Color32( 0, 0, 0, 255 );
            m_label_column_weapon.shadow_offset = new Vector2(0.0f, 0.0f);
            m_label_column_weapon.show_text_outline = false;    
            // At -20 this header sits 270 to the right of the player header, the widest gap
            // between headers.
            addRule(m_label_column_weapon, new RuleDescription() { h_rule = UGUI_Component.EPositioning.eCenter,
                                                                   v_rule = UGUI_Component.EPositioning.eTop,
                                                                   h_param = -20,
                                                                   v_param = 218});

            m_label_column_points = new UGUI_Label();
            addChild(m_label_column_points);
            m_label_column_points.m_name = "m_label_column_points";
            // Only this label and the location name label are given explicit x and y of 100. This
            // one is still placed by the addRule call below it.
            m_label_column_points.x = 100;
            m_label_column_points.y = 100;
            m_label_column_points.width_mode = UGUI_Component.ESizeMode.eWrap;
            m_label_column_points.height_mode = UGUI_Component.ESizeMode.eWrap;
            
            m_label_column_points.text = Common.GetText("ranking.col.points");
            m_label_column_points.text_horizontal_alignment = UGUI_Component.EPositioning.eCenter;
            m_label_column_points.rich_text = false;
            m_label_column_points.font_name = "bebasneue";
            m_label_column_points.font_size = 22;
            m_label_column_points.font_style = FontStyle.Normal;
            m_label_column_points.content_color = new Color32( 255, 255, 255, 255 );
            m_label_column_points.show_text_shadow = false;
            m_label_column_points.shadow_color = new Color32( 0, 0, 0, 255 );
            m_label_column_points.shadow_offset = new Vector2(0.0f, 0.0f);
            m_label_column_points.show_text_outline = false;    
            // The points header is the only one with a positive offset, 234, which places it right
            // of centre.
            addRule(m_label_column_points, new RuleDescription() { h_rule = UGUI_Component.EPositioning.eCenter,
                                                                    v_rule = UGUI_Component.EPositioning.eTop,
                                                                    h_param = 234,
                                                                    v_param = 218});

            // Personal Ranking - List
            m_scrollview_ranking = new UGUI_ScrollViewRankings();
            addChild(m_scrollview_ranking);
            m_scrollview_ranking.m_name = "m_scrollview_ranking";
            // The list takes the full width but a fixed height of 297. With eLeft/eBottom rules
            // and zero offsets it hangs from the bottom edge, so its top stays 297 above the
            // bottom even if the window height changes.
            m_scrollview_ranking.percent_width = 100;
            m_scrollview_ranking.height = 297;
            addRule(m_scrollview_ranking, new RuleDescription() { h_rule = UGUI_Component.EPositioning.eLeft,
                                                                   v_rule = UGUI_Component.EPositioning.eBottom,
                                                                   h_param = 0,
                                                                   v_param = 0});

            #region Inner Location Description
            m_icon_location = new UGUI_DelayedIcon();
            addChild(m_icon_location);
            m_icon_location.m_name = "m_icon_location";
            m_icon_location.width = 444;
            m_icon_location.height = 122;
            // Anchored top-left at v_param 95, so it sits below the dropdown row at 55 and above
            // the column headers at 218.
            addRule(m_icon_location, new RuleDescription() { h_rule = UGUI_Component.EPositioning.eLeft,
                                                             v_rule = UGUI_Component.EPositioning.eTop,
                                                             h_param = 0,
                                                             v_param = 95});



            //VBox location data
            vbox_location_name = new UGUI_VBox();
            addChild(vbox_location_name);
            vbox_location_name.m_name = "vbox_location_name";
            vbox_location_name.width = 425;
            vbox_location_name.height_mode = UGUI_Component.ESizeMode.eWrap;
            
            // The box stacks its three children with a gap of 3 and aligns them with auto_layout
            // eLeft. Its height wraps its content, while its width is fixed at 425.
            vbox_location_name.gaps = 3;
            vbox_location_name.auto_layout = UGUI_Component.EPositioning.eLeft;
            // The picture is 444 wide at h_param 0 and this box is at h_param 465, leaving 21
            // between them. 465 plus the box width of 425 is 890, which is inside the 912 content
            // width.
            addRule(vbox_location_name, new RuleDescription() { h_rule = UGUI_Component.EPositioning.eLeft,
                                                                v_rule = UGUI_Component.EPositioning.eTop,
                                                                h_param = 465,
                                                                v_param = 102});

            
            //Vbox location data - Location name
            m_label_location_name = new UGUI_Label();
            // This label is added to the box, not to the window, so it gets no addRule. Each box
            // child is followed by addWeight, with weights 1, 2 and 3 in the same order as the
            // children.
            vbox_location_name.addChild( m_label_location_name );
            m_label_location_name.m_name = "m_label_location_name";
            m_label_location_name.x = 100;
            m_label_location_name.y = 100;
            m_label_location_name.width_mode = UGUI_Component.ESizeMode.eWrap;
            m_label_location_name.height_mode = UGUI_Component.ESizeMode.eWrap;
            
            m_label_location_name.text = "WILK BIAŁY";
            m_label_location_name.text_horizontal_alignment = UGUI_Component.EPositioning.eCenter;
            m_label_location_name.rich_text = false;
            m_label_location_name.clip_text = false;
            m_label_location_name.max_lines = 0;
            m_label_location_name.font_name = "bebasneue";
            m_label_location_name.font_size = 26;
            m_label_location_name.font_style = FontStyle.Normal;
            // Color32(255, 167, 0, 255) is an orange, the only non-white text colour in the
            // window.
            m_label_location_name.content_color = new Color32( 255, 167, 0, 255 );
            m_label_location_name.show_text_shadow = false;
            m_label_location_name.shadow_color = new Color32( 0, 0, 0, 255 );
            m_label_location_name.shadow_offset = new Vector2(0.0f, 0.0f);
            m_label_location_name.show_text_outline = false;    
            // Weight 1 goes to the first box child. Keep the weights in step if the children are
            // reordered.
            vbox_location_name.addWeight( m_label_location_name, 1);
            
            //VBox location data - Separator
            m_icon_location_separator = new UGUI_Icon();
            vbox_location_name.addChild( m_icon_location_separator );
            m_icon_location_separator.m_name = "m_icon_location_separator";
            m_icon_location_separator.percent_width = 100;
            m_icon_location_separator.height = 2;
            // The separator builds its IconData from getTexture, with IconData.RECT_STANDARD and
            // the path as m_name. decorateMe uses m_textures_manager.get instead, which returns
            // the icon data directly.
            m_icon_location_separator.icon_data = new IconData { m_texture = UGUI_Manager.layout_manager.m_textures_manager.getTexture("GUI_Elements/common_new/separator"), m_uv = IconData.RECT_STANDARD, m_name = "GUI_Elements/common_new/separator" };
            // The eStretch mode fills the full-width, 2-high area set above with the separator
            // texture.
            m_icon_location_separator.mode = UGUI_Icon.EMode.eStretch;
            
            vbox_location_name.addWeight( m_icon_location_separator, 2);

            //VBox location data - Description

            m_label_location_description = new UGUI_Label();
            vbox_location_name.addChild( m_label_location_description );
            m_label_location_description.m_name = "m_label_location_description";
            // The width is fixed at 425 to equal the box width, and the height follows the
            // content. Longer descriptions therefore make the box taller rather than wider.
            m_label_location_description.width = 425;
            m_label_location_description.height_mode = UGUI_Component.ESizeMode.eWrap;
            
            m_label_location_description.text = "Jakiś opis zwierzęcia.";
            m_label_location_description.text_horizontal_alignment = UGUI_Component.EPositioning.eLeft;
            // This is the only label in the window with rich_text enabled, so markup in the
            // description text is interpreted while every other label shows text literally.
            m_label_location_description.rich_text = true;
            m_label_location_description.clip_text = false;
            m_label_location_description.max_lines = 0;
            m_label_location_description.font_name = "arial";
            m_label_location_description.font_size = 14;
            m_label_location_description.font_style = FontStyle.Normal;
            m_label_location_description.content_color = new Color32( 255, 255, 255, 255 );
            m_label_location_description.show_text_shadow = false;
            m_label_location_description.shadow_color = new Color32( 0, 0, 0, 255 );
            m_label_location_description.shadow_offset = new Vector2(0.0f, 0.0f);
            m_label_location_description.show_text_outline = false;    
            // Weight 3 goes to the last box child, after the name at 1 and the separator at 2.
            vbox_location_name.addWeight( m_label_location_description, 3);
            #endregion





            #endregion
            #region TABS

			m_tab_album = new UGUI_ViewMainRankingTab();
			addChild(m_tab_album);
			m_tab_album.m_name = "m_tab_album";
			// The eRight anchors at h_param -320, -160 and 0 space the tabs 160 apart. Area sits
			// at the right edge, animal to its left, and album leftmost, all at v_param 0 in the
			// top row.
			addRule(m_tab_album, new RuleDescription() { h_rule = UGUI_Component.EPositioning.eRight,
			                                             v_rule = UGUI_Component.EPositioning.eTop,
			                                             h_param = -320,
			                                             v_param = 0});

			m_tab_animal = new UGUI_ViewMainRankingTab();
			addChild(m_tab_animal);
			m_tab_animal.m_name = "m_tab_animal";
			// The middle tab, 160 left of the area tab.
			addRule(m_tab_animal, new RuleDescription() { h_rule = UGUI_Component.EPositioning.eRight,
			                                              v_rule = UGUI_Component.EPositioning.eTop,
			                                              h_param = -160,
			                                              v_param = 0});

			m_tab_area = new UGUI_ViewMainRankingTab();
			addChild(m_tab_area);
			m_tab_area.m_name = "m_tab_area";
			// The area tab has zero offsets, so it sits flush with the top-right corner.
			addRule(m_tab_area, new RuleDescription() { h_rule = UGUI_Component.EPositioning.eRight,
			                                            v_rule = UGUI_Component.EPositioning.eTop,
			                                            h_param = 0,
			                                            v_param = 0});


            #endregion
        }
        #endregion

        /// <summary>
        /// Adds three background display elements, not children, each through addDisplayElement
        /// with false. It is called once, from createChildren, before any child exists.
        /// </summary>
        void decorateMe()
        {
            // This is a nine-slice frame over a 256 by 256 source rectangle. The const insets of 9
            // on each side match the window padding, and percentage size modes with absolute rules
            // let the frame follow the window size.
            UGUI_DisplayElement3x3Bitmap window_bg = new UGUI_DisplayElement3x3Bitmap();
            window_bg.m_state = String.Empty;
            window_bg.icon_data = UGUI_Manager.layout_manager.m_textures_manager.get( "GUI_Elements/common_new/window_bg" );
            window_bg.m_rectangle = new Rect(0.0f, 0.0f, 256.0f, 256.0f);
            window_bg.m_rule_h = EPositioning.eAbsolute;
            window_bg.m_rule_v = EPositioning.eAbsolute;
            window_bg.const_left = 9.0f;
            window_bg.const_right = 9.0f;
            window_bg.const_top = 9.0f;
            window_bg.const_bottom = 9.0f;
            window_bg.m_width_mode = ESizeMode.ePercentage;
            window_bg.m_height_mode = ESizeMode.ePercentage;
            window_bg.horizontal_tiling = false;
            window_bg.vertical_tiling = false;
            addDisplayElement(window_bg, false);

            // The pattern strip starts at y 59, is 912 wide and 48 high, is centred horizontally
            // at the top, and tiles in both directions at an explicit size.
            UGUI_DisplayElementResizableBitmap pattern = new UGUI_DisplayElementResizableBitmap();
            pattern.m_state = String.Empty;
            pattern.icon_data = UGUI_Manager.layout_manager.m_textures_manager.get( "GUI_Elements/common_new/pattern" );
            pattern.m_rectangle = new Rect( 0.0f, 59.0f, 912.0f, 48.0f );
            pattern.m_rule_h = EPositioning.eCenter;
            pattern.m_rule_v = EPositioning.eTop;
            pattern.m_width_mode = ESizeMode.eExplicit;
            pattern.m_height_mode = ESizeMode.eExplicit;
            pattern.horizontal_tiling = true;
            pattern.vertical_tiling = true;
            addDisplayElement(pattern, false);

            // The thin separator_alpha strip is 912 by 2 at y 58, centred at the top just above
            // the pattern strip. It does not tile and uses eWrap size modes, unlike the pattern.
            UGUI_DisplayElementResizableBitmap separator = new UGUI_DisplayElementResizableBitmap();
            separator.m_state = String.Empty;
            separator.icon_data = UGUI_Manager.layout_manager.m_textures_manager.get( "GUI_Elements/common_new/separator_alpha" );
            separator.m_rectangle = new Rect( 0.0f, 58.0f, 912.0f, 2.0f );
            separator.m_rule_h = EPositioning.eCenter;
            separator.m_rule_v = EPositioning.eTop;
            separator.m_width_mode = ESizeMode.eWrap;
            separator.m_height_mode = ESizeMode.eWrap;
            separator.horizontal_tiling = false;
            separator.vertical_tiling = false;
            addDisplayElement(separator, false);
        }
    }
}
