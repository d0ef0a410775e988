/*
 * Builds one 880 by 59 ranking row with these parts: a rank number, a player avatar and name,
 * three per-column points groups, a summary points group and a button on the right. They sit over
 * a stretched background pattern with a separator line along the bottom. decorateMe first adds six
 * vertical separator bitmaps, and then createChildren adds children whose left offsets line up
 * with those separators. Moving a column therefore means changing both the rule offset and the
 * matching separator x. Every child field is null until createChildren runs, and the label texts
 * set here are fixed sample values.
 */
using UGUI;
using SimpleGraphics;
using UnityEngine;
using Model;

namespace GameUI
{
    public class UGUI_ChampionshipSpeciesRecord : UGUI_RelativeLayout
    {

		public UGUI_Label m_label_position;
		public UGUI_DelayedIcon m_icon_player;
		public UGUI_Label m_label_player_name;
		public UGUI_Icon m_icon_pattern;
		public UGUI_Icon m_icon_bottom_line;
		public UGUI_ChampionshipSpeciesPointsGroup m_points_first;
		public UGUI_ChampionshipSpeciesPointsGroup m_points_second;
		public UGUI_ChampionshipSpeciesPointsGroup m_points_third;
		public UGUI_ChampionshipSummaryPointsGroup m_points_sum;
		public UGUI_ButtonSmallGreenRanking m_button_more;
		
		public UGUI_ChampionshipSpeciesRecord()
		{
			// x and y of 10 place the row within its parent. The height of 59 equals the
			// background pattern's height, so the pattern covers the whole row.
			x = 10;
			y = 10;
			width = 880;
			height = 59;
		}

		public override void createChildren()
		{
			base.createChildren();
			
			// --- populating layer decorateMe
			decorateMe();
			
			// --- populating layer main
			// m_label_position (UGUI_Label)
			m_label_position = new UGUI_Label();
			this.addChild(m_label_position);
			m_label_position.m_name = "m_label_position";
			m_label_position.width_mode = ESizeMode.eWrap;
			m_label_position.height_mode = ESizeMode.eWrap;
			m_label_position.text = @"12702";
			m_label_position.text_horizontal_alignment = EPositioning.eCenter;
			m_label_position.rich_text = false;
			m_label_position.clip_text = false;
			m_label_position.max_lines = 0;
			m_label_position.font_name = "bebasneue";
			m_label_position.font_size = 18;
			m_label_position.font_style = FontStyle.Normal;
			m_label_position.content_color = new Color32(0xff, 0xff, 0xff, 0xff);
			m_label_position.show_text_shadow = false;
			m_label_position.shadow_color = new Color32(0x00, 0x00, 0x00, 0xff);
			m_label_position.shadow_offset = new Vector2(0, 0);
			m_label_position.show_text_outline = false;
			// A centre rule of -400 in the 880-wide row puts the label's centre at 440 - 400 = 40.
			// That is the middle of the first column, which ends at the separator at x 80.
			addRule(m_label_position, new RuleDescription { h_rule = EPositioning.eCenter, v_rule = EPositioning.eCenter, h_param = -400, v_param = 0 });
			
			// m_icon_player (UGUI_DelayedIcon)
			m_icon_player = new UGUI_DelayedIcon();
			this.addChild(m_icon_player);
			m_icon_player.m_name = "m_icon_player";
			m_icon_player.width = 48;
			m_icon_player.height = 48;
			// The avatar spans x 90 to 138, just past the separator at 80, and the name label
			// starts at 146, leaving an 8 px gap.
			addRule(m_icon_player, new RuleDescription { h_rule = EPositioning.eLeft, v_rule = EPositioning.eCenter, h_param = 90, v_param = 0 });
			
			// m_label_player_name (UGUI_Label)
			m_label_player_name = new UGUI_Label();
			this.addChild(m_label_player_name);
			m_label_player_name.m_name = "m_label_player_name";
			m_label_player_name.width = 117;
			m_label_player_name.height = 54;
			m_label_player_name.max_width = 178;
			m_label_player_name.max_height = 54;
			m_label_player_name.text = @"SAMPLE PLAYER";
			m_label_player_name.text_horizontal_alignment = EPositioning.eLeft;
			m_label_player_name.rich_text = false;
			// Clipping, two lines at most and a max height of 54 keep long names within a box
			// smaller than the 59 px row.
			m_label_player_name.clip_text = true;
			m_label_player_name.max_lines = 2;
			m_label_player_name.font_name = "BEBASNEUE";
			m_label_player_name.font_size = 18;
			m_label_player_name.font_style = FontStyle.Normal;
			m_label_player_name.content_color = new Color32(0xff, 0xff, 0xff, 0xff);
			m_label_player_name.show_text_shadow = false;
			m_label_player_name.shadow_color = new Color32(0x00, 0x00, 0x00, 0xff);
			m_label_player_name.shadow_offset = new Vector2(0, 0);
			m_label_player_name.show_text_outline = false;
			addRule(m_label_player_name, new RuleDescription { h_rule = EPositioning.eLeft, v_rule = EPositioning.eCenter, h_param = 146, v_param = 0 });
			
			// m_icon_pattern (UGUI_Icon)
			m_icon_pattern = new UGUI_Icon();
			this.addChild(m_icon_pattern);
			m_icon_pattern.m_name = "m_icon_pattern";
			m_icon_pattern.percent_width = 100;
			m_icon_pattern.height = 59;
			// A z order of -10 puts the pattern below elements with a higher z order. It has no
			// rule; percent_width 100 and a height of 59 make it cover the row.
			m_icon_pattern.zet_order = -10;
			m_icon_pattern.icon_data = new IconData { m_texture = UGUI_Manager.layout_manager.m_textures_manager.getTexture("GUI_Elements/common_new/player_pattern"), m_uv = IconData.RECT_STANDARD, m_name = "GUI_Elements/common_new/player_pattern" };
			m_icon_pattern.mode = UGUI_Icon.EMode.eStretch;
			
			// m_icon_bottom_line (UGUI_Icon)
			m_icon_bottom_line = new UGUI_Icon();
			this.addChild(m_icon_bottom_line);
			m_icon_bottom_line.m_name = "m_icon_bottom_line";
			m_icon_bottom_line.percent_width = 100;
			m_icon_bottom_line.height = 2;
			m_icon_bottom_line.icon_data = new IconData { m_texture = UGUI_Manager.layout_manager.m_textures_manager.getTexture("GUI_Elements/common_new/separator_header"), m_uv = IconData.RECT_STANDARD, m_name = "GUI_Elements/common_new/separator_header" };
			m_icon_bottom_line.mode = UGUI_Icon.EMode.eStretch;
			// A 2 px line anchored to the bottom across the full width marks the lower edge of the
			// row.
			addRule(m_icon_bottom_line, new RuleDescription { h_rule = EPositioning.eCenter, v_rule = EPositioning.eBottom, h_param = 0, v_param = 0 });
			
			// m_points_first (UGUI_ChampionshipSpeciesPointsGroup)
			m_points_first = new UGUI_ChampionshipSpeciesPointsGroup();
			this.addChild(m_points_first);
			m_points_first.m_name = "m_points_first";
			// The three points groups start at 270, 378 and 486. These are the x values of the
			// separators drawn in decorateMe, spaced 108 apart.
			addRule(m_points_first, new RuleDescription { h_rule = EPositioning.eLeft, v_rule = EPositioning.eCenter, h_param = 270, v_param = 0 });
			
			// m_points_second (UGUI_ChampionshipSpeciesPointsGroup)
			m_points_second = new UGUI_ChampionshipSpeciesPointsGroup();
			this.addChild(m_points_second);
			m_points_second.m_name = "m_points_second";
			addRule(m_points_second, new RuleDescription { h_rule = EPositioning.eLeft, v_rule = EPositioning.eCenter, h_param = 378, v_param = 0 });
			
			// m_points_third (UGUI_ChampionshipSpeciesPointsGroup)
			m_points_third = new UGUI_ChampionshipSpeciesPointsGroup();
			this.addChild(m_points_third);
			m_points_third.m_name = "m_points_third";
			addRule(m_points_third, new RuleDescription { h_rule = EPositioning.eLeft, v_rule = EPositioning.eCenter, h_param = 486, v_param = 0 });
			
			// m_points_sum (UGUI_ChampionshipSummaryPointsGroup)
			m_points_sum = new UGUI_ChampionshipSummaryPointsGroup();
			this.addChild(m_points_sum);
			m_points_sum.m_name = "m_points_sum";
			// The summary group starts 4 px after the separator at 594 and, being 168 wide,
			// reaches to 766.
			addRule(m_points_sum, new RuleDescription { h_rule = EPositioning.eLeft, v_rule = EPositioning.eCenter, h_param = 598, v_param = 0 });
			
			// m_button_more (UGUI_ButtonSmallGreenRanking)
			m_button_more = new UGUI_ButtonSmallGreenRanking();
			this.addChild(m_button_more);
			m_button_more.m_name = "m_button_more";
			// The button text is looked up by key through Common.GetText, unlike the labels above,
			// whose texts are literals.
			m_button_more.text = Common.GetText("animal.ranking.button.more");
			m_button_more.text_horizontal_alignment = EPositioning.eCenter;
			m_button_more.rich_text = false;
			// The button sits 11 px in from the right edge, inside the last column, which begins
			// at the separator at 764.
			addRule(m_button_more, new RuleDescription { h_rule = EPositioning.eRight, v_rule = EPositioning.eCenter, h_param = -11, v_param = 0 });
		}


