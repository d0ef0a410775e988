/*
 * Builds the species championship window, a 930 by 566 panel whose size and padding are fixed in
 * the constructor. Its createChildren first runs the base setup, then adds the window's own
 * background bitmaps through decorateMe, then creates each child widget, names it and pins it with
 * a relative-layout rule. The top area holds the info and previous buttons, the title, the clock,
 * the description and the prize image. Below it, a header strip carries the column labels and
 * three animal icons, and the ranking scroller fills the bottom.
 */
using UnityEngine;
using UGUI;
using Model;

#region Generated manually

namespace GameUI
{
    public class UGUI_AnimalChampionshipWindow : UGUI_RelativeLayout
    {
        /// <summary>
        /// Every field below stays null until createChildren runs, which creates each widget and
        /// adds it either to this window or to m_layout_headers.
        /// </summary>
        public  UGUI_ScrollViewRankings m_scroller;
        public  UGUI_Icon m_icon_prize;
        public  UGUI_ChampionshipClock m_clock;
        public  UGUI_ButtonChampionshipInfo m_button_info;
        public  UGUI_Label m_label_title;
        public  UGUI_ButtonPreviousChampionship m_button_previous;
        public  UGUI_Label m_label_description;
        /// <summary>
        /// Header strip that owns the four column labels and the three animal icons; their rules
        /// are registered on this strip, so their offsets are measured within it rather than within
        /// the window.
        /// </summary>
        public  UGUI_RelativeLayout m_layout_headers;
        public  UGUI_Label m_label_position;
        public  UGUI_Label m_label_player;
        public  UGUI_Label m_label_points;
        public  UGUI_Label m_label_reward;
        /// <summary>
        /// The three animal icons sit in the header between the player and points columns; no image
        /// is assigned to them in this class.
        /// </summary>
        public  UGUI_DelayedIcon m_icon_animal_first;
        public  UGUI_DelayedIcon m_icon_animal_second;
        public  UGUI_DelayedIcon m_icon_animal_third;

        /// <summary>
        /// Size and padding are set before createChildren runs. The 9 of padding on each side
        /// matches the 9-pixel borders of the background in decorateMe and leaves 930 - 18 = 912 by
        /// 566 - 18 = 548 of inner space.
        /// </summary>
        public UGUI_AnimalChampionshipWindow()
        {
            x = 10f;
            y = 10f;
            width = 930f;
            height = 566f;
            padding_left = 9f;
            padding_right = 9f;
            padding_top = 9f;
            padding_bottom = 9f;
        }

