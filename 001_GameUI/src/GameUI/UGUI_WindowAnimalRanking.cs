/*
 * Builds a fixed-layout ranking window that shows one animal's details beside a filterable list of
 * player rankings. The constructor fixes the window's position, size and padding. createChildren
 * first calls the base, then paints the background through decorateMe, then creates every child,
 * names it and pins it with addRule. It also sets each label's font, colour and text. The public
 * fields keep references to those children so other code can fill them, and they stay null until
 * createChildren has run. Most label text comes from Model.Common.GetText keys, while the animal
 * name and description start as literal strings.
 */
using UnityEngine;
using UGUI;

namespace GameUI
{
    /// <summary>
    /// Relative-layout window whose children are positioned by RuleDescription entries given to
    /// addRule rather than by their own x and y alone.
    /// </summary>
    public class UGUI_WindowAnimalRanking : UGUI_RelativeLayout
    {
        /// <summary>
        /// Sets the window's frame only, and creates no children, so every child field is still
        /// null when the constructor returns.
        /// </summary>
        public UGUI_WindowAnimalRanking()
        {
            this.x = 10f;
            this.y = 10f;
            // 930 wide with 9 padding on each side leaves 930 - 9 - 9 = 912, the same width
            // decorateMe uses for the pattern band and separator.
            this.width = 930f;
            this.height = 565f;
            // The 9 padding on all four sides matches the const_left/right/top/bottom of 9 that
            // decorateMe gives the 3x3 background.
            this.padding_left = 9f;
            this.padding_right = 9f;
            this.padding_top = 9f;
            this.padding_bottom = 9f;
        }

