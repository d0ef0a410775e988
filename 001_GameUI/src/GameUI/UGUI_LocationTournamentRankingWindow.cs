/*
 * Builds a fixed 930×566 tournament ranking window with a title, a clock, a description, a prize
 * image, a header row of column labels around a location banner, and a ranking scroller along the
 * bottom. Each child is placed by a relative-layout rule that gives its edge alignment and
 * offsets. The location banner is itself a nested relative layout holding a name label over an
 * icon of the banner's full size. createChildren runs the base step, then decorateMe draws the
 * window background and two patterned strips, and only then adds the children. Every text value is
 * set once here, and the public fields let other code fill in live content later.
 */
using Model;
using SimpleGraphics;
using UGUI;
using UnityEngine;

namespace GameUI
{
    public class UGUI_LocationTournamentRankingWindow : UGUI_RelativeLayout
    {
        /// <summary>
        /// This class configures only the scroller's size and place; its rows come from
        /// UGUI_ScrollViewRankings.
        /// </summary>
        public UGUI_ScrollViewRankings m_scroller;
        public UGUI_Icon m_icon_prize;
        public UGUI_ChampionshipClock m_clock;
        public UGUI_Label m_label_title;
        public UGUI_Label m_label_description;
        /// <summary>
        /// Column header labels sit on one 64-unit-high row, with the location banner placed
        /// between the player and reward columns.
        /// </summary>
        public UGUI_Label m_label_position;
        public UGUI_Label m_label_player;
        public UGUI_Label m_label_reward;
        /// <summary>
        /// A nested layout lets the location name and icon be aligned to the banner rather than to
        /// the whole window.
        /// </summary>
        public UGUI_RelativeLayout m_layout_location;
        public UGUI_Label m_label_location_name;
        /// <summary>
        /// Fills the whole banner; this class never gives it an image.
        /// </summary>
        public UGUI_DelayedIcon m_icon_location;

        public UGUI_LocationTournamentRankingWindow()
            : base()
        {
			this.x = 0f;
			this.y = 0f;
			// The 930 width minus 9 units of padding on each side leaves 912, which is the width
			// given to the scroller and to both pattern strips in decorateMe.
			this.width = 930f;
			// The 566 height minus 18 units of padding leaves 548; with the 358-high scroller at
			// the bottom, 190 units remain above it for the header content.
			this.height = 566f;
			this.padding_left = 9f;
			this.padding_right = 9f;
			this.padding_top = 9f;
			this.padding_bottom = 9f;
        }

