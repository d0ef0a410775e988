/*
 * Builds one fixed-size row of a tournament ranking table. The row holds a position label, a
 * player icon, a name label, a stretched background pattern, a bottom separator line, a points
 * group and a "more" button. The constructor sets the row's own geometry. createChildren then has
 * decorateMe draw three vertical separators, and after that creates each child, adds it, styles it
 * and usually registers a relative-layout rule that anchors it inside the row. The children are
 * public fields and are null until createChildren has run.
 */
using Model;
using SimpleGraphics;
using UGUI;
using UnityEngine;
using GameUI;

namespace GameUI
{
	public class UGUI_TournamentRecord : UGUI.UGUI_RelativeLayout
	{
		public UGUI.UGUI_Label m_label_position;
		public UGUI_DelayedIcon m_icon_player;
		public UGUI.UGUI_Label m_label_player_name;
		public UGUI.UGUI_Icon m_icon_pattern;
		public UGUI.UGUI_Icon m_icon_bottom_line;
		public UGUI_ChampionshipSummaryPointsGroup m_points_sum;
		public UGUI_ButtonSmallGreenRanking m_button_more;
		
		/// <summary>
		/// The row sits at 10,10 within its parent. Its 880 by 59 size is the frame that the child
		/// rules and the separator rectangles below are measured against.
		/// </summary>
		public UGUI_TournamentRecord () : base ()
		{
			this.x = 10f;
			this.y = 10f;
			this.width = 880f;
			this.height = 59f;
		}

		public override void createChildren ()
		{
			// Base setup runs first. decorateMe adds only display elements, not children, so it
			// runs before any child exists.
			base.createChildren ();
			this.decorateMe ();
			this.m_label_position = new UGUI.UGUI_Label ();
			this.addChild (this.m_label_position);
			this.m_label_position.m_name = "m_label_position";
			this.m_label_position.width_mode = UGUI.UGUI_Component.ESizeMode.eWrap;
			this.m_label_position.height_mode = UGUI.UGUI_Component.ESizeMode.eWrap;
			this.m_label_position.text = "12702";
			this.m_label_position.text_horizontal_alignment = UGUI.UGUI_Component.EPositioning.eCenter;
			this.m_label_position.rich_text = false;
			this.m_label_position.clip_text = false;
			this.m_label_position.max_lines = 0;
			this.m_label_position.font_name = "bebasneue";
			this.m_label_position.font_size = 18;
			this.m_label_position.font_style = UnityEngine.FontStyle.Normal;
			this.m_label_position.content_color = new Color32 (255, 255, 255, 255);
			this.m_label_position.show_text_shadow = false;
			this.m_label_position.shadow_color = new Color32 (0, 0, 0, 255);
			this.m_label_position.shadow_offset = new Vector2 (0.0f, 0.0f);
			this.m_label_position.show_text_outline = false;
			// The label is centred and then shifted 400 left. In the 880-wide row the centre is
			// 440, so the label centres near x=40, in the first column before the separator at 80.
			addRule (this.m_label_position, new UGUI.UGUI_RelativeLayout.RuleDescription {
				h_rule = UGUI.UGUI_Component.EPositioning.eCenter,
				v_rule = UGUI.UGUI_Component.EPositioning.eCenter,
				h_param = -400.0f,
				v_param = 0.0f
			});
			this.m_icon_player = new UGUI_DelayedIcon ();
			this.addChild (this.m_icon_player);
			this.m_icon_player.m_name = "m_icon_player";
			this.m_icon_player.width = 48f;
			this.m_icon_player.height = 48f;
			// The icon is anchored 90 from the left edge and is 48 wide, so it spans 90 to 138.
			// That lies between the separator at 80 (2 wide, ending at 82) and the name label
			// starting at 146.
			addRule (this.m_icon_player, new UGUI.UGUI_RelativeLayout.RuleDescription {
				h_rule = UGUI.UGUI_Component.EPositioning.eLeft,
				v_rule = UGUI.UGUI_Component.EPositioning.eCenter,
				h_param = 90.0f,
				v_param = 0.0f
			});
			this.m_label_player_name = new UGUI.UGUI_Label ();
			this.addChild (this.m_label_player_name);
			this.m_label_player_name.m_name = "m_label_player_name";
			// At its base width of 117, a name starting at 146 ends at 263, before the separator
			// at 270. The label may grow to 178 wide and is clipped to two lines within 54 height.
			this.m_label_player_name.width = 117f;
			this.m_label_player_name.height = 54f;
			this.m_label_player_name.max_width = 178f;
			this.m_label_player_name.max_height = 54f;
			this.m_label_player_name.text = "JOHN SAMPLE";
			this.m_label_player_name.text_horizontal_alignment = UGUI.UGUI_Component.EPositioning.eLeft;
			this.m_label_player_name.rich_text = false;
			this.m_label_player_name.clip_text = true;
			this.m_label_player_name.max_lines = 2;
			this.m_label_player_name.font_name = "BEBASNEUE";
			this.m_label_player_name.font_size = 18;
			this.m_label_player_name.font_style = UnityEngine.FontStyle.Normal;
			this.m_label_player_name.content_color = new Color32 (255, 255, 255, 255);
			this.m_label_player_name.show_text_shadow = false;
			this.m_label_player_name.shadow_color = new Color32 (0, 0, 0, 255);
			this.m_label_player_name.shadow_offset = new Vector2 (0.0f, 0.0f);
			this.m_label_player_name.show_text_outline = false;
			addRule (this.m_label_player_name, new UGUI.UGUI_RelativeLayout.RuleDescription {
				h_rule = UGUI.UGUI_Component.EPositioning.eLeft,
				v_rule = UGUI.UGUI_Component.EPositioning.eCenter,
				h_param = 146.0f,
				v_param = 0.0f
			});
			// The pattern spans the full row width at the row's 59 height, stretched to fit.
			// zet_order is set to -10, and unlike most children no layout rule is added for it.
			this.m_icon_pattern = new UGUI.UGUI_Icon ();
			this.addChild (this.m_icon_pattern);
			this.m_icon_pattern.m_name = "m_icon_pattern";
			this.m_icon_pattern.percent_width = 100.0f;
			this.m_icon_pattern.height = 59f;
			this.m_icon_pattern.zet_order = -10;
			this.m_icon_pattern.icon_data = new IconData { m_texture = UGUI_Manager.layout_manager.m_textures_manager.getTexture ("GUI_Elements/common_new/player_pattern"), m_uv = IconData.RECT_STANDARD, m_name = "GUI_Elements/common_new/player_pattern" };
			this.m_icon_pattern.mode = UGUI.UGUI_Icon.EMode.eStretch;
			// A 2-high strip stretched across the full width and anchored bottom-centre, so it
			// sits along the row's lower edge.
			this.m_icon_bottom_line = new UGUI.UGUI_Icon ();
			this.addChild (this.m_icon_bottom_line);
			this.m_icon_bottom_line.m_name = "m_icon_bottom_line";
			this.m_icon_bottom_line.percent_width = 100.0f;
			this.m_icon_bottom_line.height = 2f;
			this.m_icon_bottom_line.icon_data = new IconData { m_texture = UGUI_Manager.layout_manager.m_textures_manager.getTexture ("GUI_Elements/common_new/separator_header"), m_uv = IconData.RECT_STANDARD, m_name = "GUI_Elements/common_new/separator_header" };
			this.m_icon_bottom_line.mode = UGUI.UGUI_Icon.EMode.eStretch;
			addRule (this.m_icon_bottom_line, new UGUI.UGUI_RelativeLayout.RuleDescription {
				h_rule = UGUI.UGUI_Component.EPositioning.eCenter,
				v_rule = UGUI.UGUI_Component.EPositioning.eBottom,
				h_param = 0.0f,
				v_param = 0.0f
			});
			// Anchored 440 from the left, which is the middle of the 880 row, between the
			// separators at 270 and 764.
			this.m_points_sum = new UGUI_ChampionshipSummaryPointsGroup ();
			this.addChild (this.m_points_sum);
			this.m_points_sum.m_name = "m_points_sum";
			addRule (this.m_points_sum, new UGUI.UGUI_RelativeLayout.RuleDescription {
				h_rule = UGUI.UGUI_Component.EPositioning.eLeft,
				v_rule = UGUI.UGUI_Component.EPositioning.eCenter,
				h_param = 440.0f,
				v_param = 0.0f
			});
			// The caption comes from the localisation key through Model.Common.GetText with null
			// as its second argument. The button is anchored 11 in from the right edge, in the
			// last column after the separator at 764.
			this.m_button_more = new UGUI_ButtonSmallGreenRanking ();
			this.addChild (this.m_button_more);
			this.m_button_more.m_name = "m_button_more";
			this.m_button_more.text = global::Model.Common.GetText ("animal.ranking.button.more", null);
			this.m_button_more.text_horizontal_alignment = UGUI.UGUI_Component.EPositioning.eCenter;
			this.m_button_more.rich_text = false;
			addRule (this.m_button_more, new UGUI.UGUI_RelativeLayout.RuleDescription {
				h_rule = UGUI.UGUI_Component.EPositioning.eRight,
				v_rule = UGUI.UGUI_Component.EPositioning.eCenter,
				h_param = -11.0f,
				v_param = 0.0f
			});
		}