        /// <summary>
        /// Order matters: base.createChildren runs first, then decorateMe adds the background
        /// elements, then children are created in a fixed sequence, and each child is added with
        /// addChild before its name, style and rule are set.
        /// </summary>
        public override void createChildren()
        {
            base.createChildren();
            decorateMe();
            this.m_label_title = new UGUI_Label();
            base.addChild(this.m_label_title);
            this.m_label_title.m_name = "m_label_title";
            this.m_label_title.width_mode = UGUI_Component.ESizeMode.eWrap;
            this.m_label_title.height_mode = UGUI_Component.ESizeMode.eWrap;
            // Text is looked up by key through Model.Common.GetText with a null second argument,
            // as for every column header below.
            this.m_label_title.text = Model.Common.GetText("window.animal.ranking.title", null);
            this.m_label_title.text_horizontal_alignment = UGUI_Component.EPositioning.eCenter;
            this.m_label_title.rich_text = false;
            this.m_label_title.font_name = "bebasneue";
            this.m_label_title.font_size = 36;
            this.m_label_title.font_style = FontStyle.Normal;
            // White, fully opaque text. The shadow colour and offset set after it are kept even
            // though show_text_shadow is false.
            this.m_label_title.content_color = new Color32(byte.MaxValue, byte.MaxValue, byte.MaxValue, byte.MaxValue);
            this.m_label_title.show_text_shadow = false;
            this.m_label_title.shadow_color = new Color32(0, 0, 0, byte.MaxValue);
            this.m_label_title.shadow_offset = new Vector2(0f, -1f);
            this.m_label_title.show_text_outline = false;
            // Pinned to the top-left corner with a horizontal offset of 10 and no vertical offset.
            addRule(this.m_label_title, new RuleDescription
            {
                h_rule = UGUI_Component.EPositioning.eLeft,
                v_rule = UGUI_Component.EPositioning.eTop,
                h_param = 10f,
                v_param = 0f
            });
            // The three filter dropdowns are all UGUI_RankingFilterDropdown and share v_param 55.
            // Their h_param values are 600 for friend, 100 for rank and 350 for time, so left to
            // right they run rank, time, friend, 250 apart.
            this.m_dropdown_friend = new UGUI_RankingFilterDropdown();
            base.addChild(this.m_dropdown_friend);
            this.m_dropdown_friend.m_name = "m_dropdown_friend";
            // Each of the three dropdowns gets zet_order 100, a value no other child in this
            // window sets.
            this.m_dropdown_friend.zet_order = 100;
            addRule(this.m_dropdown_friend, new RuleDescription
            {
                h_rule = UGUI_Component.EPositioning.eLeft,
                v_rule = UGUI_Component.EPositioning.eTop,
                h_param = 600f,
                v_param = 55f
            });
            this.m_dropdown_rank = new UGUI_RankingFilterDropdown();
            base.addChild(this.m_dropdown_rank);
            this.m_dropdown_rank.m_name = "m_dropdown_rank";
            this.m_dropdown_rank.zet_order = 100;
            addRule(this.m_dropdown_rank, new RuleDescription
            {
                h_rule = UGUI_Component.EPositioning.eLeft,
                v_rule = UGUI_Component.EPositioning.eTop,
                h_param = 100f,
                v_param = 55f
            });
            this.m_dropdown_time = new UGUI_RankingFilterDropdown();
            base.addChild(this.m_dropdown_time);
            this.m_dropdown_time.m_name = "m_dropdown_time";
            this.m_dropdown_time.zet_order = 100;
            addRule(this.m_dropdown_time, new RuleDescription
            {
                h_rule = UGUI_Component.EPositioning.eLeft,
                v_rule = UGUI_Component.EPositioning.eTop,
                h_param = 350f,
                v_param = 55f
            });
            // The four column headers share font bebasneue size 22, white, top rule with v_param
            // 218, and eCenter horizontal rule. Their h_param values, -411, -290, -20 and 184,
            // order them left to right as position, player, weapon, points.
            this.m_label_column_position = new UGUI_Label();
            base.addChild(this.m_label_column_position);
            this.m_label_column_position.m_name = "m_label_column_position";
            this.m_label_column_position.width_mode = UGUI_Component.ESizeMode.eWrap;
            this.m_label_column_position.height_mode = UGUI_Component.ESizeMode.eWrap;
            this.m_label_column_position.text = Model.Common.GetText("ranking.col.position", null);
            this.m_label_column_position.text_horizontal_alignment = UGUI_Component.EPositioning.eCenter;
            this.m_label_column_position.rich_text = false;
            this.m_label_column_position.font_name = "bebasneue";
            this.m_label_column_position.font_size = 22;
            this.m_label_column_position.font_style = FontStyle.Normal;
            this.m_label_column_position.content_color = new Color32(byte.MaxValue, byte.MaxValue, byte.MaxValue, byte.MaxValue);
            this.m_label_column_position.show_text_shadow = false;
            this.m_label_column_position.shadow_color = new Color32(0, 0, 0, byte.MaxValue);
            this.m_label_column_position.shadow_offset = new Vector2(0f, 0f);
            this.m_label_column_position.show_text_outline = false;
            addRule(this.m_label_column_position, new RuleDescription
            {
                h_rule = UGUI_Component.EPositioning.eCenter,
                v_rule = UGUI_Component.EPositioning.eTop,
                h_param = -411f,
                v_param = 218f
            });
            this.m_label_column_player = new UGUI_Label();
            base.addChild(this.m_label_column_player);
            this.m_label_column_player.m_name = "m_label_column_player";
            this.m_label_column_player.width_mode = UGUI_Component.ESizeMode.eWrap;
            this.m_label_column_player.height_mode = UGUI_Component.ESizeMode.eWrap;
            this.m_label_column_player.text = Model.Common.GetText("ranking.col.player", null);
            this.m_label_column_player.text_horizontal_alignment = UGUI_Component.EPositioning.eCenter;
            this.m_label_column_player.rich_text = false;
            this.m_label_column_player.font_name = "bebasneue";
            this.m_label_column_player.font_size = 22;
            this.m_label_column_player.font_style = FontStyle.Normal;
            this.m_label_column_player.content_color = new Color32(byte.MaxValue, byte.MaxValue, byte.MaxValue, byte.MaxValue);
            this.m_label_column_player.show_text_shadow = false;
            this.m_label_column_player.shadow_color = new Color32(0, 0, 0, byte.MaxValue);
            this.m_label_column_player.shadow_offset = new Vector2(0f, 0f);
            this.m_label_column_player.show_text_outline = false;
            addRule(this.m_label_column_player, new RuleDescription
            {
                h_rule = UGUI_Component.EPositioning.eCenter,
                v_rule = UGUI_Component.EPositioning.eTop,
                h_param = -290f,
                v_param = 218f
            });
            this.m_label_column_weapon = new UGUI_Label();
            base.addChild(this.m_label_column_weapon);
            this.m_label_column_weapon.m_name = "m_label_column_weapon";
            this.m_label_column_weapon.width_mode = UGUI_Component.ESizeMode.eWrap;
            this.m_label_column_weapon.height_mode = UGUI_Component.ESizeMode.eWrap;
            this.m_label_column_weapon.text = Model.Common.GetText("ranking.col.weapon", null);
            this.m_label_column_weapon.text_horizontal_alignment = UGUI_Component.EPositioning.eCenter;
            this.m_label_column_weapon.rich_text = false;
            this.m_label_column_weapon.font_name = "bebasneue";
            this.m_label_column_weapon.font_size = 22;
            this.m_label_column_weapon.font_style = FontStyle.Normal;
            this.m_label_column_weapon.content_color = new Color32(byte.MaxValue, byte.MaxValue, byte.MaxValue, byte.MaxValue);
            this.m_label_column_weapon.show_text_shadow = false;
            this.m_label_column_weapon.shadow_color = new Color32(0, 0, 0, byte.MaxValue);
            this.m_label_column_weapon.shadow_offset = new Vector2(0f, 0f);
            this.m_label_column_weapon.show_text_outline = false;
            addRule(this.m_label_column_weapon, new RuleDescription
            {
                h_rule = UGUI_Component.EPositioning.eCenter,
                v_rule = UGUI_Component.EPositioning.eTop,
                h_param = -20f,
                v_param = 218f
            });
            this.m_label_column_points = new UGUI_Label();
            base.addChild(this.m_label_column_points);
            this.m_label_column_points.m_name = "m_label_column_points";
            // This header is the only one given explicit x and y of 100 as well as a center/top
            // rule.
            this.m_label_column_points.x = 100f;
            this.m_label_column_points.y = 100f;
            this.m_label_column_points.width_mode = UGUI_Component.ESizeMode.eWrap;
            this.m_label_column_points.height_mode = UGUI_Component.ESizeMode.eWrap;
            this.m_label_column_points.text = Model.Common.GetText("ranking.col.points", null);
            this.m_label_column_points.text_horizontal_alignment = UGUI_Component.EPositioning.eCenter;
            this.m_label_column_points.rich_text = false;
            this.m_label_column_points.font_name = "bebasneue";
            this.m_label_column_points.font_size = 22;
            this.m_label_column_points.font_style = FontStyle.Normal;
            this.m_label_column_points.content_color = new Color32(byte.MaxValue, byte.MaxValue, byte.MaxValue, byte.MaxValue);
            this.m_label_column_points.show_text_shadow = false;
            this.m_label_column_points.shadow_color = new Color32(0, 0, 0, byte.MaxValue);
            this.m_label_column_points.shadow_offset = new Vector2(0f, 0f);
            this.m_label_column_points.show_text_outline = false;
            addRule(this.m_label_column_points, new RuleDescription
            {
                h_rule = UGUI_Component.EPositioning.eCenter,
                v_rule = UGUI_Component.EPositioning.eTop,
                h_param = 184f,
                v_param = 218f
            });
            // The ranking list takes the full width (percent_width 100) and a fixed height of 297,
            // anchored to the bottom-left. With a 565 window and 9 padding top and bottom, 565 -
            // 18 - 297 leaves 250 above it, below the headers placed at 218.
            this.m_scrollview_ranking = new UGUI_ScrollViewRankings();
            base.addChild(this.m_scrollview_ranking);
            this.m_scrollview_ranking.m_name = "m_scrollview_ranking";
            this.m_scrollview_ranking.percent_width = 100f;
            this.m_scrollview_ranking.height = 297f;
            addRule(this.m_scrollview_ranking, new RuleDescription
            {
                h_rule = UGUI_Component.EPositioning.eLeft,
                v_rule = UGUI_Component.EPositioning.eBottom,
                h_param = 0f,
                v_param = 0f
            });
            // The animal picture block is 150 by 120 at the left edge, 100 from the top. The name
            // row and description below start at h_param 150, the icon's right edge.
            this.m_icon_animal = new UGUI_DelayedIcon();
            base.addChild(this.m_icon_animal);
            this.m_icon_animal.m_name = "m_icon_animal";
            this.m_icon_animal.width = 150f;
            this.m_icon_animal.height = 120f;
            addRule(this.m_icon_animal, new RuleDescription
            {
                h_rule = UGUI_Component.EPositioning.eLeft,
                v_rule = UGUI_Component.EPositioning.eTop,
                h_param = 0f,
                v_param = 100f
            });
            // Horizontal box holding the animal name label followed by the crown icon, spaced 5
            // apart and centred by auto_layout. Both box dimensions wrap to their content.
            this.hbox_animal_name = new UGUI_HBox();
            base.addChild(this.hbox_animal_name);
            this.hbox_animal_name.m_name = "hbox_animal_name";
            this.hbox_animal_name.width_mode = UGUI_Component.ESizeMode.eWrap;
            this.hbox_animal_name.height_mode = UGUI_Component.ESizeMode.eWrap;
            this.hbox_animal_name.gaps = 5f;
            this.hbox_animal_name.auto_layout = UGUI_Component.EPositioning.eCenter;
            addRule(this.hbox_animal_name, new RuleDescription
            {
                h_rule = UGUI_Component.EPositioning.eLeft,
                v_rule = UGUI_Component.EPositioning.eTop,
                h_param = 150f,
                v_param = 102f
            });
            // The name label is added to the hbox, not to the window, so it has no addRule of its
            // own and its position comes from the hbox.
            this.m_label_animal_name = new UGUI_Label();
            this.hbox_animal_name.addChild(this.m_label_animal_name);
            this.m_label_animal_name.m_name = "m_label_animal_name";
            this.m_label_animal_name.x = 100f;
            this.m_label_animal_name.y = 100f;
            this.m_label_animal_name.width_mode = UGUI_Component.ESizeMode.eWrap;
            this.m_label_animal_name.height_mode = UGUI_Component.ESizeMode.eWrap;
            // Literal text set in code rather than a GetText key. Unlike the headers, it is drawn
            // in an orange tone (255, 167, 0).
            this.m_label_animal_name.text = "WILK BIAŁY";
            this.m_label_animal_name.text_horizontal_alignment = UGUI_Component.EPositioning.eCenter;
            this.m_label_animal_name.rich_text = false;
            this.m_label_animal_name.clip_text = false;
            // max_lines 0 and clip_text false are set for the name and description labels only,
            // not for the headers.
            this.m_label_animal_name.max_lines = 0;
            this.m_label_animal_name.font_name = "bebasneue";
            this.m_label_animal_name.font_size = 26;
            this.m_label_animal_name.font_style = FontStyle.Normal;
            this.m_label_animal_name.content_color = new Color32(byte.MaxValue, 167, 0, byte.MaxValue);
            this.m_label_animal_name.show_text_shadow = false;
            this.m_label_animal_name.shadow_color = new Color32(0, 0, 0, byte.MaxValue);
            this.m_label_animal_name.shadow_offset = new Vector2(0f, 0f);
            this.m_label_animal_name.show_text_outline = false;
            this.m_icon_animal_crown = new UGUI_Icon();
            this.hbox_animal_name.addChild(this.m_icon_animal_crown);
            this.m_icon_animal_crown.m_name = "m_icon_animal_crown";
            this.m_icon_animal_crown.width_mode = UGUI_Component.ESizeMode.eWrap;
            this.m_icon_animal_crown.height_mode = UGUI_Component.ESizeMode.eWrap;
            // The crown texture is fetched by path with getTexture, and the same path string is
            // stored as the icon's m_name. eOriginal mode is used with wrapping size.
            this.m_icon_animal_crown.icon_data = new SimpleGraphics.IconData
            {
                m_texture = UGUI_Manager.layout_manager.m_textures_manager.getTexture("GUI_Elements/common_new/crown"),
                m_uv = SimpleGraphics.IconData.RECT_STANDARD,
                m_name = "GUI_Elements/common_new/crown"
            };
            this.m_icon_animal_crown.mode = UGUI_Icon.EMode.eOriginal;
            // The crown is registered with weight 10 in the hbox after being added as its child.
            // The name label gets no weight.
            this.hbox_animal_name.addWeight(this.m_icon_animal_crown, 10);
            // A 304 by 2 separator under the name row, at (148, 137). It is stretched (eStretch)
            // to that explicit size, unlike the wrap-sized crown.
            this.m_icon_animal_separator = new UGUI_Icon();
            base.addChild(this.m_icon_animal_separator);
            this.m_icon_animal_separator.m_name = "m_icon_animal_separator";
            this.m_icon_animal_separator.width = 304f;
            this.m_icon_animal_separator.height = 2f;
            this.m_icon_animal_separator.icon_data = new SimpleGraphics.IconData
            {
                m_texture = UGUI_Manager.layout_manager.m_textures_manager.getTexture("GUI_Elements/common_new/separator"),
                m_uv = SimpleGraphics.IconData.RECT_STANDARD,
                m_name = "GUI_Elements/common_new/separator"
            };
            this.m_icon_animal_separator.mode = UGUI_Icon.EMode.eStretch;
            addRule(this.m_icon_animal_separator, new RuleDescription
            {
                h_rule = UGUI_Component.EPositioning.eLeft,
                v_rule = UGUI_Component.EPositioning.eTop,
                h_param = 148f,
                v_param = 137f
            });
            // The description has a fixed width of 308 with wrapping height and left-aligned text.
            // It is the only label here with rich_text true and font arial size 14.
            this.m_label_animal_description = new UGUI_Label();
            base.addChild(this.m_label_animal_description);
            this.m_label_animal_description.m_name = "m_label_animal_description";
            this.m_label_animal_description.width = 308f;
            this.m_label_animal_description.height_mode = UGUI_Component.ESizeMode.eWrap;
            // Literal starting text, not taken from GetText.
            this.m_label_animal_description.text = "Jakiś opis zwierzęcia.";
            this.m_label_animal_description.text_horizontal_alignment = UGUI_Component.EPositioning.eLeft;
            this.m_label_animal_description.rich_text = true;
            this.m_label_animal_description.clip_text = false;
            this.m_label_animal_description.max_lines = 0;
            this.m_label_animal_description.font_name = "arial";
            this.m_label_animal_description.font_size = 14;
            this.m_label_animal_description.font_style = FontStyle.Normal;
            this.m_label_animal_description.content_color = new Color32(byte.MaxValue, byte.MaxValue, byte.MaxValue, byte.MaxValue);
            this.m_label_animal_description.show_text_shadow = false;
            this.m_label_animal_description.shadow_color = new Color32(0, 0, 0, byte.MaxValue);
            this.m_label_animal_description.shadow_offset = new Vector2(0f, 0f);
            this.m_label_animal_description.show_text_outline = false;
            addRule(this.m_label_animal_description, new RuleDescription
            {
                h_rule = UGUI_Component.EPositioning.eLeft,
                v_rule = UGUI_Component.EPositioning.eTop,
                h_param = 150f,
                v_param = 140f
            });
            // The location view is anchored to the top-right at v_param 94. Its size is left to
            // that view's own code.
            this.m_layout_location = new UGUI_ViewAnimalRankingLocation();
            base.addChild(this.m_layout_location);
            this.m_layout_location.m_name = "m_layout_location";
            addRule(this.m_layout_location, new RuleDescription
            {
                h_rule = UGUI_Component.EPositioning.eRight,
                v_rule = UGUI_Component.EPositioning.eTop,
                h_param = 0f,
                v_param = 94f
            });
            // The three ranking tabs are anchored top-right with h_param 0 (area), -160 (animal)
            // and -320 (album). This places them right to left in 160 steps along the window's top
            // edge.
            this.m_tab_album = new UGUI_ViewMainRankingTab();
            base.addChild(this.m_tab_album);
            this.m_tab_album.m_name = "m_tab_album";
            addRule(this.m_tab_album, new RuleDescription
            {
                h_rule = UGUI_Component.EPositioning.eRight,
                v_rule = UGUI_Component.EPositioning.eTop,
                h_param = -320f,
                v_param = 0f
            });
            this.m_tab_animal = new UGUI_ViewMainRankingTab();
            base.addChild(this.m_tab_animal);
            this.m_tab_animal.m_name = "m_tab_animal";
            addRule(this.m_tab_animal, new RuleDescription
            {
                h_rule = UGUI_Component.EPositioning.eRight,
                v_rule = UGUI_Component.EPositioning.eTop,
                h_param = -160f,
                v_param = 0f
            });
            this.m_tab_area = new UGUI_ViewMainRankingTab();
            base.addChild(this.m_tab_area);
            this.m_tab_area.m_name = "m_tab_area";
            addRule(this.m_tab_area, new RuleDescription
            {
                h_rule = UGUI_Component.EPositioning.eRight,
                v_rule = UGUI_Component.EPositioning.eTop,
                h_param = 0f,
                v_param = 0f
            });
        }

