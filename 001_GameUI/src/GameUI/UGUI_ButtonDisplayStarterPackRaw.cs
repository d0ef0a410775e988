/*
 * Builds a 75-by-104 starter-pack widget from child components: an icon button at the top, a
 * caption label, and a timer row anchored to the bottom. The constructor fixes only the root's
 * position and size. createChildren then creates each child, attaches it, configures it and, for
 * direct children, registers an addRule entry. The four timer labels are children of an HBox
 * rather than of the root, so only the box gets a rule. Every public field stays null until
 * createChildren runs, so code that reads them must wait for it.
 */
using UnityEngine;
using UGUI;
namespace GameUI
{
	/// <summary>
	/// Each direct child (button, caption, timer box) is paired with an addRule call; the
	/// children's own x and y are left at 0 or unset.
	/// </summary>
	public class UGUI_ButtonDisplayStarterPackRaw : UGUI_RelativeLayout
	{
		/// <summary>
		/// Icon button, 75x75, given one display element for each of the m_state values up, over
		/// and down.
		/// </summary>
		public UGUI.UGUI_SoundButton m_button;
		/// <summary>
		/// Caption whose text comes from Model.Common.GetText with the key starter.pack.icon.name.
		/// </summary>
		public UGUI.UGUI_Label m_label_info;
		/// <summary>
		/// Horizontal container holding the four timer labels and the timer background bitmap.
		/// </summary>
		public UGUI.UGUI_HBox m_timer_box;
		/// <summary>
		/// Timer labels, held in the order they are added to m_timer_box: first number, first unit,
		/// second number, second unit.
		/// </summary>
		public UGUI.UGUI_Label m_timer_first_number_label;
		public UGUI.UGUI_Label m_timer_first_unit_label;
		public UGUI.UGUI_Label m_timer_second_number_label;
		public UGUI.UGUI_Label m_timer_second_unit_label;
		/// <summary>
		/// Sets only the root frame, at (100, 100) with size 75x104; no child exists until
		/// createChildren.
		/// </summary>
		public UGUI_ButtonDisplayStarterPackRaw() : base()
		{
			this.x = 100f;
			this.y = 100f;
			this.width = 75f;
			this.height = 104f;
			return;
		}
		
