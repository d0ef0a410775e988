/*
 * Lays out one 880 by 59 row of a ranking table holding a position number, a player icon, a player
 * name, a weapon icon, a points group and a button whose text comes from localized text. A
 * stretched pattern and a 2-pixel bottom line complete the row. createChildren runs the base class
 * first, then decorateMe, which draws four vertical separators at fixed x positions, and only
 * after that builds the children. Most children are placed on the row by addRule. The two points
 * labels are instead added to m_hbox_points and arranged by that box. The public fields stay null
 * until createChildren runs.
 */
using UnityEngine;

namespace GameUI
{
	public class UGUI_AnimalRankingRecord : UGUI.UGUI_RelativeLayout
	{
		public UGUI.UGUI_Label m_label_position;
		public UGUI_DelayedIcon m_icon_player;
		public UGUI.UGUI_Label m_label_player_name;
		public UGUI_DelayedWeaponIcon m_icon_weapon;
		public UGUI.UGUI_HBox m_hbox_points;
		public UGUI.UGUI_Label m_label_points;
		public UGUI.UGUI_Label m_label_points_name;
		public UGUI_ButtonSmallGreenRanking m_button_more;
		public UGUI.UGUI_Icon m_icon_pattern;
		public UGUI.UGUI_Icon m_icon_bottom_line;
		