		/// <summary>
		/// Adds three 2-wide, 49-high separator bitmaps at fixed x positions 80, 270 and 764, each
		/// centred vertically. In the 59-high row that leaves 5 above and below each one. They
		/// split the row into position, player, points and button columns, matching the child
		/// offsets in createChildren. If the row width or any child offset changes, these x values
		/// need changing with it.
		/// </summary>
		private void decorateMe ()
		{
			base.addDisplayElement (new UGUI.UGUI_DisplayElementBitmap {
				m_state = string.Empty,
				icon_data = UGUI_Manager.layout_manager.m_textures_manager.get ("GUI_Elements/common_new/table_separator"),
				m_rectangle = new UnityEngine.Rect (80f, 0f, 2f, 49f),
				m_rule_h = UGUI.UGUI_Component.EPositioning.eAbsolute,
				m_rule_v = UGUI.UGUI_Component.EPositioning.eCenter
			}, false);
			base.addDisplayElement (new UGUI.UGUI_DisplayElementBitmap {
				m_state = string.Empty,
				icon_data = UGUI_Manager.layout_manager.m_textures_manager.get ("GUI_Elements/common_new/table_separator"),
				m_rectangle = new UnityEngine.Rect (270f, 0f, 2f, 49f),
				m_rule_h = UGUI.UGUI_Component.EPositioning.eAbsolute,
				m_rule_v = UGUI.UGUI_Component.EPositioning.eCenter
			}, false);
			base.addDisplayElement (new UGUI.UGUI_DisplayElementBitmap {
				m_state = string.Empty,
				icon_data = UGUI_Manager.layout_manager.m_textures_manager.get ("GUI_Elements/common_new/table_separator"),
				m_rectangle = new UnityEngine.Rect (764f, 0f, 2f, 49f),
				m_rule_h = UGUI.UGUI_Component.EPositioning.eAbsolute,
				m_rule_v = UGUI.UGUI_Component.EPositioning.eCenter
			}, false);
		}
	}
}