		public override void createChildren()
		{
	 		base.createChildren();

            // The background and strips are added before any child is created.
            this.decorateMe();

			this.m_scroller = new UGUI_ScrollViewRankings();
			this.addChild(this.m_scroller);
			this.m_scroller.m_name = "m_scroller";
			this.m_scroller.width = 912f;
			this.m_scroller.height = 358f;
			// Bottom-left with zero offsets pins the scroller to the bottom of the padded area,
			// and at 912 wide it spans that area completely.
			this.addRule(this.m_scroller, new RuleDescription
			{
				h_rule = EPositioning.eLeft,
				v_rule = EPositioning.eBottom,
				h_param = 0f,
				v_param = 0f
			});

			this.m_icon_prize = new UGUI_Icon();
			this.addChild(this.m_icon_prize);
			this.m_icon_prize.m_name = "m_icon_prize";
			this.m_icon_prize.width_mode = ESizeMode.eWrap;
			this.m_icon_prize.height_mode = ESizeMode.eWrap;
			this.m_icon_prize.icon_data = new IconData
			{
				m_texture = UGUI_Manager.layout_manager.m_textures_manager.getTexture("GUI_Elements/tournaments_new/tournaments_top_image"),
				m_uv = IconData.RECT_STANDARD,
				m_name = "GUI_Elements/tournaments_new/tournaments_top_image"
			};
			// Original mode together with wrapped width and height lets the icon take its size
			// from the texture rather than from any number here.
			this.m_icon_prize.mode = UGUI_Icon.EMode.eOriginal;
			// It is anchored to the right edge 23 units down, so its distance from the left
			// depends on the texture's width.
			this.addRule(this.m_icon_prize, new RuleDescription
			{
				h_rule = EPositioning.eRight,
				v_rule = EPositioning.eTop,
				h_param = 0f,
				v_param = 23f
			});

			// Only the clock's place is set here, 6 units from the left and 57 from the top, and
			// it keeps its own default size.
			this.m_clock = new UGUI_ChampionshipClock();
			this.addChild(this.m_clock);
			this.m_clock.m_name = "m_clock";
			this.addRule(this.m_clock, new RuleDescription
			{
				h_rule = EPositioning.eLeft,
				v_rule = EPositioning.eTop,
				h_param = 6f,
				v_param = 57f
			});

			this.m_label_title = new UGUI_Label();
			this.addChild(this.m_label_title);
			this.m_label_title.m_name = "m_label_title";
			this.m_label_title.width_mode = ESizeMode.eWrap;
			this.m_label_title.height_mode = ESizeMode.eWrap;
			this.m_label_title.text = Common.GetText("tournament.location.title", null);
			this.m_label_title.text_horizontal_alignment = EPositioning.eCenter;
			this.m_label_title.rich_text = false;
			this.m_label_title.font_name = "bebasneue";
			this.m_label_title.font_size = 36;
			this.m_label_title.font_style = FontStyle.Normal;
			this.m_label_title.content_color = new Color32(255, 255, 255, 255);
			this.m_label_title.show_text_shadow = true;
			this.m_label_title.shadow_color = new Color32(0, 0, 0, 255);
			this.m_label_title.shadow_offset = new Vector2(0f, -2f);
			this.m_label_title.show_text_outline = false;
			// Top-centred with zero offsets; since the title wraps its text, it stays centred for
			// any length of the localized string.
			this.addRule(this.m_label_title, new RuleDescription
			{
				h_rule = EPositioning.eCenter,
				v_rule = EPositioning.eTop,
				h_param = 0f,
				v_param = 0f
			});

			this.m_label_description = new UGUI_Label();
			this.addChild(this.m_label_description);
			this.m_label_description.m_name = "m_label_description";
			// A fixed 460×60 box starting 266 units from the left ends at 726, which places it
			// between the clock and the right-anchored prize image.
			this.m_label_description.width = 460f;
			this.m_label_description.height = 60f;
			this.m_label_description.text = "Hej ludziska, zapraszowujemy wszystkich na odprawiający się turniej na lokacji w strzelaniu z fuzyj do leśnej zwierzyny. Kupa śmiechu, huku i wesołego współzawodnictwa. Darz bor!";
			this.m_label_description.text_horizontal_alignment = EPositioning.eCenter;
			// Rich text is on, so markup tags in whatever text is later written here are
			// interpreted; unlike the headers, this text is a literal rather than a localized key.
			this.m_label_description.rich_text = true;
			this.m_label_description.clip_text = false;
			this.m_label_description.max_lines = 0;
			this.m_label_description.font_name = "arial";
			this.m_label_description.font_size = 14;
			this.m_label_description.font_style = FontStyle.Normal;
			this.m_label_description.content_color = new Color32(255, 255, 255, 255);
			this.m_label_description.show_text_shadow = false;
			this.m_label_description.shadow_color = new Color32(0, 0, 0, 255);
			this.m_label_description.shadow_offset = new Vector2(0f, 0f);
			this.m_label_description.show_text_outline = false;
			this.addRule(this.m_label_description, new RuleDescription
			{
				h_rule = EPositioning.eLeft,
				v_rule = EPositioning.eTop,
				h_param = 266f,
				v_param = 58f
			});
            
			// The header columns share a top offset of 124 and a height of 64, which ends at 188,
			// just above the scroller's top at 190. Horizontally the position column runs 0–80,
			// player 82–270, location 273–763 and reward 766–884.
			this.m_label_position = new UGUI_Label();
			this.addChild(this.m_label_position);
			this.m_label_position.m_name = "m_label_position";
			this.m_label_position.width = 80f;
			this.m_label_position.height = 64f;
			this.m_label_position.text = Common.GetText("tournament.ranking.header.position", null);
			this.m_label_position.text_horizontal_alignment = EPositioning.eCenter;
			this.m_label_position.rich_text = false;
			this.m_label_position.font_name = "bebasneue";
			this.m_label_position.font_size = 22;
			this.m_label_position.font_style = FontStyle.Normal;
			this.m_label_position.content_color = new Color32(255, 255, 255, 255);
			this.m_label_position.show_text_shadow = true;
			this.m_label_position.shadow_color = new Color32(0, 0, 0, 255);
			this.m_label_position.shadow_offset = new Vector2(0f, -2f);
			this.m_label_position.show_text_outline = false;
			this.addRule(this.m_label_position, new RuleDescription
			{
				h_rule = EPositioning.eLeft,
				v_rule = EPositioning.eTop,
				h_param = 0f,
				v_param = 124f
			});

			this.m_label_player = new UGUI_Label();
			this.addChild(this.m_label_player);
			this.m_label_player.m_name = "m_label_player";
			this.m_label_player.width = 188f;
			this.m_label_player.height = 64f;
			this.m_label_player.text = Common.GetText("tournament.ranking.header.player", null);
			this.m_label_player.text_horizontal_alignment = EPositioning.eCenter;
			this.m_label_player.rich_text = false;
			this.m_label_player.font_name = "bebasneue";
			this.m_label_player.font_size = 22;
			this.m_label_player.font_style = FontStyle.Normal;
			this.m_label_player.content_color = new Color32(255, 255, 255, 255);
			this.m_label_player.show_text_shadow = true;
			this.m_label_player.shadow_color = new Color32(0, 0, 0, 255);
			this.m_label_player.shadow_offset = new Vector2(0f, -2f);
			this.m_label_player.show_text_outline = false;
			this.addRule(this.m_label_player, new RuleDescription
			{
				h_rule = EPositioning.eLeft,
				v_rule = EPositioning.eTop,
				h_param = 82f,
				v_param = 124f
			});

			this.m_label_reward = new UGUI_Label();
			this.addChild(this.m_label_reward);
			this.m_label_reward.m_name = "m_label_reward";
			this.m_label_reward.width = 118f;
			this.m_label_reward.height = 64f;
			this.m_label_reward.text = Common.GetText("tournament.ranking.header.reward", null);
			this.m_label_reward.text_horizontal_alignment = EPositioning.eCenter;
			this.m_label_reward.rich_text = false;
			this.m_label_reward.font_name = "bebasneue";
			this.m_label_reward.font_size = 22;
			this.m_label_reward.font_style = FontStyle.Normal;
			this.m_label_reward.content_color = new Color32(255, 255, 255, 255);
			this.m_label_reward.show_text_shadow = true;
			this.m_label_reward.shadow_color = new Color32(0, 0, 0, 255);
			this.m_label_reward.shadow_offset = new Vector2(0f, -2f);
			this.m_label_reward.show_text_outline = false;
			this.addRule(this.m_label_reward, new RuleDescription
			{
				h_rule = EPositioning.eLeft,
				v_rule = EPositioning.eTop,
				h_param = 766f,
				v_param = 124f
			});

			// The banner is placed at 123 from the top, one unit above the 124 used by the three
			// header labels, and it starts 3 units after the player column ends at 270.
			this.m_layout_location = new UGUI_RelativeLayout();
			this.addChild(this.m_layout_location);
			this.m_layout_location.m_name = "m_layout_location";
			this.m_layout_location.width = 490f;
			this.m_layout_location.height = 64f;
			this.addRule(this.m_layout_location, new RuleDescription
			{
				h_rule = EPositioning.eLeft,
				v_rule = EPositioning.eTop,
				h_param = 273f,
				v_param = 123f
			});

			this.m_label_location_name = new UGUI_Label();
			this.m_layout_location.addChild(this.m_label_location_name);
			this.m_label_location_name.m_name = "m_label_location_name";
			// The width wraps the name text but never drops below min_width 130, with 14 units of
			// padding on each side.
			this.m_label_location_name.width_mode = ESizeMode.eWrap;
			this.m_label_location_name.height = 26f;
			this.m_label_location_name.min_width = 130f;
			// Only this label gets a raised zet_order; the icon added after it shares the same
			// layout and fills it completely.
			this.m_label_location_name.zet_order = 10;
			this.m_label_location_name.padding_left = 14f;
			this.m_label_location_name.padding_right = 14f;
			this.m_label_location_name.padding_top = 0f;
			this.m_label_location_name.padding_bottom = 0f;
			// A fixed literal; nothing in this class replaces it with a real location name.
			this.m_label_location_name.text = "Polskie Tatry";
			this.m_label_location_name.text_horizontal_alignment = EPositioning.eCenter;
			this.m_label_location_name.rich_text = false;
			this.m_label_location_name.clip_text = false;
			this.m_label_location_name.max_lines = 0;
			this.m_label_location_name.font_name = "bebasneue";
			this.m_label_location_name.font_size = 20;
			this.m_label_location_name.font_style = FontStyle.Normal;
			this.m_label_location_name.content_color = new Color32(255, 255, 255, 255);
			this.m_label_location_name.show_text_shadow = true;
			this.m_label_location_name.shadow_color = new Color32(0, 0, 0, 255);
			this.m_label_location_name.shadow_offset = new Vector2(0f, -2f);
			this.m_label_location_name.show_text_outline = false;

			// The background is attached to the label itself, not to the banner, so in percentage
			// mode it follows the label's wrapped width.
			UGUI_DisplayElement3x3Bitmap de_bg = new UGUI_DisplayElement3x3Bitmap();
			de_bg.m_state = string.Empty;
			de_bg.icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/championship/championship_locaton_name_bg");
			// The 16×26 source with 5-unit insets leaves a centre 6 wide (16 − 5 − 5) and 16 high
			// (26 − 5 − 5).
			de_bg.m_rectangle = new Rect(0f, 0f, 16f, 26f);
			de_bg.m_rule_h = EPositioning.eCenter;
			de_bg.m_rule_v = EPositioning.eCenter;
			de_bg.const_left = 5f;
			de_bg.const_right = 5f;
			de_bg.const_top = 5f;
			de_bg.const_bottom = 5f;
			de_bg.m_width_mode = ESizeMode.ePercentage;
			de_bg.m_height_mode = ESizeMode.ePercentage;
			de_bg.horizontal_tiling = false;
			de_bg.vertical_tiling = false;
            this.m_label_location_name.addDisplayElement(de_bg, false);

			// The name label is top-centred inside the 490-wide banner, so it stays centred as its
			// wrapped width changes with the text.
			this.m_layout_location.addRule(this.m_label_location_name, new RuleDescription
			{
				h_rule = EPositioning.eCenter,
				v_rule = EPositioning.eTop,
				h_param = 0f,
				v_param = 0f
			});

			this.m_icon_location = new UGUI_DelayedIcon();
			this.m_layout_location.addChild(this.m_icon_location);
			this.m_icon_location.m_name = "m_icon_location";
			this.m_icon_location.width = 490f;
			this.m_icon_location.height = 64f;
			// The icon's 490×64 size equals the banner's, and centring it with zero offsets makes
			// it cover the banner exactly.
			this.m_layout_location.addRule(this.m_icon_location, new RuleDescription
			{
				h_rule = EPositioning.eCenter,
				v_rule = EPositioning.eCenter,
				h_param = 0f,
				v_param = 0f
			});
		}