        /// <summary>
        /// Adds three background display elements in draw-list order before any child exists: the
        /// 3x3 window background, the tiled pattern band, then the thin separator. All three are
        /// added with the same false second argument to addDisplayElement.
        /// </summary>
        private void decorateMe()
        {
            // Nine-slice background whose 9-unit fixed borders match the window padding. Its width
            // and height modes are percentage, so it follows the window size, not its 256 by 256
            // source rectangle.
            var background = new UGUI_DisplayElement3x3Bitmap();
            background.m_state = string.Empty;
            background.icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/window_bg");
            background.m_rectangle = new Rect(0f, 0f, 256f, 256f);
            background.m_rule_h = UGUI_Component.EPositioning.eAbsolute;
            background.m_rule_v = UGUI_Component.EPositioning.eAbsolute;
            background.const_left = 9f;
            background.const_right = 9f;
            background.const_top = 9f;
            background.const_bottom = 9f;
            background.m_width_mode = UGUI_Component.ESizeMode.ePercentage;
            background.m_height_mode = UGUI_Component.ESizeMode.ePercentage;
            background.horizontal_tiling = false;
            background.vertical_tiling = false;
            this.addDisplayElement(background, false);
            // Pattern band 912 wide (the 930 window minus 9 + 9 padding) and 48 high, starting at
            // y 59 and centred horizontally. It tiles in both directions with explicit size.
            this.addDisplayElement(new UGUI_DisplayElementResizableBitmap
            {
                m_state = string.Empty,
                icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/pattern"),
                m_rectangle = new Rect(0f, 59f, 912f, 48f),
                m_rule_h = UGUI_Component.EPositioning.eCenter,
                m_rule_v = UGUI_Component.EPositioning.eTop,
                m_width_mode = UGUI_Component.ESizeMode.eExplicit,
                m_height_mode = UGUI_Component.ESizeMode.eExplicit,
                horizontal_tiling = true,
                vertical_tiling = true
            }, false);
            // Two-unit-high line at y 58, one above the pattern band's 59, also 912 wide and
            // centred, with wrap size modes and no tiling.
            var separator = new UGUI_DisplayElementResizableBitmap();
            separator.m_state = string.Empty;
            separator.icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/separator_alpha");
            separator.m_rectangle = new Rect(0f, 58f, 912f, 2f);
            separator.m_rule_h = UGUI_Component.EPositioning.eCenter;
            separator.m_rule_v = UGUI_Component.EPositioning.eTop;
            separator.m_width_mode = UGUI_Component.ESizeMode.eWrap;
            separator.m_height_mode = UGUI_Component.ESizeMode.eWrap;
            separator.horizontal_tiling = false;
            separator.vertical_tiling = false;
            this.addDisplayElement(separator, false);
        }

