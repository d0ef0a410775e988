/*
 * Builds one ranking-table row: an 880 by 59 relative layout holding a rank number, a player icon
 * and name, a weapon icon, a points value with its unit, a stretched background pattern and a
 * bottom divider. The constructor fixes the row's size. createChildren calls the base first, then
 * decorateMe to draw three vertical separators, then creates and places each child. Every child is
 * kept in a public field, so the row's text and icons can be reached after createChildren has run.
 */
using UGUI;
using UnityEngine;

namespace GameUI
{
	public class UGUI_LocationRankingRecord : UGUI_RelativeLayout
	{
		/// <summary>
		/// A fixed 880 by 59 frame. Every offset in createChildren and every separator x in
		/// decorateMe is a pixel value inside this width.
		/// </summary>
		public UGUI_LocationRankingRecord()
		{
			x = 10;
			y = 10;
			width = 880;
			height = 59;

		}

		public override void createChildren()
		{
			// The base setup runs before this row adds its own separators and children.
			base.createChildren();

			// Draws the separators at x 80, 328 and 520. These split the row into rank, player,
			// weapon and points columns, and the child offsets below are chosen to fit between
			// them.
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

			// Read as an offset from the row's center (440), -405 puts the rank at x 35. That is
			// inside the first column, which ends at the separator at 80.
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

			// Anchored 90 from the left with width 48, the icon spans x 90 to 138, just right of
			// the separator at 80.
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
			// Unlike the wrapped labels, this one has a fixed 180 by 54 box. 146 + 180 = 326 ends
			// two pixels before the separator at 328, and clip_text with max_lines 2 holds a long
			// name to two 18-point lines inside that box.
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
			// 334 + 182 = 516, so the weapon icon fits between the separators at 328 and 520.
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
			// Sizes itself to its two labels and sets them side by side with a 10-pixel gap, so
			// the labels need no rules of their own.
			m_hbox_points.gaps = 10;
			m_hbox_points.auto_layout = UGUI_Component.EPositioning.eCenter;

			// Taken from the row's center, +260 gives 700. That is the midpoint of the last
			// column, between the separator at 520 and the right edge at 880.
			addRule(m_hbox_points, new UGUI_RelativeLayout.RuleDescription()
			{
				h_rule = UGUI_Component.EPositioning.eCenter,
				v_rule = UGUI_Component.EPositioning.eCenter,
				h_param = 260,
				v_param = 0,

			});

			m_label_points = new UGUI_Label();
			// Added to the hbox rather than the row, so it gets no addRule and follows the hbox's
			// centered layout.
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
			// The grey (138) sets the unit text apart from the white 36-point value beside it.
			m_label_points_name.content_color = new Color32(138, 138, 138, 255);
			m_label_points_name.show_text_shadow = false;
			m_label_points_name.shadow_color = new Color32(0, 0, 0, 255);
			m_label_points_name.shadow_offset = new Vector2(0, 0);
			m_label_points_name.show_text_outline = false;
			m_hbox_points.addWeight(m_label_points_name, 10);

			m_icon_pattern = new UGUI_Icon();
			addChild(m_icon_pattern);
			m_icon_pattern.m_name = "m_icon_pattern";
			// Full width at the row's own 59-pixel height, with no placement rule, so the
			// stretched pattern covers the whole row.
			m_icon_pattern.percent_width = 100;
			m_icon_pattern.height = 59;
			// This is the only child given a zet_order. The -10 sets its stacking apart from the
			// text and icons, even though it is added after them.
			m_icon_pattern.zet_order = -10;
			m_icon_pattern.icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/player_pattern");
			m_icon_pattern.mode = UGUI_Icon.EMode.eStretch;

			m_icon_bottom_line = new UGUI_Icon();
			addChild(m_icon_bottom_line);
			m_icon_bottom_line.m_name = "m_icon_bottom_line";
			m_icon_bottom_line.percent_width = 100;
			m_icon_bottom_line.height = 2;
			m_icon_bottom_line.icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/separator_header");
			m_icon_bottom_line.mode = UGUI_Icon.EMode.eStretch;

			// A full-width 2-pixel strip pinned to the bottom edge, with no horizontal offset.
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
		/// Each separator is a 2 by 49 bitmap placed at an absolute x and centered vertically. In a
		/// 59-pixel row that leaves (59 - 49) / 2 = 5 pixels above and below. Moving any x here
		/// also means shifting the child offsets in createChildren that sit against it.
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
		/// Assigned only in createChildren, so each field is null until that method has run.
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