        /// <summary>
        /// Each widget is added to its parent with addChild before its rule is registered with
        /// addRule on that same parent, and the header children use m_layout_headers for both
        /// calls.
        /// </summary>
        public override void createChildren()
        {
            base.createChildren();
            decorateMe();

            // The 912 width equals the inner width left by the padding, so the ranking list spans
            // the window; with 548 of inner height, a 358-high list anchored bottom centre leaves
            // 190 above it.
            m_scroller = new UGUI_ScrollViewRankings();
            addChild(m_scroller);
            m_scroller.m_name = "m_scroller";
            m_scroller.width = 912f;
            m_scroller.height = 358f;
            addRule(m_scroller, new UGUI_RelativeLayout.RuleDescription() { h_rule = UGUI_Component.EPositioning.eCenter, v_rule = UGUI_Component.EPositioning.eBottom, h_param = 0f, v_param = 0f, });

            m_icon_prize = new UGUI_Icon();
            addChild(m_icon_prize);
            m_icon_prize.m_name = "m_icon_prize";
            m_icon_prize.width_mode = UGUI_Component.ESizeMode.eWrap;
            m_icon_prize.height_mode = UGUI_Component.ESizeMode.eWrap;
            // Wrap sizing on both axes with eOriginal mode lets the prize image take its size from
            // the texture; the rule pins it to the right edge, 32 below the top.
            m_icon_prize.icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/championship/championship_bg_image");
            m_icon_prize.mode = UGUI_Icon.EMode.eOriginal;
            addRule(m_icon_prize, new UGUI_RelativeLayout.RuleDescription() { h_rule = UGUI_Component.EPositioning.eRight, v_rule = UGUI_Component.EPositioning.eTop, h_param = 0f, v_param = 32f, });

            m_clock = new UGUI_ChampionshipClock();
            addChild(m_clock);
            m_clock.m_name = "m_clock";
            // Only placement happens here. ChampionshipUtils.setupClock takes a widget of this
            // type and fills its day, hour, minute and second boxes from a count of seconds.
            addRule(m_clock, new UGUI_RelativeLayout.RuleDescription() { h_rule = UGUI_Component.EPositioning.eLeft, v_rule = UGUI_Component.EPositioning.eTop, h_param = 6f, v_param = 57f, });

            m_button_info = new UGUI_ButtonChampionshipInfo();
            addChild(m_button_info);
            m_button_info.m_name = "m_button_info";
            addRule(m_button_info, new UGUI_RelativeLayout.RuleDescription() { h_rule = UGUI_Component.EPositioning.eLeft, v_rule = UGUI_Component.EPositioning.eTop, h_param = 10f, v_param = 8f, });

            m_label_title = new UGUI_Label();
            addChild(m_label_title);
            m_label_title.m_name = "m_label_title";
            m_label_title.width_mode = UGUI_Component.ESizeMode.eWrap;
            m_label_title.height_mode = UGUI_Component.ESizeMode.eWrap;
            // The title text is looked up by key through Common.GetText. Wrap sizing fits the
            // label to that text, and the centre/top rule with zero offsets keeps it centred
            // whatever its length.
            m_label_title.text = Common.GetText("championship.species.title");
            m_label_title.text_horizontal_alignment = UGUI_Component.EPositioning.eCenter;
            m_label_title.rich_text = false;
            m_label_title.font_name = "bebasneue";
            m_label_title.font_size = 36;
            m_label_title.font_style = FontStyle.Normal;
            m_label_title.content_color = new Color32(255, 255, 255, 255);
            m_label_title.show_text_shadow = true;
            m_label_title.shadow_color = new Color32(0, 0, 0, 255);
            m_label_title.shadow_offset = new Vector2(0f, -2f);
            m_label_title.show_text_outline = false;
            addRule(m_label_title, new UGUI_RelativeLayout.RuleDescription() { h_rule = UGUI_Component.EPositioning.eCenter, v_rule = UGUI_Component.EPositioning.eTop, h_param = 0f, v_param = 0f, });

            m_button_previous = new UGUI_ButtonPreviousChampionship();
            addChild(m_button_previous);
            m_button_previous.m_name = "m_button_previous";
            // The info button starts at x 10 and is 36 wide, so it ends at 46. The 200-wide
            // previous button starts at 60 and ends at 260, just left of the description at 266.
            addRule(m_button_previous, new UGUI_RelativeLayout.RuleDescription() { h_rule = UGUI_Component.EPositioning.eLeft, v_rule = UGUI_Component.EPositioning.eTop, h_param = 60f, v_param = 11f, });

            m_label_description = new UGUI_Label();
            addChild(m_label_description);
            m_label_description.m_name = "m_label_description";
            // The description is a fixed 460 by 60 box starting at x 266, spanning 266 to 726. Its
            // text is set directly here rather than looked up by key like the title and headers.
            m_label_description.width = 460f;
            m_label_description.height = 60f;
            m_label_description.text = "Hej ludziska, zapraszowujemy wszystkich na odprawiające się mistrzostwa w strzelaniu z fuzyj do leśnej zwierzyny. Kupa śmiechu, huku i wesołego współzawodnictwa. Darz bor!";
            m_label_description.text_horizontal_alignment = UGUI_Component.EPositioning.eCenter;
            m_label_description.rich_text = true;
            m_label_description.clip_text = false;
            m_label_description.max_lines = 0;
            m_label_description.font_name = "arial";
            m_label_description.font_size = 14;
            m_label_description.font_style = FontStyle.Normal;
            m_label_description.content_color = new Color32(255, 255, 255, 255);
            m_label_description.show_text_shadow = false;
            m_label_description.shadow_color = new Color32(0, 0, 0, 255);
            m_label_description.shadow_offset = new Vector2(0f, 0f);
            m_label_description.show_text_outline = false;
            addRule(m_label_description, new UGUI_RelativeLayout.RuleDescription() { h_rule = UGUI_Component.EPositioning.eLeft, v_rule = UGUI_Component.EPositioning.eTop, h_param = 266f, v_param = 58f, });

            m_layout_headers = new UGUI_RelativeLayout();
            addChild(m_layout_headers);
            m_layout_headers.m_name = "m_layout_headers";
            m_layout_headers.width = 912f;
            m_layout_headers.height = 64f;
            // The 912 by 64 strip sits 123 below the top. In decorateMe the second pattern stripe
            // is drawn at y 132, which is this 123 plus the 9 of top padding, with the same 912 by
            // 64 size.
            addRule(m_layout_headers, new UGUI_RelativeLayout.RuleDescription() { h_rule = UGUI_Component.EPositioning.eCenter, v_rule = UGUI_Component.EPositioning.eTop, h_param = 0f, v_param = 123f, });

            // Columns traced from the rules in this strip: position 0 to 80, player 82 to 270,
            // animal icons 270 to 375, 381 to 486 and 489 to 594, points 597 to 765, reward 768 to
            // 879. All of them are centred vertically in the 64-high strip.
            m_label_position = new UGUI_Label();
            m_layout_headers.addChild(m_label_position);
            m_label_position.m_name = "m_label_position";
            m_label_position.width = 80f;
            m_label_position.height = 64f;
            // Max sizes equal the set size, so this label is held to 80 by 64.
            m_label_position.max_width = 80f;
            m_label_position.max_height = 64f;
            // Each header text comes from Common.GetText with its own key, in the same bebasneue
            // 22 style with a black shadow 2 pixels down.
            m_label_position.text = Common.GetText("championship.ranking.header.position");
            m_label_position.text_horizontal_alignment = UGUI_Component.EPositioning.eCenter;
            m_label_position.rich_text = false;
            m_label_position.font_name = "bebasneue";
            m_label_position.font_size = 22;
            m_label_position.font_style = FontStyle.Normal;
            m_label_position.content_color = new Color32(255, 255, 255, 255);
            m_label_position.show_text_shadow = true;
            m_label_position.shadow_color = new Color32(0, 0, 0, 255);
            m_label_position.shadow_offset = new Vector2(0f, -2f);
            m_label_position.show_text_outline = false;
            m_layout_headers.addRule(m_label_position, new UGUI_RelativeLayout.RuleDescription() { h_rule = UGUI_Component.EPositioning.eLeft, v_rule = UGUI_Component.EPositioning.eCenter, h_param = 0f, v_param = 0f, });

            m_label_player = new UGUI_Label();
            m_layout_headers.addChild(m_label_player);
            m_label_player.m_name = "m_label_player";
            // 82 + 188 = 270, so the player column ends exactly where the first animal icon
            // begins.
            m_label_player.width = 188f;
            m_label_player.height = 64f;
            m_label_player.max_width = 188f;
            m_label_player.max_height = 64f;
            m_label_player.text = Common.GetText("championship.ranking.header.player");
            m_label_player.text_horizontal_alignment = UGUI_Component.EPositioning.eCenter;
            m_label_player.rich_text = false;
            m_label_player.font_name = "bebasneue";
            m_label_player.font_size = 22;
            m_label_player.font_style = FontStyle.Normal;
            m_label_player.content_color = new Color32(255, 255, 255, 255);
            m_label_player.show_text_shadow = true;
            m_label_player.shadow_color = new Color32(0, 0, 0, 255);
            m_label_player.shadow_offset = new Vector2(0f, -2f);
            m_label_player.show_text_outline = false;
            m_layout_headers.addRule(m_label_player, new UGUI_RelativeLayout.RuleDescription() { h_rule = UGUI_Component.EPositioning.eLeft, v_rule = UGUI_Component.EPositioning.eCenter, h_param = 82f, v_param = 0f, });

            m_label_points = new UGUI_Label();
            m_layout_headers.addChild(m_label_points);
            m_label_points.m_name = "m_label_points";
            m_label_points.width = 168f;
            m_label_points.height = 64f;
            m_label_points.max_height = 64f;
            m_label_points.text = Common.GetText("championship.ranking.header.points");
            m_label_points.text_horizontal_alignment = UGUI_Component.EPositioning.eCenter;
            m_label_points.rich_text = false;
            m_label_points.font_name = "bebasneue";
            m_label_points.font_size = 22;
            m_label_points.font_style = FontStyle.Normal;
            m_label_points.content_color = new Color32(255, 255, 255, 255);
            m_label_points.show_text_shadow = true;
            m_label_points.shadow_color = new Color32(0, 0, 0, 255);
            m_label_points.shadow_offset = new Vector2(0f, -2f);
            m_label_points.show_text_outline = false;
            m_layout_headers.addRule(m_label_points, new UGUI_RelativeLayout.RuleDescription() { h_rule = UGUI_Component.EPositioning.eLeft, v_rule = UGUI_Component.EPositioning.eCenter, h_param = 597f, v_param = 0f, });

            m_label_reward = new UGUI_Label();
            m_layout_headers.addChild(m_label_reward);
            m_label_reward.m_name = "m_label_reward";
            m_label_reward.width = 111f;
            m_label_reward.height = 64f;
            m_label_reward.max_height = 64f;
            m_label_reward.text = Common.GetText("championship.ranking.header.reward");
            m_label_reward.text_horizontal_alignment = UGUI_Component.EPositioning.eCenter;
            m_label_reward.rich_text = false;
            m_label_reward.font_name = "bebasneue";
            m_label_reward.font_size = 22;
            m_label_reward.font_style = FontStyle.Normal;
            m_label_reward.content_color = new Color32(255, 255, 255, 255);
            m_label_reward.show_text_shadow = true;
            m_label_reward.shadow_color = new Color32(0, 0, 0, 255);
            m_label_reward.shadow_offset = new Vector2(0f, -2f);
            m_label_reward.show_text_outline = false;
            m_layout_headers.addRule(m_label_reward, new UGUI_RelativeLayout.RuleDescription() { h_rule = UGUI_Component.EPositioning.eLeft, v_rule = UGUI_Component.EPositioning.eCenter, h_param = 768f, v_param = 0f, });

            // The three icons are each 105 wide at left offsets 270, 381 and 489, leaving gaps of
            // 6 and 3 between them and 3 before the points column at 597.
            m_icon_animal_first = new UGUI_DelayedIcon();
            m_layout_headers.addChild(m_icon_animal_first);
            m_icon_animal_first.m_name = "m_icon_animal_first";
            m_icon_animal_first.width = 105f;
            m_icon_animal_first.height = 64f;
            m_layout_headers.addRule(m_icon_animal_first, new UGUI_RelativeLayout.RuleDescription() { h_rule = UGUI_Component.EPositioning.eLeft, v_rule = UGUI_Component.EPositioning.eCenter, h_param = 270f, v_param = 0f, });

            m_icon_animal_second = new UGUI_DelayedIcon();
            m_layout_headers.addChild(m_icon_animal_second);
            m_icon_animal_second.m_name = "m_icon_animal_second";
            m_icon_animal_second.width = 105f;
            m_icon_animal_second.height = 64f;
            m_layout_headers.addRule(m_icon_animal_second, new UGUI_RelativeLayout.RuleDescription() { h_rule = UGUI_Component.EPositioning.eLeft, v_rule = UGUI_Component.EPositioning.eCenter, h_param = 381f, v_param = 0f, });

            m_icon_animal_third = new UGUI_DelayedIcon();
            m_layout_headers.addChild(m_icon_animal_third);
            m_icon_animal_third.m_name = "m_icon_animal_third";
            m_icon_animal_third.width = 105f;
            m_icon_animal_third.height = 64f;
            m_layout_headers.addRule(m_icon_animal_third, new UGUI_RelativeLayout.RuleDescription() { h_rule = UGUI_Component.EPositioning.eLeft, v_rule = UGUI_Component.EPositioning.eCenter, h_param = 489f, v_param = 0f, });
        }