        /// <summary>
        /// Set in createChildren, like every field below. It is null before that call.
        /// </summary>
        public UGUI_Label m_label_title;

        /// <summary>
        /// Friend filter, the rightmost of the three dropdowns (h_param 600).
        /// </summary>
        public UGUI_RankingFilterDropdown m_dropdown_friend;

        /// <summary>
        /// Rank filter, the leftmost dropdown (h_param 100).
        /// </summary>
        public UGUI_RankingFilterDropdown m_dropdown_rank;

        /// <summary>
        /// Time filter, between the other two (h_param 350).
        /// </summary>
        public UGUI_RankingFilterDropdown m_dropdown_time;

        public UGUI_Label m_label_column_position;

        public UGUI_Label m_label_column_player;

        public UGUI_Label m_label_column_weapon;

        /// <summary>
        /// Points header, the only column header with explicit x and y as well as a rule.
        /// </summary>
        public UGUI_Label m_label_column_points;

        /// <summary>
        /// List of ranking rows filling the bottom 297 units across the full width.
        /// </summary>
        public UGUI_ScrollViewRankings m_scrollview_ranking;

        /// <summary>
        /// Animal picture, 150 by 120. Its type is UGUI_DelayedIcon, unlike the plain UGUI_Icon
        /// used for the crown and separator.
        /// </summary>
        public UGUI_DelayedIcon m_icon_animal;

        /// <summary>
        /// Container for m_label_animal_name and m_icon_animal_crown. Those two are laid out by
        /// this box, not by the window's rules.
        /// </summary>
        public UGUI_HBox hbox_animal_name;

        public UGUI_Icon m_icon_animal_separator;

        /// <summary>
        /// Rich-text description 308 wide, whose height grows with its text.
        /// </summary>
        public UGUI_Label m_label_animal_description;

        public UGUI_ViewAnimalRankingLocation m_layout_location;

        public UGUI_ViewMainRankingTab m_tab_album;

        public UGUI_ViewMainRankingTab m_tab_animal;

        public UGUI_ViewMainRankingTab m_tab_area;

        /// <summary>
        /// Lives inside hbox_animal_name, not directly in the window, so changing its size moves
        /// the crown beside it.
        /// </summary>
        public UGUI_Label m_label_animal_name;

        /// <summary>
        /// Crown shown after the animal name in the hbox, with weight 10.
        /// </summary>
        public UGUI_Icon m_icon_animal_crown;
    }
}
