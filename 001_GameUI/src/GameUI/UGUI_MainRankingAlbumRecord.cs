/*
 * Builds an 880 by 59 ranking row: rank number, player icon and name, weapon icon, points with
 * unit, a stretched background and a bottom divider, split into columns by three separators drawn
 * in decorateMe. createChildren runs the base first, adds the separators, then creates each child.
 * Every child is attached to the row with a placement rule except two: the points labels, which
 * sit inside an hbox, and the pattern icon, which fills the row without one. The background and
 * divider build their icon data from a texture plus the standard UV rect, while the separators
 * fetch theirs whole from the textures manager.
 */
using UGUI;
using UnityEngine;

namespace GameUI
{
	public class UGUI_MainRankingAlbumRecord : UGUI_RelativeLayout
	{
		/// <summary>
		/// Sets the row's position and its 880 by 59 size. The pixel offsets and separator
		/// positions used below all assume this width.
		/// </summary>
		public UGUI_MainRankingAlbumRecord()
		{
			x = 10;
			y = 10;
			width = 880;
			height = 59;

		}

		public override void createChildren()
		{
			// The base creation comes before anything this row adds.
			base.createChildren();

			// Adds the three column separators at x 80, 328 and 520 before any child is created.
			this.decorateMe();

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

			// As an offset from the center (440 of 880), -405 lands at x 35, left of the first
			// separator at 80.
			addRule(m_label_position, new UGUI_RelativeLayout.RuleDescription()
			{
				h_rule = UGUI_Component.EPositioning.eCenter,
				v_rule = UGUI_Component.EPositioning.eCenter,
				h_param = -405,
				v_param = 0,

			});

			m_icon_player = new UGUI_DelayedIcon();
			addChild(m_icon_player);
			m_icon_player.m_name = "m_icon_player";
			m_icon_player.width = 48;
			m_icon_player.height = 48;

			// From the left edge, 90 plus the 48-pixel width ends at 138, inside the player column
			// that starts after the separator at 80.
			addRule(m_icon_player, new UGUI_RelativeLayout.RuleDescription()
			{
				h_rule = UGUI_Component.EPositioning.eLeft,
				v_rule = UGUI_Component.EPositioning.eCenter,
				h_param = 90,
				v_param = 0,

			});

			m_label_player_name = new UGUI_Label();
			addChild(m_label_player_name);
			m_label_player_name.m_name = "m_label_player_name";
			// Fixed box instead of wrap mode. Its right end at 146 + 180 = 326 stays clear of the
			// separator at 328, and clip_text with at most 2 lines keeps long names within the
			// 54-pixel height.
			m_label_player_name.width = 180;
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

			addRule(m_label_player_name, new UGUI_RelativeLayout.RuleDescription()
			{
				h_rule = UGUI_Component.EPositioning.eLeft,
				v_rule = UGUI_Component.EPositioning.eCenter,
				h_param = 146,
				v_param = 0,

			});

			m_icon_weapon = new UGUI_DelayedWeaponIcon();
			addChild(m_icon_weapon);
			m_icon_weapon.m_name = "m_icon_weapon";
			// The span 334 to 516 sits between the separators at 328 and 520.
			m_icon_weapon.width = 182;
			m_icon_weapon.height = 56;

			addRule(m_icon_weapon, new UGUI_RelativeLayout.RuleDescription()
			{
				h_rule = UGUI_Component.EPositioning.eLeft,
				v_rule = UGUI_Component.EPositioning.eCenter,
				h_param = 334,
				v_param = 0,

			});

			m_hbox_points = new UGUI_HBox();
			addChild(m_hbox_points);
			m_hbox_points.m_name = "m_hbox_points";
			m_hbox_points.width_mode = UGUI_Component.ESizeMode.eWrap;
			m_hbox_points.height_mode = UGUI_Component.ESizeMode.eWrap;
			// Wraps its two labels with a 10-pixel gap between them and centers them as a group.
			m_hbox_points.gaps = 10;
			m_hbox_points.auto_layout = UGUI_Component.EPositioning.eCenter;

			// 440 + 260 = 700 is the middle of the points column, which runs from the separator at
			// 520 to the row's right edge at 880.
			addRule(m_hbox_points, new UGUI_RelativeLayout.RuleDescription()
			{
				h_rule = UGUI_Component.EPositioning.eCenter,
				v_rule = UGUI_Component.EPositioning.eCenter,
				h_param = 260,
				v_param = 0,

			});

			m_label_points = new UGUI_Label();
			// Parented to the hbox instead of the row, so its place comes from the hbox and no
			// addRule is needed.
			m_hbox_points.addChild(m_label_points);
			m_label_points.m_name = "m_label_points";
			m_label_points.width_mode = UGUI_Component.ESizeMode.eWrap;
			m_label_points.height_mode = UGUI_Component.ESizeMode.eWrap;
			m_label_points.text = "1000090";
			m_label_points.text_horizontal_alignment = UGUI_Component.EPositioning.eCenter;
			m_label_points.rich_text = false;
			m_label_points.clip_text = false;
			m_label_points.max_lines = 0;
			m_label_points.font_name = "bebasneue";
			// At 36 points it is twice the size of the 18-point unit label beside it.
			m_label_points.font_size = 36;
			m_label_points.font_style = FontStyle.Normal;
			m_label_points.content_color = new Color32(255, 255, 255, 255);
			m_label_points.show_text_shadow = false;
			m_label_points.shadow_color = new Color32(0, 0, 0, 255);
			m_label_points.shadow_offset = new Vector2(0, 0);
			m_label_points.show_text_outline = false;

			m_label_points_name = new UGUI_Label();
			m_hbox_points.addChild(m_label_points_name);
			m_label_points_name.m_name = "m_label_points_name";
			m_label_points_name.x = 100;
			m_label_points_name.y = 100;
			m_label_points_name.width_mode = UGUI_Component.ESizeMode.eWrap;
			m_label_points_name.height_mode = UGUI_Component.ESizeMode.eWrap;
			m_label_points_name.text = "pkt";
			m_label_points_name.text_horizontal_alignment = UGUI_Component.EPositioning.eCenter;
			m_label_points_name.rich_text = false;
			m_label_points_name.clip_text = false;
			m_label_points_name.max_lines = 0;
			m_label_points_name.font_name = "bebasneue";
			m_label_points_name.font_size = 18;
			m_label_points_name.font_style = FontStyle.Normal;
			// The grey (138) keeps the unit visually secondary to the white number.
			m_label_points_name.content_color = new Color32(138, 138, 138, 255);
			m_label_points_name.show_text_shadow = false;
			m_label_points_name.shadow_color = new Color32(0, 0, 0, 255);
			m_label_points_name.shadow_offset = new Vector2(0, 0);
			m_label_points_name.show_text_outline = false;
			m_hbox_points.addWeight(m_label_points_name, 10);

			m_icon_pattern = new UGUI_Icon();
			addChild(m_icon_pattern);
			m_icon_pattern.m_name = "m_icon_pattern";
			// Full width and the row's 59-pixel height with no rule, so the pattern stretches
			// across the entire row.
			m_icon_pattern.percent_width = 100;
			m_icon_pattern.height = 59;
			// Only this child gets a zet_order. The -10 orders it apart from the labels and icons,
			// which were added to the row before it.
			m_icon_pattern.zet_order = -10;
			// The icon data is built by hand from the texture, the standard UV rect and the path
			// as its name, rather than taken whole from the textures manager.
			m_icon_pattern.icon_data = new SimpleGraphics.IconData()
			{
				m_texture = UGUI_Manager.layout_manager.m_textures_manager.getTexture("GUI_Elements/common_new/player_pattern"),
				m_uv = SimpleGraphics.IconData.RECT_STANDARD,
				m_name = "GUI_Elements/common_new/player_pattern"
			};

			m_icon_pattern.mode = UGUI_Icon.EMode.eStretch;

			m_icon_bottom_line = new UGUI_Icon();
			addChild(m_icon_bottom_line);
			m_icon_bottom_line.m_name = "m_icon_bottom_line";
			m_icon_bottom_line.percent_width = 100;
			m_icon_bottom_line.height = 2;
			// Same construction as the pattern: texture plus the standard UV rect, named by its
			// path.
			m_icon_bottom_line.icon_data = new SimpleGraphics.IconData()
			{
				m_texture = UGUI_Manager.layout_manager.m_textures_manager.getTexture("GUI_Elements/common_new/separator_header"),
				m_uv = SimpleGraphics.IconData.RECT_STANDARD,
				m_name = "GUI_Elements/common_new/separator_header"
			};
			m_icon_bottom_line.mode = UGUI_Icon.EMode.eStretch;

			// Pinned to the bottom edge and centered, spanning the full row width at 2 pixels
			// high.
			addRule(m_icon_bottom_line, new UGUI_RelativeLayout.RuleDescription()
			{
				h_rule = UGUI_Component.EPositioning.eCenter,
				v_rule = UGUI_Component.EPositioning.eBottom,
				h_param = 0,
				v_param = 0,
			});


		}