		public UGUI_AnimalRankingRecord()
		{
			x = 10f;
			y = 10f;
			width = 880f;
			height = 59f;
		}
		
		
		public override void createChildren()
		{
			base.createChildren();
			decorateMe();
			
			m_label_position = new UGUI.UGUI_Label();
			addChild(m_label_position);
			m_label_position.m_name = "m_label_position";
			m_label_position.width_mode = UGUI.UGUI_Component.ESizeMode.eWrap;
			m_label_position.height_mode = UGUI.UGUI_Component.ESizeMode.eWrap;
			m_label_position.text = "12702";
			m_label_position.text_horizontal_alignment = UGUI.UGUI_Component.EPositioning.eCenter;
			m_label_position.rich_text = false;
			m_label_position.clip_text = false;
			m_label_position.max_lines = 0;
			m_label_position.font_name = "bebasneue";
			m_label_position.font_size = 18;
			m_label_position.font_style = FontStyle.Normal;
			m_label_position.content_color = new Color32(255, 255, 255, 255);
			m_label_position.show_text_shadow = false;
			m_label_position.shadow_color = new Color32(0, 0, 0, 255);
			m_label_position.shadow_offset = new UnityEngine.Vector2(0f, 0f);
			m_label_position.show_text_outline = false;
			
			// The label is centred with h_param -405. Measured from the row's centre at 440, that
			// puts the wrapped number's centre near 440 - 405 = 35, inside the first column, which
			// ends at the separator at x 80.
			addRule(m_label_position, new UGUI.UGUI_RelativeLayout.RuleDescription(){h_rule = UGUI.UGUI_Component.EPositioning.eCenter, v_rule = UGUI.UGUI_Component.EPositioning.eCenter, h_param = -405f, v_param = 0f});
			
			m_icon_player = new UGUI_DelayedIcon();
			addChild(m_icon_player);
			m_icon_player.m_name = "m_icon_player";
			m_icon_player.width = 48f;
			m_icon_player.height = 48f;
			
			// The left-anchored offsets put the columns in sequence. The 48-pixel player icon
			// starts at 90, just past the separator at 80. The name label follows at 146, and the
			// weapon icon at 334, just past the separator at 328.
			addRule(m_icon_player, new UGUI.UGUI_RelativeLayout.RuleDescription(){h_rule = UGUI.UGUI_Component.EPositioning.eLeft, v_rule = UGUI.UGUI_Component.EPositioning.eCenter, h_param = 90f, v_param = 0f});
			
			m_label_player_name = new UGUI.UGUI_Label();
			addChild(m_label_player_name);
			m_label_player_name.m_name = "m_label_player_name";
			m_label_player_name.width = 180f;
			m_label_player_name.height = 54f;
			// max_width 178 is 2 less than the 180 width. With clip_text on and max_lines 2, a
			// long name is cut to two lines within 178 by 54. The label starts at 146 and ends at
			// 326, which keeps it short of the separator at 328.
			m_label_player_name.max_width = 178f;
			m_label_player_name.max_height = 54f;
			m_label_player_name.text = "JOHN SAMPLE";
			m_label_player_name.text_horizontal_alignment = UGUI.UGUI_Component.EPositioning.eLeft;
			m_label_player_name.rich_text = false;
			m_label_player_name.clip_text = true;
			m_label_player_name.max_lines = 2;
			m_label_player_name.font_name = "BEBASNEUE";
			m_label_player_name.font_size = 18;
			m_label_player_name.font_style = FontStyle.Normal;
			m_label_player_name.content_color = new Color32(255, 255, 255, 255);
			m_label_player_name.show_text_shadow = false;
			m_label_player_name.shadow_color = new Color32(0, 0, 0, 255);
			m_label_player_name.shadow_offset = new UnityEngine.Vector2(0f, 0f);
			m_label_player_name.show_text_outline = false;
			
			addRule(m_label_player_name, new UGUI.UGUI_RelativeLayout.RuleDescription(){h_rule = UGUI.UGUI_Component.EPositioning.eLeft, v_rule = UGUI.UGUI_Component.EPositioning.eCenter, h_param = 146f, v_param = 0f});
			
			m_icon_weapon = new UGUI_DelayedWeaponIcon();
			addChild(m_icon_weapon);
			m_icon_weapon.m_name = "m_icon_weapon";
			// Starting at 334, the 182-pixel weapon icon ends at 516, before the separator at 520.
			m_icon_weapon.width = 182f;
			m_icon_weapon.height = 56f;
			
			addRule(m_icon_weapon, new UGUI.UGUI_RelativeLayout.RuleDescription(){h_rule = UGUI.UGUI_Component.EPositioning.eLeft, v_rule = UGUI.UGUI_Component.EPositioning.eCenter, h_param = 334f, v_param = 0f});
			
			m_hbox_points = new UGUI.UGUI_HBox();
			addChild(m_hbox_points);
			m_hbox_points.m_name = "m_hbox_points";
			m_hbox_points.width_mode = UGUI.UGUI_Component.ESizeMode.eWrap;
			m_hbox_points.height_mode = UGUI.UGUI_Component.ESizeMode.eWrap;
			m_hbox_points.gaps = 10f;
			m_hbox_points.auto_layout = UGUI.UGUI_Component.EPositioning.eCenter;
			
			// The box is centred with h_param 210, so its centre sits near 440 + 210 = 650,
			// between the separators at 520 and 750.
			addRule(m_hbox_points, new UGUI.UGUI_RelativeLayout.RuleDescription(){h_rule = UGUI.UGUI_Component.EPositioning.eCenter, v_rule = UGUI.UGUI_Component.EPositioning.eCenter, h_param = 210f, v_param = 0f});
			
			m_label_points = new UGUI.UGUI_Label();
			// This label is added to the box rather than the row, so it gets no addRule. The box
			// places it beside m_label_points_name with a 10-pixel gap.
			m_hbox_points.addChild(m_label_points);
			m_label_points.m_name = "m_label_points";
			m_label_points.width_mode = UGUI.UGUI_Component.ESizeMode.eWrap;
			m_label_points.height_mode = UGUI.UGUI_Component.ESizeMode.eWrap;
			m_label_points.text = "1000090";
			m_label_points.text_horizontal_alignment = UGUI.UGUI_Component.EPositioning.eCenter;
			m_label_points.rich_text = false;
			m_label_points.clip_text = false;
			m_label_points.max_lines = 0;
			m_label_points.font_name = "bebasneue";
			m_label_points.font_size = 36;
			m_label_points.font_style = FontStyle.Normal;
			m_label_points.content_color = new Color32(255, 255, 255, 255);
			m_label_points.show_text_shadow = false;
			m_label_points.shadow_color = new Color32(0, 0, 0, 255);
			m_label_points.shadow_offset = new UnityEngine.Vector2(0f, 0f);
			m_label_points.show_text_outline = false;
			
			m_label_points_name = new UGUI.UGUI_Label();
			m_hbox_points.addChild(m_label_points_name);
			m_label_points_name.m_name = "m_label_points_name";
			m_label_points_name.x = 100f;
			m_label_points_name.y = 100f;
			m_label_points_name.width_mode = UGUI.UGUI_Component.ESizeMode.eWrap;
			m_label_points_name.height_mode = UGUI.UGUI_Component.ESizeMode.eWrap;
			m_label_points_name.text = "pkt";
			m_label_points_name.text_horizontal_alignment = UGUI.UGUI_Component.EPositioning.eCenter;
			m_label_points_name.rich_text = false;
			m_label_points_name.clip_text = false;
			m_label_points_name.max_lines = 0;
			m_label_points_name.font_name = "bebasneue";
			m_label_points_name.font_size = 18;
			m_label_points_name.font_style = FontStyle.Normal;
			// The grey (138, 138, 138) sets the unit text apart from the white 36-point number.
			m_label_points_name.content_color = new Color32(138, 138, 138, 255);
			m_label_points_name.show_text_shadow = false;
			m_label_points_name.shadow_color = new Color32(0, 0, 0, 255);
			m_label_points_name.shadow_offset = new UnityEngine.Vector2(0f, 0f);
			m_label_points_name.show_text_outline = false;
			
			// Only the unit label is given a weight in the box; the points label gets none.
			m_hbox_points.addWeight(m_label_points_name, 10);
			
			m_button_more = new UGUI_ButtonSmallGreenRanking();
			addChild(m_button_more);
			m_button_more.m_name = "m_button_more";
			// Setting text here replaces the "MORE" that UGUI_ButtonSmallGreenRanking sets in its
			// constructor, because that constructor has already run at new.
			m_button_more.text = Model.Common.GetText("animal.ranking.button.more", null);
			m_button_more.text_horizontal_alignment = UGUI.UGUI_Component.EPositioning.eCenter;
			m_button_more.rich_text = false;
			
			// The button is anchored to the right with -16. The 91-pixel button then spans about
			// 880 - 16 - 91 = 773 to 864, to the right of the separator at 750.
			addRule(m_button_more, new UGUI.UGUI_RelativeLayout.RuleDescription(){h_rule = UGUI.UGUI_Component.EPositioning.eRight, v_rule = UGUI.UGUI_Component.EPositioning.eCenter, h_param = -16f, v_param = 0f});
			
			m_icon_pattern = new UGUI.UGUI_Icon();
			addChild(m_icon_pattern);
			m_icon_pattern.m_name = "m_icon_pattern";
			m_icon_pattern.percent_width = 100f;
			m_icon_pattern.height = 59f;
			// zet_order -10 orders the pattern below children that keep the default order or use a
			// higher one. Its height of 59 matches the row. It is given no addRule.
			m_icon_pattern.zet_order = -10;
			m_icon_pattern.icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/player_pattern");
			m_icon_pattern.mode = UGUI.UGUI_Icon.EMode.eStretch;
			
			m_icon_bottom_line = new UGUI.UGUI_Icon();
			addChild(m_icon_bottom_line);
			m_icon_bottom_line.m_name = "m_icon_bottom_line";
			m_icon_bottom_line.percent_width = 100f;
			m_icon_bottom_line.height = 2f;
			m_icon_bottom_line.icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/separator_header");
			m_icon_bottom_line.mode = UGUI.UGUI_Icon.EMode.eStretch;
			
			// Anchored at the bottom with zero offsets and 100 percent width, the 2-pixel line
			// runs along the row's lower edge.
			addRule(m_icon_bottom_line, new UGUI.UGUI_RelativeLayout.RuleDescription(){h_rule = UGUI.UGUI_Component.EPositioning.eCenter, v_rule = UGUI.UGUI_Component.EPositioning.eBottom, h_param = 0f, v_param = 0f});
		}
		
		
		/// <summary>
		/// Adds four 2 by 49 separators at absolute x positions 80, 328, 520 and 750. Being
		/// vertically centred in the 59-pixel row, each leaves 5 pixels above and below. The child
		/// offsets in createChildren fall between these x positions, so moving a separator means
		/// checking the neighbouring children.
		/// </summary>
		private void decorateMe()
		{
			addDisplayElement(new UGUI.UGUI_DisplayElementBitmap(){m_state = string.Empty, icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/table_separator"), m_rectangle = new Rect(80f, 0f, 2f, 49f), m_rule_h = UGUI.UGUI_Component.EPositioning.eAbsolute, m_rule_v = UGUI.UGUI_Component.EPositioning.eCenter}, false);
			addDisplayElement(new UGUI.UGUI_DisplayElementBitmap(){m_state = string.Empty, icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/table_separator"), m_rectangle = new Rect(328f, 0f, 2f, 49f), m_rule_h = UGUI.UGUI_Component.EPositioning.eAbsolute, m_rule_v = UGUI.UGUI_Component.EPositioning.eCenter}, false);
			addDisplayElement(new UGUI.UGUI_DisplayElementBitmap(){m_state = string.Empty, icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/table_separator"), m_rectangle = new Rect(520f, 0f, 2f, 49f), m_rule_h = UGUI.UGUI_Component.EPositioning.eAbsolute, m_rule_v = UGUI.UGUI_Component.EPositioning.eCenter}, false);
			addDisplayElement(new UGUI.UGUI_DisplayElementBitmap(){m_state = string.Empty, icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/table_separator"), m_rectangle = new Rect(750f, 0f, 2f, 49f), m_rule_h = UGUI.UGUI_Component.EPositioning.eAbsolute, m_rule_v = UGUI.UGUI_Component.EPositioning.eCenter}, false);
		}
	}
}