		private void decorateMe()
		{
			// Each separator is 2 by 49, absolute in x and centred vertically, so it leaves 5 px
			// above and below in the 59 px row. The six x values, 80, 270, 378, 486, 594 and 764,
			// bound the seven columns the children are placed in.
			addDisplayElement(new UGUI_DisplayElementBitmap { m_state = string.Empty, icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/table_separator"), m_rectangle = new Rect(80, 0, 2, 49), m_rule_h = EPositioning.eAbsolute, m_rule_v = EPositioning.eCenter });
			addDisplayElement(new UGUI_DisplayElementBitmap { m_state = string.Empty, icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/table_separator"), m_rectangle = new Rect(270, 0, 2, 49), m_rule_h = EPositioning.eAbsolute, m_rule_v = EPositioning.eCenter });
			addDisplayElement(new UGUI_DisplayElementBitmap { m_state = string.Empty, icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/table_separator"), m_rectangle = new Rect(378, 0, 2, 49), m_rule_h = EPositioning.eAbsolute, m_rule_v = EPositioning.eCenter });
			addDisplayElement(new UGUI_DisplayElementBitmap { m_state = string.Empty, icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/table_separator"), m_rectangle = new Rect(486, 0, 2, 49), m_rule_h = EPositioning.eAbsolute, m_rule_v = EPositioning.eCenter });
			addDisplayElement(new UGUI_DisplayElementBitmap { m_state = string.Empty, icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/table_separator"), m_rectangle = new Rect(594, 0, 2, 49), m_rule_h = EPositioning.eAbsolute, m_rule_v = EPositioning.eCenter });
			addDisplayElement(new UGUI_DisplayElementBitmap { m_state = string.Empty, icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/table_separator"), m_rectangle = new Rect(764, 0, 2, 49), m_rule_h = EPositioning.eAbsolute, m_rule_v = EPositioning.eCenter });
		}
    }
}