		#region decorateStyles
		/// <summary>
		/// Each separator is a 2 by 49 bitmap at an absolute x, centered vertically, which leaves 5
		/// pixels above and below in the 59-pixel row. The three x values are the column edges that
		/// the child offsets in createChildren are measured against.
		/// </summary>
		private void decorateMe()
		{
            addDisplayElement(new UGUI.UGUI_DisplayElementBitmap()
            {
                m_state = "",
                icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/table_separator"),
                m_rectangle = new Rect(80, 0, 2, 49),
                m_rule_h = UGUI_Component.EPositioning.eAbsolute,
                m_rule_v = UGUI_Component.EPositioning.eCenter
            }, false);

            addDisplayElement(new UGUI.UGUI_DisplayElementBitmap()
            {
                m_state = "",
                icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/table_separator"),
                m_rectangle = new Rect(328, 0, 2, 49),
                m_rule_h = UGUI_Component.EPositioning.eAbsolute,
                m_rule_v = UGUI_Component.EPositioning.eCenter
            }, false);

            addDisplayElement(new UGUI.UGUI_DisplayElementBitmap()
            {
                m_state = "",
                icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/table_separator"),
                m_rectangle = new Rect(520, 0, 2, 49),
                m_rule_h = UGUI_Component.EPositioning.eAbsolute,
                m_rule_v = UGUI_Component.EPositioning.eCenter
            }, false);
		}
        #endregion

		#region members
		/// <summary>
		/// Filled in by createChildren. Each field stays null until that method runs.
		/// </summary>
		public UGUI_Label			m_label_position;
		public UGUI_DelayedIcon		m_icon_player;
		public UGUI_Label			m_label_player_name;
		public UGUI_DelayedWeaponIcon m_icon_weapon;
		public UGUI_HBox			m_hbox_points;
		public UGUI_Icon			m_icon_pattern;
        public UGUI_Icon            m_icon_bottom_line;

		public UGUI_Label			m_label_points;
		public UGUI_Label			m_label_points_name;
		#endregion
	}

}