        /// <summary>
        /// Adds the stretched window background first, then two tiled pattern strips over it, in
        /// that order.
        /// </summary>
        void decorateMe()
        {
			UGUI_DisplayElement3x3Bitmap de_bg = new UGUI_DisplayElement3x3Bitmap();
			de_bg.m_state = string.Empty;
			de_bg.icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/window_bg");
			// The 256×256 source has 9-unit insets on each side, the same 9 units as the window's
			// padding.
			de_bg.m_rectangle = new Rect(0f, 0f, 256f, 256f);
			de_bg.m_rule_h = EPositioning.eCenter;
			de_bg.m_rule_v = EPositioning.eCenter;
			de_bg.const_left = 9f;
			de_bg.const_right = 9f;
			de_bg.const_top = 9f;
			de_bg.const_bottom = 9f;
			// Percentage modes let the background follow the window's 930×566 size instead of the
			// 256×256 source.
			de_bg.m_width_mode = ESizeMode.ePercentage;
			de_bg.m_height_mode = ESizeMode.ePercentage;
			de_bg.horizontal_tiling = false;
			de_bg.vertical_tiling = false;
            this.addDisplayElement(de_bg, false);

            // The top strip spans 9 to 921 across and 9 to 60 down, the full inner width behind
            // the title row, with the pattern tiled on both axes at an explicit size.
            this.addDisplayElement(new UGUI_DisplayElementResizableBitmap
            {
                m_state = string.Empty,
                icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/pattern"),
                m_rectangle = new Rect(9f, 9f, 912f, 51f),
                m_rule_h = EPositioning.eAbsolute,
                m_rule_v = EPositioning.eAbsolute,
                m_width_mode = ESizeMode.eExplicit,
                m_height_mode = ESizeMode.eExplicit,
                horizontal_tiling = true,
                vertical_tiling = true
            }, false);
            
            // The second strip covers 132 to 196 down at the same 912 width and lies behind the
            // column header row; its size modes are eWrap rather than eExplicit.
            this.addDisplayElement(new UGUI_DisplayElementResizableBitmap
            {
                m_state = string.Empty,
                icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/pattern"),
                m_rectangle = new Rect(9f, 132f, 912f, 64f),
                m_rule_h = EPositioning.eAbsolute,
                m_rule_v = EPositioning.eAbsolute,
                m_width_mode = ESizeMode.eWrap,
                m_height_mode = ESizeMode.eWrap,
                horizontal_tiling = true,
                vertical_tiling = true
            }, false);
        }
    }
}
