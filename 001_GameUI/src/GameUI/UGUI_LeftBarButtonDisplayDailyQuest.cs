/*
 * Builds a 100 by 100 left-bar control for daily quests: a centered sound button with separate up,
 * over and down images, plus a timer strip anchored to the bottom that shows two number-and-unit
 * pairs. The constructor sets only the outer size. createChildren creates and styles every child,
 * calling the base version first. It places the button and the timer box with addRule against this
 * layout. The four timer labels are children of the horizontal box, so they move with it, and the
 * box draws its own background bitmap.
 */
using UnityEngine;
using UGUI;

namespace GameUI
{
	public class UGUI_LeftBarButtonDisplayDailyQuest : UGUI_RelativeLayout
	{
		/// <summary>
		/// These public references stay null until createChildren runs, because the constructor
		/// creates none of them; code that reads them must wait for that call.
		/// </summary>
		public UGUI_SoundButton m_button;
		public UGUI_HBox m_timer_box;
		public UGUI_Label m_timer_first_number_label;
		public UGUI_Label m_timer_first_unit_label;
		public UGUI_Label m_timer_second_number_label;
		public UGUI_Label m_timer_second_unit_label;
		
		/// <summary>
		/// Only the outer 100 by 100 size is set here; the children are built later in
		/// createChildren.
		/// </summary>
		public UGUI_LeftBarButtonDisplayDailyQuest() : base()
		{
			width = 100.0f;
			height = 100.0f;
		}
		
