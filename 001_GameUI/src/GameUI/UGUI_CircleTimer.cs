/*
 * Builds a 188 by 150 countdown panel for the starter pack window on a relative layout.
 * createChildren runs the base setup and adds the background bitmap through decorateMe. It then
 * adds a localized caption anchored near the top and a horizontal box, centered below it, that
 * holds three number and unit label pairs. Every label starts with fixed text, 99 for numbers and
 * M for units, and all children are public fields, so code outside this class must write the
 * remaining time into them after createChildren has run. Numbers are larger white text and units
 * smaller grey text, both in the same font.
 */
using UnityEngine;
using UGUI;
using Model;

namespace GameUI
{
	public class UGUI_CircleTimer : UGUI_RelativeLayout
	{
		public UGUI_CircleTimer() : base ()
		{
			x = 100f;
			y = 100f;
			// This 188 by 150 size matches the background rectangle in decorateMe.
			width = 188f;
			height = 150f;
		}

		public override void createChildren()
		{
			base.createChildren();
			
			// The background is registered before any child is added.
			decorateMe();
			
			m_info_label = new UGUI_Label();
			addChild(m_info_label);
			m_info_label.m_name = "m_info_label";
			m_info_label.x = 100f;
			m_info_label.y = 100f;
			// Width and height use eWrap mode instead of fixed sizes. The rule added below centers
			// the label horizontally and sets a vertical parameter of 35 from the top.
			m_info_label.width_mode = ESizeMode.eWrap;
			m_info_label.height_mode = ESizeMode.eWrap;
			m_info_label.text = Common.GetText("starter.pack.window.valid.until");
			m_info_label.text_horizontal_alignment = EPositioning.eCenter;
			m_info_label.rich_text = false;
			m_info_label.font_name = @"bebasneue";
			m_info_label.font_size = 22;
			m_info_label.font_style = UnityEngine.FontStyle.Normal;
			// The orange caption color sets it apart from the white numbers and grey units below.
			m_info_label.content_color = new Color32(255, 167, 0, 255);
			m_info_label.show_text_shadow = false;
			m_info_label.shadow_color = new Color32(0, 0, 0, 255);
			m_info_label.shadow_offset = new Vector2(0f, 0f);
			m_info_label.show_text_outline = false;
			addRule(m_info_label, new UGUI_RelativeLayout.RuleDescription {h_rule = UGUI_Component.EPositioning.eCenter, v_rule = UGUI_Component.EPositioning.eTop, h_param = 0f, v_param = 35f});
			
			m_timer_box = new UGUI_HBox();
			addChild(m_timer_box);
			m_timer_box.m_name = "m_timer_box";
			m_timer_box.x = 100f;
			m_timer_box.y = 100f;
			m_timer_box.width_mode = ESizeMode.eWrap;
			m_timer_box.height_mode = ESizeMode.eWrap;
			// The box is centered with a vertical parameter of 10, while the caption is anchored
			// to the top with 35, so the two are placed against different references.
			addRule(m_timer_box, new UGUI_RelativeLayout.RuleDescription {h_rule = UGUI_Component.EPositioning.eCenter, v_rule = UGUI_Component.EPositioning.eCenter, h_param = 0f, v_param = 10f});
			
			// The six labels are added to m_timer_box in this order: number, unit, number, unit,
			// number, unit. Their fixed widths add up to 30 + 25 + 30 + 25 + 30 + 20 = 160, which
			// fits inside the panel width of 188.
			m_timer_first_number_label = new UGUI_Label();
			m_timer_box.addChild(m_timer_first_number_label);
			m_timer_first_number_label.m_name = "m_timer_first_number_label";
			m_timer_first_number_label.x = 100f;
			m_timer_first_number_label.y = 100f;
			m_timer_first_number_label.width = 30f;
			m_timer_first_number_label.height = 40f;
			m_timer_first_number_label.padding_left = 0f;
			m_timer_first_number_label.padding_right = 0f;
			// Number labels use top padding 3 and font size 36, while unit labels use top padding
			// 6, font size 26 and a left padding of 2, so each unit sits just after its number.
			m_timer_first_number_label.padding_top = 3f;
			m_timer_first_number_label.padding_bottom = 0f;
			m_timer_first_number_label.text = @"99";
			// Right alignment pushes the digits against the unit label that follows, so a
			// one-digit value ends at the same place as 99.
			m_timer_first_number_label.text_horizontal_alignment = EPositioning.eRight;
			m_timer_first_number_label.rich_text = false;
			m_timer_first_number_label.clip_text = false;
			m_timer_first_number_label.max_lines = 0;
			m_timer_first_number_label.font_name = @"bebasneue";
			m_timer_first_number_label.font_size = 36;
			m_timer_first_number_label.font_style = UnityEngine.FontStyle.Normal;
			m_timer_first_number_label.content_color = new Color32(255, 255, 255, 255);
			m_timer_first_number_label.show_text_shadow = false;
			m_timer_first_number_label.shadow_color = new Color32(0, 0, 0, 255);
			m_timer_first_number_label.shadow_offset = new Vector2(0f, 0f);
			m_timer_first_number_label.show_text_outline = false;
			
			m_timer_first_unit_label = new UGUI_Label();
			m_timer_box.addChild(m_timer_first_unit_label);
			m_timer_first_unit_label.m_name = "m_timer_first_unit_label";
			m_timer_first_unit_label.x = 100f;
			m_timer_first_unit_label.y = 100f;
			m_timer_first_unit_label.width = 25f;
			m_timer_first_unit_label.height = 40f;
			m_timer_first_unit_label.padding_left = 2f;
			m_timer_first_unit_label.padding_right = 0f;
			m_timer_first_unit_label.padding_top = 6f;
			m_timer_first_unit_label.padding_bottom = 0f;
			// Every unit label starts as M, and nothing in this class changes it.
			m_timer_first_unit_label.text = @"M";
			m_timer_first_unit_label.text_horizontal_alignment = EPositioning.eLeft;
			m_timer_first_unit_label.rich_text = false;
			m_timer_first_unit_label.clip_text = false;
			m_timer_first_unit_label.max_lines = 0;
			m_timer_first_unit_label.font_name = @"bebasneue";
			m_timer_first_unit_label.font_size = 26;
			m_timer_first_unit_label.font_style = UnityEngine.FontStyle.Normal;
			m_timer_first_unit_label.content_color = new Color32(153, 153, 153, 255);
			m_timer_first_unit_label.show_text_shadow = false;
			m_timer_first_unit_label.shadow_color = new Color32(0, 0, 0, 255);
			m_timer_first_unit_label.shadow_offset = new Vector2(0f, 0f);
			m_timer_first_unit_label.show_text_outline = false;
			
			m_timer_second_number_label = new UGUI_Label();
			m_timer_box.addChild(m_timer_second_number_label);
			m_timer_second_number_label.m_name = "m_timer_second_number_label";
			m_timer_second_number_label.x = 100f;
			m_timer_second_number_label.y = 100f;
			m_timer_second_number_label.width = 30f;
			m_timer_second_number_label.height = 40f;
			m_timer_second_number_label.padding_left = 0f;
			m_timer_second_number_label.padding_right = 0f;
			m_timer_second_number_label.padding_top = 3f;
			m_timer_second_number_label.padding_bottom = 0f;
			m_timer_second_number_label.text = @"99";
			m_timer_second_number_label.text_horizontal_alignment = EPositioning.eRight;
			m_timer_second_number_label.rich_text = false;
			m_timer_second_number_label.clip_text = false;
			m_timer_second_number_label.max_lines = 0;
			m_timer_second_number_label.font_name = @"bebasneue";
			m_timer_second_number_label.font_size = 36;
			m_timer_second_number_label.font_style = UnityEngine.FontStyle.Normal;
			m_timer_second_number_label.content_color = new Color32(255, 255, 255, 255);
			m_timer_second_number_label.show_text_shadow = false;
			m_timer_second_number_label.shadow_color = new Color32(0, 0, 0, 255);
			m_timer_second_number_label.shadow_offset = new Vector2(0f, 0f);
			m_timer_second_number_label.show_text_outline = false;
			
			m_timer_second_unit_label = new UGUI_Label();
			m_timer_box.addChild(m_timer_second_unit_label);
			m_timer_second_unit_label.m_name = "m_timer_second_unit_label";
			m_timer_second_unit_label.x = 100f;
			m_timer_second_unit_label.y = 100f;
			m_timer_second_unit_label.width = 25f;
			m_timer_second_unit_label.height = 40f;
			m_timer_second_unit_label.padding_left = 2f;
			m_timer_second_unit_label.padding_right = 0f;
			m_timer_second_unit_label.padding_top = 6f;
			m_timer_second_unit_label.padding_bottom = 0f;
			m_timer_second_unit_label.text = @"M";
			m_timer_second_unit_label.text_horizontal_alignment = EPositioning.eLeft;
			m_timer_second_unit_label.rich_text = false;
			m_timer_second_unit_label.clip_text = false;
			m_timer_second_unit_label.max_lines = 0;
			m_timer_second_unit_label.font_name = @"bebasneue";
			m_timer_second_unit_label.font_size = 26;
			m_timer_second_unit_label.font_style = UnityEngine.FontStyle.Normal;
			m_timer_second_unit_label.content_color = new Color32(153, 153, 153, 255);
			m_timer_second_unit_label.show_text_shadow = false;
			m_timer_second_unit_label.shadow_color = new Color32(0, 0, 0, 255);
			m_timer_second_unit_label.shadow_offset = new Vector2(0f, 0f);
			m_timer_second_unit_label.show_text_outline = false;
			
			m_timer_third_number_label = new UGUI_Label();
			m_timer_box.addChild(m_timer_third_number_label);
			m_timer_third_number_label.m_name = "m_timer_third_number_label";
			m_timer_third_number_label.x = 100f;
			m_timer_third_number_label.y = 100f;
			m_timer_third_number_label.width = 30f;
			m_timer_third_number_label.height = 40f;
			m_timer_third_number_label.padding_left = 0f;
			m_timer_third_number_label.padding_right = 0f;
			m_timer_third_number_label.padding_top = 3f;
			m_timer_third_number_label.padding_bottom = 0f;
			m_timer_third_number_label.text = @"99";
			m_timer_third_number_label.text_horizontal_alignment = EPositioning.eRight;
			m_timer_third_number_label.rich_text = false;
			m_timer_third_number_label.clip_text = false;
			m_timer_third_number_label.max_lines = 0;
			m_timer_third_number_label.font_name = @"bebasneue";
			m_timer_third_number_label.font_size = 36;
			m_timer_third_number_label.font_style = UnityEngine.FontStyle.Normal;
			m_timer_third_number_label.content_color = new Color32(255, 255, 255, 255);
			m_timer_third_number_label.show_text_shadow = false;
			m_timer_third_number_label.shadow_color = new Color32(0, 0, 0, 255);
			m_timer_third_number_label.shadow_offset = new Vector2(0f, 0f);
			m_timer_third_number_label.show_text_outline = false;
			
			m_timer_third_unit_label = new UGUI_Label();
			m_timer_box.addChild(m_timer_third_unit_label);
			m_timer_third_unit_label.m_name = "m_timer_third_unit_label";
			m_timer_third_unit_label.x = 100f;
			m_timer_third_unit_label.y = 100f;
			// At 20 wide, this third unit label is 5 narrower than the other two, which brings the
			// box total to 160.
			m_timer_third_unit_label.width = 20f;
			m_timer_third_unit_label.height = 40f;
			m_timer_third_unit_label.padding_left = 2f;
			m_timer_third_unit_label.padding_right = 0f;
			m_timer_third_unit_label.padding_top = 6f;
			m_timer_third_unit_label.padding_bottom = 0f;
			m_timer_third_unit_label.text = @"M";
			m_timer_third_unit_label.text_horizontal_alignment = EPositioning.eLeft;
			m_timer_third_unit_label.rich_text = false;
			m_timer_third_unit_label.clip_text = false;
			m_timer_third_unit_label.max_lines = 0;
			m_timer_third_unit_label.font_name = @"bebasneue";
			m_timer_third_unit_label.font_size = 26;
			m_timer_third_unit_label.font_style = UnityEngine.FontStyle.Normal;
			m_timer_third_unit_label.content_color = new Color32(153, 153, 153, 255);
			m_timer_third_unit_label.show_text_shadow = false;
			m_timer_third_unit_label.shadow_color = new Color32(0, 0, 0, 255);
			m_timer_third_unit_label.shadow_offset = new Vector2(0f, 0f);
			m_timer_third_unit_label.show_text_outline = false;
			
		}