		/// <summary>
		/// Runs base.createChildren first, then decorateMe, then builds the children; each child is
		/// attached with addChild before its properties are set.
		/// </summary>
		public override void createChildren()
		{
			base.createChildren();
			decorateMe();
			// The button is as wide as the root and 75 of its 104 high; its rule below is
			// top-centre with zero offsets.
			this.m_button = new UGUI_SoundButton();
			addChild(this.m_button);
			this.m_button.m_name = "m_button";
			this.m_button.width = 75f;
			this.m_button.height = 75f;
			this.m_button.zet_order = 2;
			// The up element is a resizable bitmap with wrap size modes and tiling off, centred on
			// both axes; the over and down elements that follow are plain bitmaps.
			this.m_button.addDisplayElement(new UGUI_DisplayElementResizableBitmap
			{
				m_state = "up",
				icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/starterpack/starterpack_icon"),
				m_rectangle = new Rect(0f, 0f, 75f, 75f),
				m_rule_h = UGUI_Component.EPositioning.eCenter,
				m_rule_v = UGUI_Component.EPositioning.eCenter,
				m_width_mode = UGUI_Component.ESizeMode.eWrap,
				m_height_mode = UGUI_Component.ESizeMode.eWrap,
				horizontal_tiling = false,
				vertical_tiling = false
			}, false);
			this.m_button.addDisplayElement(new UGUI_DisplayElementBitmap
			{
				m_state = "over",
				icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/starterpack/starterpack_icon_hover"),
				m_rectangle = new Rect(0f, 0f, 75f, 75f),
				m_rule_h = UGUI_Component.EPositioning.eCenter,
				m_rule_v = UGUI_Component.EPositioning.eCenter
			}, false);
			// Unlike up and over, this rectangle starts at y 2 and uses absolute rules, so the
			// pressed image's origin sits 2 units lower.
			this.m_button.addDisplayElement(new UGUI_DisplayElementBitmap
			{
				m_state = "down",
				icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/starterpack/starterpack_icon_down"),
				m_rectangle = new Rect(0f, 2f, 75f, 75f),
				m_rule_h = UGUI_Component.EPositioning.eAbsolute,
				m_rule_v = UGUI_Component.EPositioning.eAbsolute
			}, false);
			addRule(this.m_button, new RuleDescription { h_rule = UGUI_Component.EPositioning.eCenter, v_rule = UGUI_Component.EPositioning.eTop, h_param = 0f, v_param = 0f });
			this.m_label_info = new UGUI_Label();
			addChild(this.m_label_info);
			this.m_label_info.m_name = "m_label_info";
			this.m_label_info.x = 0f;
			this.m_label_info.y = 0f;
			this.m_label_info.width_mode = UGUI_Component.ESizeMode.eWrap;
			this.m_label_info.height_mode = UGUI_Component.ESizeMode.eWrap;
			// zet_order 10 is higher than the button's 2; the rule below anchors the caption to
			// the top with v_param 60, inside the button's 75-high span.
			this.m_label_info.zet_order = 10;
			this.m_label_info.text = Model.Common.GetText("starter.pack.icon.name", null);
			this.m_label_info.text_horizontal_alignment = UGUI_Component.EPositioning.eCenter;
			this.m_label_info.rich_text = false;
			this.m_label_info.font_name = "bebasneue";
			this.m_label_info.font_size = 16;
			this.m_label_info.font_style = FontStyle.Normal;
			this.m_label_info.content_color = new Color32(200, 217, 14, 255);
			this.m_label_info.show_text_shadow = true;
			this.m_label_info.shadow_color = new Color32(0, 0, 0, 255);
			this.m_label_info.shadow_offset = new Vector2(1f, 1f);
			this.m_label_info.show_text_outline = true;
			addRule(this.m_label_info, new RuleDescription { h_rule = UGUI_Component.EPositioning.eCenter, v_rule = UGUI_Component.EPositioning.eTop, h_param = 0f, v_param = 60f });
			this.m_timer_box = new UGUI.UGUI_HBox();
			addChild(this.m_timer_box);
			this.m_timer_box.m_name = "m_timer_box";
			this.m_timer_box.x = 0f;
			this.m_timer_box.y = 0f;
			this.m_timer_box.width_mode = UGUI_Component.ESizeMode.eWrap;
			this.m_timer_box.height_mode = UGUI_Component.ESizeMode.eWrap;
			this.m_timer_box.padding_left = 0f;
			this.m_timer_box.padding_right = 0f;
			// padding_top is -4, the only negative padding in this widget; the child labels are 30
			// high, while the background bitmap is 22.
			this.m_timer_box.padding_top = -4f;
			this.m_timer_box.padding_bottom = 0f;
			// Background bitmap with an empty m_state string, 73x22 at the box origin.
			this.m_timer_box.addDisplayElement(new UGUI_DisplayElementBitmap
			{
				m_state = string.Empty,
				icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/starterpack/timer_bg"),
				m_rectangle = new Rect(0f, 0f, 73f, 22f),
				m_rule_h = UGUI_Component.EPositioning.eAbsolute,
				m_rule_v = UGUI_Component.EPositioning.eAbsolute
			}, false);
			// Bottom-centre rule with h_param 1 and v_param 3; it is the only rule here with a
			// non-zero horizontal parameter.
			addRule(this.m_timer_box, new RuleDescription { h_rule = UGUI_Component.EPositioning.eCenter, v_rule = UGUI_Component.EPositioning.eBottom, h_param = 1f, v_param = 3f });
			// Number labels are 25 wide with right-aligned font-20 text; right padding (2 here, 3
			// on the second) spaces them from the following unit label.
			this.m_timer_first_number_label = new UGUI_Label();
			this.m_timer_box.addChild(this.m_timer_first_number_label);
			this.m_timer_first_number_label.m_name = "m_timer_first_number_label";
			this.m_timer_first_number_label.x = 0f;
			this.m_timer_first_number_label.y = 0f;
			this.m_timer_first_number_label.width = 25f;
			this.m_timer_first_number_label.height = 30f;
			this.m_timer_first_number_label.padding_left = 0f;
			this.m_timer_first_number_label.padding_right = 2f;
			this.m_timer_first_number_label.padding_top = 1f;
			this.m_timer_first_number_label.padding_bottom = 0f;
			// Starting text only; the labels keep 99 and M until other code writes through the
			// public fields.
			this.m_timer_first_number_label.text = "99";
			this.m_timer_first_number_label.text_horizontal_alignment = UGUI_Component.EPositioning.eRight;
			this.m_timer_first_number_label.rich_text = false;
			this.m_timer_first_number_label.clip_text = false;
			this.m_timer_first_number_label.max_lines = 0;
			this.m_timer_first_number_label.font_name = "bebasneue";
			this.m_timer_first_number_label.font_size = 20;
			this.m_timer_first_number_label.font_style = FontStyle.Normal;
			// Unit labels use font 14 against the numbers' 20, and a top padding of 7 against 1,
			// so the smaller text starts lower in the same 30-high row; they are grey, with shadow
			// and outline off.
			this.m_timer_first_unit_label = new UGUI_Label();
			this.m_timer_box.addChild(this.m_timer_first_unit_label);
			this.m_timer_first_unit_label.m_name = "m_timer_first_unit_label";
			this.m_timer_first_unit_label.x = 0f;
			this.m_timer_first_unit_label.y = 0f;
			this.m_timer_first_unit_label.width = 10f;
			this.m_timer_first_unit_label.height = 30f;
			this.m_timer_first_unit_label.padding_left = 0f;
			this.m_timer_first_unit_label.padding_right = 0f;
			this.m_timer_first_unit_label.padding_top = 7f;
			this.m_timer_first_unit_label.padding_bottom = 0f;
			this.m_timer_first_unit_label.text = "M";
			this.m_timer_first_unit_label.text_horizontal_alignment = UGUI_Component.EPositioning.eLeft;
			this.m_timer_first_unit_label.rich_text = false;
			this.m_timer_first_unit_label.clip_text = false;
			this.m_timer_first_unit_label.max_lines = 0;
			this.m_timer_first_unit_label.font_name = "bebasneue";
			this.m_timer_first_unit_label.font_size = 14;
			this.m_timer_first_unit_label.font_style = FontStyle.Normal;
			this.m_timer_first_unit_label.content_color = new Color32(153, 153, 153, 255);
			this.m_timer_first_unit_label.show_text_shadow = false;
			this.m_timer_first_unit_label.shadow_color = new Color32(0, 0, 0, 255);
			this.m_timer_first_unit_label.shadow_offset = new Vector2(0f, 0f);
			this.m_timer_first_unit_label.show_text_outline = false;
			// The second pair repeats the first, except for right padding 3 here and a unit width
			// of 15 instead of 10; the widths total 25+10+25+15 = 75.
			this.m_timer_second_number_label = new UGUI_Label();
			this.m_timer_box.addChild(this.m_timer_second_number_label);
			this.m_timer_second_number_label.m_name = "m_timer_second_number_label";
			this.m_timer_second_number_label.x = 0f;
			this.m_timer_second_number_label.y = 0f;
			this.m_timer_second_number_label.width = 25f;
			this.m_timer_second_number_label.height = 30f;
			this.m_timer_second_number_label.padding_left = 0f;
			this.m_timer_second_number_label.padding_right = 3f;
			this.m_timer_second_number_label.padding_top = 1f;
			this.m_timer_second_number_label.padding_bottom = 0f;
			this.m_timer_second_number_label.text = "99";
			this.m_timer_second_number_label.text_horizontal_alignment = UGUI_Component.EPositioning.eRight;
			this.m_timer_second_number_label.rich_text = false;
			this.m_timer_second_number_label.clip_text = false;
			this.m_timer_second_number_label.max_lines = 0;
			this.m_timer_second_number_label.font_name = "bebasneue";
			this.m_timer_second_number_label.font_size = 20;
			this.m_timer_second_number_label.font_style = FontStyle.Normal;
			this.m_timer_second_unit_label = new UGUI_Label();
			this.m_timer_box.addChild(this.m_timer_second_unit_label);
			this.m_timer_second_unit_label.m_name = "m_timer_second_unit_label";
			this.m_timer_second_unit_label.x = 0f;
			this.m_timer_second_unit_label.y = 0f;
			this.m_timer_second_unit_label.width = 15f;
			this.m_timer_second_unit_label.height = 30f;
			this.m_timer_second_unit_label.padding_left = 0f;
			this.m_timer_second_unit_label.padding_right = 0f;
			this.m_timer_second_unit_label.padding_top = 7f;
			this.m_timer_second_unit_label.padding_bottom = 0f;
			this.m_timer_second_unit_label.text = "M";
			this.m_timer_second_unit_label.text_horizontal_alignment = UGUI_Component.EPositioning.eLeft;
			this.m_timer_second_unit_label.rich_text = false;
			this.m_timer_second_unit_label.clip_text = false;
			this.m_timer_second_unit_label.max_lines = 0;
			this.m_timer_second_unit_label.font_name = "bebasneue";
			this.m_timer_second_unit_label.font_size = 14;
			this.m_timer_second_unit_label.font_style = FontStyle.Normal;
			this.m_timer_second_unit_label.content_color = new Color32(153, 153, 153, 255);
			this.m_timer_second_unit_label.show_text_shadow = false;
			this.m_timer_second_unit_label.shadow_color = new Color32(0, 0, 0, 255);
			this.m_timer_second_unit_label.shadow_offset = new Vector2(0f, 0f);
			this.m_timer_second_unit_label.show_text_outline = false;
			return;
		}
		
		/// <summary>
		/// Empty body; createChildren still calls it before building any child.
		/// </summary>
		private void decorateMe()
		{
			return;
		}
	}

}