        /// <summary>
        /// Adds three display elements to the window itself: a 3x3 background that covers the panel
        /// and two tiled pattern stripes, one across the top area and one matching the header
        /// strip.
        /// </summary>
        private void decorateMe()
        {
            UGUI_DisplayElement3x3Bitmap au_display_bg_normal = new UGUI_DisplayElement3x3Bitmap();
            au_display_bg_normal.m_state = string.Empty;
            au_display_bg_normal.icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/window_bg");
            // The 256 by 256 source texture is split by 9-pixel borders on every side, the same 9
            // as the window padding, and is centred with percentage sizing on both axes.
            au_display_bg_normal.m_rectangle = new Rect(0f, 0f, 256f, 256f);
            au_display_bg_normal.m_rule_h = UGUI_Component.EPositioning.eCenter;
            au_display_bg_normal.m_rule_v = UGUI_Component.EPositioning.eCenter;
            au_display_bg_normal.const_left = 9f;
            au_display_bg_normal.const_right = 9f;
            au_display_bg_normal.const_top = 9f;
            au_display_bg_normal.const_bottom = 9f;
            au_display_bg_normal.m_width_mode = UGUI_Component.ESizeMode.ePercentage;
            au_display_bg_normal.m_height_mode = UGUI_Component.ESizeMode.ePercentage;
            au_display_bg_normal.horizontal_tiling = false;
            au_display_bg_normal.vertical_tiling = false;

            addDisplayElement(au_display_bg_normal);

            // The first stripe starts at 9,9, inside the padding, and is 912 by 51 with explicit
            // size on both axes; the pattern texture tiles in both directions.
            addDisplayElement(new UGUI_DisplayElementResizableBitmap()
            {
                m_state = string.Empty,
                icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/pattern"),
                m_rectangle = new Rect(9f, 9f, 912f, 51f),
                m_rule_h = UGUI_Component.EPositioning.eAbsolute,
                m_rule_v = UGUI_Component.EPositioning.eAbsolute,
                m_width_mode = UGUI_Component.ESizeMode.eExplicit,
                m_height_mode = UGUI_Component.ESizeMode.eExplicit,
                horizontal_tiling = true,
                vertical_tiling = true
            });

            // Same pattern texture as the first stripe, placed absolutely at 9,132 and given the
            // header strip's 912 by 64 size; here both size modes are eWrap instead of eExplicit.
            UGUI_DisplayElementResizableBitmap au_display_element = new UGUI_DisplayElementResizableBitmap();
            au_display_element.m_state = string.Empty;
            au_display_element.icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/pattern");
            au_display_element.m_rectangle = new Rect(9f, 132f, 912f, 64f);
            au_display_element.m_rule_h = UGUI_Component.EPositioning.eAbsolute;
            au_display_element.m_rule_v = UGUI_Component.EPositioning.eAbsolute;
            au_display_element.m_width_mode = UGUI_Component.ESizeMode.eWrap;
            au_display_element.m_height_mode = UGUI_Component.ESizeMode.eWrap;
            au_display_element.horizontal_tiling = true;
            au_display_element.vertical_tiling = true;

            addDisplayElement(au_display_element);
        }
    }
}
#endregion
