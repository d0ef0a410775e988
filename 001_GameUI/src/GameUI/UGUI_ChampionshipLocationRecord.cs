/*
 * Builds one 880×59 row of a ranking table: a position number, a player icon, a player name, a
 * summary points group and a "more" button. These sit over a full-width stretched pattern, with a
 * 2-px separator line along the bottom. createChildren calls decorateMe before adding any child,
 * and decorateMe draws three vertical separators at fixed x offsets 80, 270 and 764, which split
 * the row into columns. Each child other than the pattern is placed with addRule against the row.
 * The constructor sets only the starting rectangle.
 */
using UnityEngine;
using UGUI;

namespace GameUI
{
	public class UGUI_ChampionshipLocationRecord : UGUI_RelativeLayout
	{
		public UGUI_Label m_label_position;
		public UGUI_DelayedIcon m_icon_player;
		public UGUI_Label m_label_player_name;
		public UGUI_Icon m_icon_pattern;
		public UGUI_Icon m_icon_bottom_line;
		public UGUI_ChampionshipSummaryPointsGroup m_points_sum;
		public UGUI_ButtonSmallGreenRanking m_button_more;
		/// <summary>
		/// Starting rectangle: position (10, 10) and size 880×59. The column offsets used below,
		/// such as 90, 146, 440 and the separators, are counted within this 880 px width.
		/// </summary>
		public UGUI_ChampionshipLocationRecord()
		{
			x = 10;
			y = 10;
			width = 880;
			height = 59;
		}
		public override void createChildren()
		{
			base.createChildren();
			decorateMe();
			// Position number: white, font size 18, with wrapping width and height, so its size
			// follows the text, which starts as "12702".
			m_label_position = new UGUI_Label();
			addChild(m_label_position);
			m_label_position.m_name = "m_label_position";
			m_label_position.width_mode = UGUI_Component.ESizeMode.eWrap;
			m_label_position.height_mode = UGUI_Component.ESizeMode.eWrap;
			m_label_position.text = "12702";
			m_label_position.text_horizontal_alignment = UGUI_Component.EPositioning.eCenter;
			m_label_position.rich_text = false;
			m_label_position.clip_text = false;
			m_label_position.max_lines = 0;
			m_label_position.font_name = "bebasneue";
			m_label_position.font_size = 18;
			m_label_position.font_style = FontStyle.Normal;
			m_label_position.content_color = new Color32(255, 255, 255, 255);
			m_label_position.show_text_shadow = false;
			m_label_position.shadow_color = new Color32(0, 0, 0, 255);
			m_label_position.shadow_offset = new Vector2(0, 0);
			m_label_position.show_text_outline = false;
			// Centred with h_param −400. Measured from the 440 px middle of the row, that puts the
			// label's centre near x 40, between the left edge and the first separator at x 80.
			addRule(m_label_position, new RuleDescription
			{
				h_rule = UGUI_Component.EPositioning.eCenter,
				v_rule = UGUI_Component.EPositioning.eCenter,
				h_param = -400,
				v_param = 0,
			}
			);
			// A 48×48 player icon, left-anchored at x 90. It spans x 90 to 138, just right of the
			// separator at 80 and 8 px before the name at 146.
			m_icon_player = new UGUI_DelayedIcon();
			addChild(m_icon_player);
			m_icon_player.m_name = "m_icon_player";
			m_icon_player.width = 48;
			m_icon_player.height = 48;
			addRule(m_icon_player, new RuleDescription
			{
				h_rule = UGUI_Component.EPositioning.eLeft,
				v_rule = UGUI_Component.EPositioning.eCenter,
				h_param = 90,
				v_param = 0,
			}
			);
			// Player name: at most two lines, with clip_text on. Its width starts at 117, and
			// max_width and max_height are 178 and 54.
			m_label_player_name = new UGUI_Label();
			addChild(m_label_player_name);
			m_label_player_name.m_name = "m_label_player_name";
			m_label_player_name.width = 117;
			m_label_player_name.height = 54;
			m_label_player_name.max_width = 178;
			m_label_player_name.max_height = 54;
			m_label_player_name.text = "JOHN SAMPLE";
			m_label_player_name.text_horizontal_alignment = UGUI_Component.EPositioning.eLeft;
			m_label_player_name.rich_text = false;
			m_label_player_name.clip_text = true;
			m_label_player_name.max_lines = 2;
			m_label_player_name.font_name = "BEBASNEUE";
			m_label_player_name.font_size = 18;
			m_label_player_name.font_style = FontStyle.Normal;
			m_label_player_name.content_color = new Color32(255, 255, 255, 255);
			m_label_player_name.show_text_shadow = false;
			m_label_player_name.shadow_color = new Color32(0, 0, 0, 255);
			m_label_player_name.shadow_offset = new Vector2(0, 0);
			m_label_player_name.show_text_outline = false;
			// Left edge at x 146. With the starting width of 117, the name ends at 146 + 117 =
			// 263, just before the separator at 270.
			addRule(m_label_player_name, new RuleDescription
			{
				h_rule = UGUI_Component.EPositioning.eLeft,
				v_rule = UGUI_Component.EPositioning.eCenter,
				h_param = 146,
				v_param = 0,
			}
			);
			// Background pattern: 100% width and 59 px height, matching the row, stretched, with
			// no addRule. It is the only child given a zet_order, here −10.
			m_icon_pattern = new UGUI_Icon();
			addChild(m_icon_pattern);
			m_icon_pattern.m_name = "m_icon_pattern";
			m_icon_pattern.percent_width = 100;
			m_icon_pattern.height = 59;
			m_icon_pattern.zet_order = -10;
			m_icon_pattern.icon_data = new SimpleGraphics.IconData
			{
				m_texture = UGUI_Manager.layout_manager.m_textures_manager.getTexture("GUI_Elements/common_new/player_pattern"),
				m_uv = SimpleGraphics.IconData.RECT_STANDARD,
				m_name = "GUI_Elements/common_new/player_pattern",
			}
			;
			m_icon_pattern.mode = UGUI_Icon.EMode.eStretch;
			// The bottom separator: full width, 2 px high, stretched, and anchored to the bottom
			// centre of the row.
			m_icon_bottom_line = new UGUI_Icon();
			addChild(m_icon_bottom_line);
			m_icon_bottom_line.m_name = "m_icon_bottom_line";
			m_icon_bottom_line.percent_width = 100;
			m_icon_bottom_line.height = 2;
			m_icon_bottom_line.icon_data = new SimpleGraphics.IconData
			{
				m_texture = UGUI_Manager.layout_manager.m_textures_manager.getTexture("GUI_Elements/common_new/separator_header"),
				m_uv = SimpleGraphics.IconData.RECT_STANDARD,
				m_name = "GUI_Elements/common_new/separator_header",
			}
			;
			m_icon_bottom_line.mode = UGUI_Icon.EMode.eStretch;
			addRule(m_icon_bottom_line, new RuleDescription
			{
				h_rule = UGUI_Component.EPositioning.eCenter,
				v_rule = UGUI_Component.EPositioning.eBottom,
				h_param = 0,
				v_param = 0,
			}
			);
			// The points group sets no size here. Its left edge is placed at x 440, the horizontal
			// middle of the 880 px row.
			m_points_sum = new UGUI_ChampionshipSummaryPointsGroup();
			addChild(m_points_sum);
			m_points_sum.m_name = "m_points_sum";
			addRule(m_points_sum, new RuleDescription
			{
				h_rule = UGUI_Component.EPositioning.eLeft,
				v_rule = UGUI_Component.EPositioning.eCenter,
				h_param = 440,
				v_param = 0,
			}
			);
			// The button text comes from a GetText key. The button is anchored 11 px from the
			// right edge, in the last column after the separator at 764.
			m_button_more = new UGUI_ButtonSmallGreenRanking();
			addChild(m_button_more);
			m_button_more.m_name = "m_button_more";
			m_button_more.text = Model.Common.GetText("animal.ranking.button.more");
			m_button_more.text_horizontal_alignment = UGUI_Component.EPositioning.eCenter;
			m_button_more.rich_text = false;
			addRule(m_button_more, new RuleDescription
			{
				h_rule = UGUI_Component.EPositioning.eRight,
				v_rule = UGUI_Component.EPositioning.eCenter,
				h_param = -11,
				v_param = 0,
			}
			);
		}
		/// <summary>
		/// The three separators use absolute x positions (80, 270, 764) with vertical centring.
		/// Each is 2×49, leaving (59 − 49) / 2 = 5 px above and below within the row.
		/// </summary>
		private void decorateMe()
		{
			addDisplayElement(new UGUI_DisplayElementBitmap
			{
				m_state = string.Empty,
				icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/table_separator"),
				m_rectangle = new Rect(80, 0, 2, 49),
				m_rule_h = UGUI_Component.EPositioning.eAbsolute,
				m_rule_v = UGUI_Component.EPositioning.eCenter,
			}
			, false);
			addDisplayElement(new UGUI_DisplayElementBitmap
			{
				m_state = string.Empty,
				icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/table_separator"),
				m_rectangle = new Rect(270, 0, 2, 49),
				m_rule_h = UGUI_Component.EPositioning.eAbsolute,
				m_rule_v = UGUI_Component.EPositioning.eCenter,
			}
			, false);
			addDisplayElement(new UGUI_DisplayElementBitmap
			{
				m_state = string.Empty,
				icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/table_separator"),
				m_rectangle = new Rect(764, 0, 2, 49),
				m_rule_h = UGUI_Component.EPositioning.eAbsolute,
				m_rule_v = UGUI_Component.EPositioning.eCenter,
			}
			, false);
		}
	}
}