		/// <summary>
		/// Adds a single bitmap with an empty state name, sized 188 by 150 and placed by center
		/// rules instead of the absolute placement used in the starter pack button and badge.
		/// </summary>
		private void decorateMe()
		{
			addDisplayElement(new UGUI_DisplayElementBitmap {m_state = string.Empty, icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/starterpack/starterpack_time_bg"), m_rectangle = new Rect(0f, 0f, 188f, 150f), m_rule_h = EPositioning.eCenter, m_rule_v = EPositioning.eCenter}, false);
		}


		/// <summary>
		/// Holds the localized caption text.
		/// </summary>
		public UGUI_Label m_info_label;
		/// <summary>
		/// Holds the six timer labels and uses eWrap for both width and height.
		/// </summary>
		public UGUI_HBox m_timer_box;
		/// <summary>
		/// The three number and unit pairs are public so a caller can write the time values; first,
		/// second and third follow the order in which they were added to the box.
		/// </summary>
		public UGUI_Label m_timer_first_number_label;
		public UGUI_Label m_timer_first_unit_label;
		public UGUI_Label m_timer_second_number_label;
		public UGUI_Label m_timer_second_unit_label;
		public UGUI_Label m_timer_third_number_label;
		public UGUI_Label m_timer_third_unit_label;
	}
}