		public override void createChildren()
		{
			base.createChildren();
			decorateMe();
			m_button = new UGUI_SoundButton();
			addChild(m_button);
			m_button.m_name = "m_button";
			// The button is 75 by 73, smaller than the 100 by 100 container. With the zero-offset
			// center rule below, that leaves 12.5 units on each side horizontally and 13.5
			// vertically.
			m_button.width = 75f;
			m_button.height = 73f;
			m_button.zet_order = 2;
			// Each display element is tied to a button state by m_state. The up, over and down
			// images share a 64 by 64 rectangle, so switching state swaps only the texture.
			m_button.addDisplayElement(new UGUI.UGUI_DisplayElementBitmap
			{
				m_state = "up",
				icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/dailyQuest/quests"),
				m_rectangle = new Rect(0.0f, 0.0f, 64.0f, 64.0f),
				m_rule_h = EPositioning.eAbsolute,
				m_rule_v = EPositioning.eAbsolute
			},false);
			m_button.addDisplayElement(new UGUI.UGUI_DisplayElementBitmap
			{
				m_state = "over",
				icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/dailyQuest/quests_hover"),
				m_rectangle = new Rect(0.0f, 0.0f, 64.0f, 64.0f),
				m_rule_h = EPositioning.eAbsolute,
				m_rule_v = EPositioning.eAbsolute
			},false);
			// The down image starts at y 2 instead of 0, so the icon shifts 2 units while the
			// button is pressed.
			m_button.addDisplayElement(new UGUI.UGUI_DisplayElementBitmap
			{
				m_state = "down",
				icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/dailyQuest/quests_down"),
				m_rectangle = new Rect(0.0f, 2.0f, 64.0f, 64.0f),
				m_rule_h = EPositioning.eAbsolute,
				m_rule_v = EPositioning.eAbsolute
			},false);
			addRule(m_button,new RuleDescription{h_rule = EPositioning.eCenter,v_rule = EPositioning.eCenter,h_param = 0.0f,v_param = 0.0f});
			m_timer_box = new UGUI_HBox();
			addChild(m_timer_box);
			m_timer_box.m_name = "m_timer_box";
			m_timer_box.x = 0f;
			m_timer_box.y = 0f;
			// Both size modes wrap, so the box takes its size from its four labels rather than a
			// fixed value; their widths add up to 25 + 10 + 25 + 15 = 75.
			m_timer_box.width_mode = ESizeMode.eWrap;
			m_timer_box.height_mode = ESizeMode.eWrap;
			m_timer_box.padding_left = 0f;
			m_timer_box.padding_right = 0f;
			// A negative top padding of 4 pulls the labels up inside the box.
			m_timer_box.padding_top = -4f;
			m_timer_box.padding_bottom = 0f;
			// The background uses a fixed 73 by 22 rectangle, sized independently of the wrapped
			// labels.
			m_timer_box.addDisplayElement(new UGUI.UGUI_DisplayElementBitmap
			{
				m_state = "",
				icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/starterpack/timer_bg"),
				m_rectangle = new Rect(0.0f, 0.0f, 73.0f, 22.0f),
				m_rule_h = EPositioning.eAbsolute,
				m_rule_v = EPositioning.eAbsolute
			},false);
			// Anchored to the bottom center of the container, offset by 1 horizontally and 3
			// vertically from that anchor.
			addRule(m_timer_box,new RuleDescription{h_rule = EPositioning.eCenter,v_rule = EPositioning.eBottom,h_param = 1.0f,v_param = 3.0f});
			// The labels are added in the order number, unit, number, unit. Number labels are
			// right-aligned and unit labels left-aligned, so each number and its unit meet at
			// their shared edge.
			m_timer_first_number_label = new UGUI_Label();
			m_timer_box.addChild(m_timer_first_number_label);
			m_timer_first_number_label.m_name = "m_timer_first_number_label";
			m_timer_first_number_label.x = 0f;
			m_timer_first_number_label.y = 0f;
			m_timer_first_number_label.width = 25f;
			m_timer_first_number_label.height = 30f;
			m_timer_first_number_label.padding_left = 0f;
			// A right padding of 2 keeps the first number off its unit; the second number uses 3.
			m_timer_first_number_label.padding_right = 2f;
			m_timer_first_number_label.padding_top = 1f;
			m_timer_first_number_label.padding_bottom = 0f;
			m_timer_first_number_label.text = @"99";
			m_timer_first_number_label.text_horizontal_alignment = EPositioning.eRight;
			m_timer_first_number_label.rich_text = false;
			m_timer_first_number_label.clip_text = false;
			m_timer_first_number_label.max_lines = 0;
			m_timer_first_number_label.font_name = "bebasneue";
			m_timer_first_number_label.font_size = 20;
			m_timer_first_number_label.font_style = FontStyle.Normal;
			m_timer_first_unit_label = new UGUI_Label();
			m_timer_box.addChild(m_timer_first_unit_label);
			m_timer_first_unit_label.m_name = "m_timer_first_unit_label";
			m_timer_first_unit_label.x = 0f;
			m_timer_first_unit_label.y = 0f;
			m_timer_first_unit_label.width = 10f;
			m_timer_first_unit_label.height = 30f;
			m_timer_first_unit_label.padding_left = 0f;
			m_timer_first_unit_label.padding_right = 0f;
			// Units use a top padding of 7 against 1 for the numbers, which pushes the 14-point
			// unit text 6 units lower than the 20-point number beside it.
			m_timer_first_unit_label.padding_top = 7f;
			m_timer_first_unit_label.padding_bottom = 0f;
			m_timer_first_unit_label.text = @"M";
			m_timer_first_unit_label.text_horizontal_alignment = EPositioning.eLeft;
			m_timer_first_unit_label.rich_text = false;
			m_timer_first_unit_label.clip_text = false;
			m_timer_first_unit_label.max_lines = 0;
			m_timer_first_unit_label.font_name = "bebasneue";
			m_timer_first_unit_label.font_size = 14;
			m_timer_first_unit_label.font_style = FontStyle.Normal;
			// Unit text is grey, at 153 of 255 on each color channel, with shadow and outline
			// turned off. The number labels leave color, shadow and outline at the label defaults.
			m_timer_first_unit_label.content_color = new Color32(153, 153, 153, 255);
			m_timer_first_unit_label.show_text_shadow = false;
			m_timer_first_unit_label.shadow_color = new Color32(0, 0, 0, 255);
			m_timer_first_unit_label.shadow_offset = new Vector2(0.0f,0.0f);
			m_timer_first_unit_label.show_text_outline = false;
			m_timer_second_number_label = new UGUI_Label();
			m_timer_box.addChild(m_timer_second_number_label);
			m_timer_second_number_label.m_name = "m_timer_second_number_label";
			m_timer_second_number_label.x = 0f;
			m_timer_second_number_label.y = 0f;
			m_timer_second_number_label.width = 25f;
			m_timer_second_number_label.height = 30f;
			m_timer_second_number_label.padding_left = 0f;
			m_timer_second_number_label.padding_right = 3f;
			m_timer_second_number_label.padding_top = 1f;
			m_timer_second_number_label.padding_bottom = 0f;
			m_timer_second_number_label.text = @"99";
			m_timer_second_number_label.text_horizontal_alignment = EPositioning.eRight;
			m_timer_second_number_label.rich_text = false;
			m_timer_second_number_label.clip_text = false;
			m_timer_second_number_label.max_lines = 0;
			m_timer_second_number_label.font_name = "bebasneue";
			m_timer_second_number_label.font_size = 20;
			m_timer_second_number_label.font_style = FontStyle.Normal;
			m_timer_second_unit_label = new UGUI_Label();
			m_timer_box.addChild(m_timer_second_unit_label);
			m_timer_second_unit_label.m_name = "m_timer_second_unit_label";
			m_timer_second_unit_label.x = 0f;
			m_timer_second_unit_label.y = 0f;
			// This unit label is 15 wide, against 10 for the first unit label.
			m_timer_second_unit_label.width = 15f;
			m_timer_second_unit_label.height = 30f;
			m_timer_second_unit_label.padding_left = 0f;
			m_timer_second_unit_label.padding_right = 0f;
			m_timer_second_unit_label.padding_top = 7f;
			m_timer_second_unit_label.padding_bottom = 0f;
			m_timer_second_unit_label.text = @"M";
			m_timer_second_unit_label.text_horizontal_alignment = EPositioning.eLeft;
			m_timer_second_unit_label.rich_text = false;
			m_timer_second_unit_label.clip_text = false;
			m_timer_second_unit_label.max_lines = 0;
			m_timer_second_unit_label.font_name = "bebasneue";
			m_timer_second_unit_label.font_size = 14;
			m_timer_second_unit_label.font_style = FontStyle.Normal;
			m_timer_second_unit_label.content_color = new Color32(153, 153, 153, 255);
			m_timer_second_unit_label.show_text_shadow = false;
			m_timer_second_unit_label.shadow_color = new Color32(0, 0, 0, 255);
			m_timer_second_unit_label.shadow_offset = new Vector2(0.0f,0.0f);
			m_timer_second_unit_label.show_text_outline = false;
		}
		
		private void decorateMe()
		{
		}
	}
}
