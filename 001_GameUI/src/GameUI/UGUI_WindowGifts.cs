/*
 * Lays out a fixed 930 by 565 gift window with a title, a header row naming the recipient, a row
 * of three gift views, and a footer. The footer holds a countdown panel, a send-count panel and a
 * gold-purchase button. The constructor fixes position, size and a 9-pixel padding. createChildren
 * then runs the base setup, adds the background through decorateMe and builds each block, keeping
 * every widget in a public field where other code can set texts, timer digits and gifts. Each
 * child is added to its parent before its properties and its RuleDescription placement are set.
 */
using Model;
using UGUI;
using UnityEngine;

namespace GameUI
{
	public class UGUI_WindowGifts : UGUI_RelativeLayout
	{
		/// <summary>
		/// Title label centred at the top of the window.
		/// </summary>
		public UGUI_Label m_label_title;

		/// <summary>
		/// Horizontal row that holds the three gift views m_gift1 to m_gift3.
		/// </summary>
		public UGUI_HBox m_gifts;

		public UGUI_HBox m_footer;

		public UGUI_RelativeLayout m_header_wrapper;

		public UGUI_ViewGift m_gift1;

		public UGUI_ViewGift m_gift2;

		public UGUI_ViewGift m_gift3;

		/// <summary>
		/// Left footer panel holding the "time left" caption and the m_timer_value digit row.
		/// </summary>
		public UGUI_RelativeLayout m_timer_wrapper;

		public UGUI_RelativeLayout m_right_footer_wrapper;

		public UGUI_Label m_time_left_lab;

		/// <summary>
		/// Row of six labels, a value and a letter for hours, minutes and seconds in that order.
		/// </summary>
		public UGUI_HBox m_timer_value;

		public UGUI_RelativeLayout m_send_count_wrapper;

		public UGUI_ButtonBuyItemByGoldLongTitle m_button_new_gifts;

		public UGUI_Label m_send_count_lab;

		public UGUI_Label m_send_count_value_lab;

		public UGUI_Label m_timer_h_value;

		public UGUI_Label m_timer_h_lab;

		public UGUI_Label m_timer_m_value;

		public UGUI_Label m_timer_m_lab;

		public UGUI_Label m_timer_s_value;

		public UGUI_Label m_timer_s_lab;

		/// <summary>
		/// Header row with the recipient frame icon, the name label and the caption label.
		/// </summary>
		public UGUI_HBox m_recipient_wrapper;

		public UGUI_Icon m_recipient_icon;

		public UGUI_Label m_recipient_name;

		public UGUI_Label m_recipient_label;

		/// <summary>
		/// The 9-pixel padding on every side matches the 9-pixel fixed edges of the window frame in
		/// decorateMe and leaves an inner width of 930 - 18 = 912.
		/// </summary>
		public UGUI_WindowGifts()
		{
			x = 4f;
			y = 3f;
			width = 930f;
			height = 565f;
			padding_left = 9f;
			padding_right = 9f;
			padding_top = 9f;
			padding_bottom = 9f;
		}

		/// <summary>
		/// Runs the base setup first, then the background, then title, gift row, footer and header
		/// in that order. Every widget field is assigned only here, so each one is null until this
		/// method has run.
		/// </summary>
		public override void createChildren()
		{
			base.createChildren();
			decorateMe();
			{
				m_label_title = new UGUI_Label();
				addChild(m_label_title);
				m_label_title.m_name = "m_label_title";
				// Wrap modes size the title to its text, and the eCenter/eTop rule with zero
				// offsets pins it to the top middle.
				m_label_title.width_mode = ESizeMode.eWrap;
				m_label_title.height_mode = ESizeMode.eWrap;
				m_label_title.text = Common.GetText("window.gifts.title");
				m_label_title.text_horizontal_alignment = EPositioning.eCenter;
				m_label_title.rich_text = false;
				m_label_title.font_name = "bebasneue";
				m_label_title.font_size = 36;
				m_label_title.font_style = FontStyle.Normal;
				m_label_title.content_color = new Color32(byte.MaxValue, byte.MaxValue, byte.MaxValue, byte.MaxValue);
				m_label_title.show_text_shadow = false;
				m_label_title.shadow_color = new Color32(0, 0, 0, byte.MaxValue);
				m_label_title.shadow_offset = new Vector2(0f, -1f);
				m_label_title.show_text_outline = false;
				addRule(m_label_title, new RuleDescription
				{
					h_rule = EPositioning.eCenter,
					v_rule = EPositioning.eTop,
					h_param = 0f,
					v_param = 0f
				});
			}
			{
				// The 892-wide row is 20 narrower than the 912 inner width, so centring leaves 10
				// on each side. Its top offset of 136 puts it 11 below the header, which starts at
				// 50 and is 75 tall (50 + 75 = 125); that 11 matches the gaps between the gifts.
				m_gifts = new UGUI_HBox();
				addChild(m_gifts);
				m_gifts.m_name = "m_gifts";
				m_gifts.width = 892f;
				m_gifts.height = 285f;
				m_gifts.gaps = 11f;
				m_gifts.auto_layout = EPositioning.eTop;
				addRule(m_gifts, new RuleDescription
				{
					h_rule = EPositioning.eCenter,
					v_rule = EPositioning.eTop,
					h_param = 0f,
					v_param = 136f
				});
				// The three views are added in this order, so m_gift1 is the row's first child; no
				// size is set here, so each view keeps whatever UGUI_ViewGift gives it.
				m_gift1 = new UGUI_ViewGift();
				m_gifts.addChild(m_gift1);
				m_gift1.m_name = "m_gift1";
				m_gift2 = new UGUI_ViewGift();
				m_gifts.addChild(m_gift2);
				m_gift2.m_name = "m_gift2";
				m_gift3 = new UGUI_ViewGift();
				m_gifts.addChild(m_gift3);
				m_gift3.m_name = "m_gift3";
			}
			{
				// The footer keeps the 892 width: the 290-wide timer panel, the 10 gap and the
				// 592-wide right panel add up to exactly 892 (290 + 10 + 592). It is placed by the
				// eBottom rule with an offset of -10.
				m_footer = new UGUI_HBox();
				addChild(m_footer);
				m_footer.m_name = "m_footer";
				m_footer.width = 892f;
				m_footer.height = 104f;
				m_footer.gaps = 10f;
				m_footer.auto_layout = EPositioning.eCenter;
				addRule(m_footer, new RuleDescription
				{
					h_rule = EPositioning.eCenter,
					v_rule = EPositioning.eBottom,
					h_param = 0f,
					v_param = -10f
				});
				m_timer_wrapper = new UGUI_RelativeLayout();
				m_footer.addChild(m_timer_wrapper);
				m_timer_wrapper.m_name = "m_timer_wrapper";
				m_timer_wrapper.width = 290f;
				// percent_height 100 makes the panel as tall as the 104-high footer.
				m_timer_wrapper.percent_height = 100f;
				// Separator frame with 2-pixel fixed edges, stretched over the whole panel by the
				// two percentage size modes.
				m_timer_wrapper.addDisplayElement(new UGUI_DisplayElement3x3Bitmap
				{
					m_state = string.Empty,
					icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/separator_border"),
					m_rectangle = new Rect(0f, 0f, 0f, 0f),
					m_rule_h = EPositioning.eAbsolute,
					m_rule_v = EPositioning.eAbsolute,
					const_left = 2f,
					const_right = 2f,
					const_top = 2f,
					const_bottom = 2f,
					m_width_mode = ESizeMode.ePercentage,
					m_height_mode = ESizeMode.ePercentage,
					horizontal_tiling = false,
					vertical_tiling = false
				});
				m_footer.addWeight(m_timer_wrapper, 0);
				m_time_left_lab = new UGUI_Label();
				m_timer_wrapper.addChild(m_time_left_lab);
				m_time_left_lab.m_name = "m_time_left_lab";
				m_time_left_lab.text = Common.GetText("gifts.time.left");
				m_time_left_lab.text_horizontal_alignment = EPositioning.eCenter;
				m_time_left_lab.rich_text = false;
				// The font definition is applied before font_size, so the explicit 24 is the size
				// that remains even if definition 11 carries a size of its own; swapping the two
				// lines would change that.
				LHFonts.applyDefinition(m_time_left_lab, 11);
				m_time_left_lab.font_size = 24;
				m_timer_wrapper.addRule(m_time_left_lab, new RuleDescription
				{
					h_rule = EPositioning.eCenter,
					v_rule = EPositioning.eTop,
					h_param = 0f,
					v_param = 15f
				});
				// The digit row starts 45 from the panel top, below the caption at 15. With its
				// height of 51 it ends at 96, inside the 104-high panel.
				m_timer_value = new UGUI_HBox();
				m_timer_wrapper.addChild(m_timer_value);
				m_timer_value.m_name = "m_timer_value";
				m_timer_value.width_mode = ESizeMode.eWrap;
				m_timer_value.height = 51f;
				m_timer_value.gaps = 0f;
				// eBottom alignment lines up the 36-point digits and the 26-point letters along
				// the row's bottom edge, and gaps of 0 put the labels directly side by side.
				m_timer_value.auto_layout = EPositioning.eBottom;
				m_timer_wrapper.addRule(m_timer_value, new RuleDescription
				{
					h_rule = EPositioning.eCenter,
					v_rule = EPositioning.eTop,
					h_param = 0f,
					v_param = 45f
				});
				m_timer_h_value = new UGUI_Label();
				m_timer_value.addChild(m_timer_h_value);
				m_timer_h_value.m_name = "m_timer_h_value";
				// Value labels use font definition 2 at 36 points and letter labels use definition
				// 4 at 26 points. All three units repeat this pattern, so a style change has to be
				// made in each pair.
				m_timer_h_value.text = "23";
				m_timer_h_value.text_horizontal_alignment = EPositioning.eCenter;
				m_timer_h_value.rich_text = false;
				m_timer_h_value.clip_text = false;
				m_timer_h_value.max_lines = 0;
				LHFonts.applyDefinition(m_timer_h_value, 2);
				m_timer_h_value.font_size = 36;
				m_timer_h_lab = new UGUI_Label();
				m_timer_value.addChild(m_timer_h_lab);
				m_timer_h_lab.m_name = "m_timer_h_lab";
				// With gaps at 0, the 7-pixel right padding is the only space between a letter and
				// the next unit's digits. The 4-pixel bottom padding sits the letter above the
				// shared bottom edge.
				m_timer_h_lab.padding_left = 0f;
				m_timer_h_lab.padding_right = 7f;
				m_timer_h_lab.padding_top = 0f;
				m_timer_h_lab.padding_bottom = 4f;
				m_timer_h_lab.text = "H";
				m_timer_h_lab.text_horizontal_alignment = EPositioning.eCenter;
				m_timer_h_lab.rich_text = false;
				m_timer_h_lab.clip_text = false;
				m_timer_h_lab.max_lines = 0;
				LHFonts.applyDefinition(m_timer_h_lab, 4);
				m_timer_h_lab.font_size = 26;
				m_timer_m_value = new UGUI_Label();
				m_timer_value.addChild(m_timer_m_value);
				m_timer_m_value.m_name = "m_timer_m_value";
				m_timer_m_value.text = "58";
				m_timer_m_value.text_horizontal_alignment = EPositioning.eCenter;
				m_timer_m_value.rich_text = false;
				m_timer_m_value.clip_text = false;
				m_timer_m_value.max_lines = 0;
				LHFonts.applyDefinition(m_timer_m_value, 2);
				m_timer_m_value.font_size = 36;
				m_timer_m_lab = new UGUI_Label();
				m_timer_value.addChild(m_timer_m_lab);
				m_timer_m_lab.m_name = "m_timer_m_lab";
				m_timer_m_lab.padding_left = 0f;
				m_timer_m_lab.padding_right = 7f;
				m_timer_m_lab.padding_top = 0f;
				m_timer_m_lab.padding_bottom = 4f;
				m_timer_m_lab.text = "M";
				m_timer_m_lab.text_horizontal_alignment = EPositioning.eCenter;
				m_timer_m_lab.rich_text = false;
				m_timer_m_lab.clip_text = false;
				m_timer_m_lab.max_lines = 0;
				LHFonts.applyDefinition(m_timer_m_lab, 4);
				m_timer_m_lab.font_size = 26;
				m_timer_s_value = new UGUI_Label();
				m_timer_value.addChild(m_timer_s_value);
				m_timer_s_value.m_name = "m_timer_s_value";
				m_timer_s_value.text = "58";
				m_timer_s_value.text_horizontal_alignment = EPositioning.eCenter;
				m_timer_s_value.rich_text = false;
				m_timer_s_value.clip_text = false;
				m_timer_s_value.max_lines = 0;
				LHFonts.applyDefinition(m_timer_s_value, 2);
				m_timer_s_value.font_size = 36;
				m_timer_s_lab = new UGUI_Label();
				m_timer_value.addChild(m_timer_s_lab);
				m_timer_s_lab.m_name = "m_timer_s_lab";
				m_timer_s_lab.padding_left = 0f;
				m_timer_s_lab.padding_right = 7f;
				m_timer_s_lab.padding_top = 0f;
				m_timer_s_lab.padding_bottom = 4f;
				m_timer_s_lab.text = "S";
				m_timer_s_lab.text_horizontal_alignment = EPositioning.eCenter;
				m_timer_s_lab.rich_text = false;
				m_timer_s_lab.clip_text = false;
				m_timer_s_lab.max_lines = 0;
				LHFonts.applyDefinition(m_timer_s_lab, 4);
				m_timer_s_lab.font_size = 26;
				m_right_footer_wrapper = new UGUI_RelativeLayout();
				m_footer.addChild(m_right_footer_wrapper);
				m_right_footer_wrapper.m_name = "m_right_footer_wrapper";
				// 592 wide and full footer height; it holds the send-count panel on its right and
				// the purchase button on its left.
				m_right_footer_wrapper.width = 592f;
				m_right_footer_wrapper.percent_height = 100f;
				m_right_footer_wrapper.addDisplayElement(new UGUI_DisplayElement3x3Bitmap
				{
					m_state = string.Empty,
					icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/separator_border"),
					m_rectangle = new Rect(0f, 0f, 0f, 0f),
					m_rule_h = EPositioning.eAbsolute,
					m_rule_v = EPositioning.eAbsolute,
					const_left = 2f,
					const_right = 2f,
					const_top = 2f,
					const_bottom = 2f,
					m_width_mode = ESizeMode.ePercentage,
					m_height_mode = ESizeMode.ePercentage,
					horizontal_tiling = false,
					vertical_tiling = false
				});
				m_footer.addWeight(m_right_footer_wrapper, 0);
				// Same 290 width as the timer panel. The caption at 15 and the value at 45 copy
				// the timer panel's offsets, so both panels share one layout.
				m_send_count_wrapper = new UGUI_RelativeLayout();
				m_right_footer_wrapper.addChild(m_send_count_wrapper);
				m_send_count_wrapper.m_name = "m_send_count_wrapper";
				m_send_count_wrapper.width = 290f;
				m_send_count_wrapper.percent_height = 100f;
				// The pattern rectangle 0, 1, 290, 102 spans the panel's 290 width and leaves 1
				// pixel above and below within the 104 height (1 + 102 + 1).
				m_send_count_wrapper.addDisplayElement(new UGUI_DisplayElementResizableBitmap
				{
					m_state = string.Empty,
					icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/pattern"),
					m_rectangle = new Rect(0f, 1f, 290f, 102f),
					m_rule_h = EPositioning.eCenter,
					m_rule_v = EPositioning.eTop,
					m_width_mode = ESizeMode.eExplicit,
					m_height_mode = ESizeMode.eExplicit,
					horizontal_tiling = true,
					vertical_tiling = true
				});
				// The 80 by 36 counter background is centred in the panel and carries a y value of
				// 16 in its rectangle.
				m_send_count_wrapper.addDisplayElement(new UGUI_DisplayElementBitmap
				{
					m_state = string.Empty,
					icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/gifts/gifts_counter_bg"),
					m_rectangle = new Rect(0f, 16f, 80f, 36f),
					m_rule_h = EPositioning.eCenter,
					m_rule_v = EPositioning.eCenter
				});
				// Pinned to the right edge of the 592-wide panel, it covers 302 to 592 and leaves
				// 302 free on the left.
				m_right_footer_wrapper.addRule(m_send_count_wrapper, new RuleDescription
				{
					h_rule = EPositioning.eRight,
					v_rule = EPositioning.eCenter,
					h_param = 0f,
					v_param = 0f
				});
				m_send_count_lab = new UGUI_Label();
				m_send_count_wrapper.addChild(m_send_count_lab);
				m_send_count_lab.m_name = "m_send_count_lab";
				m_send_count_lab.text = Common.GetText("gifts.send.count");
				m_send_count_lab.text_horizontal_alignment = EPositioning.eCenter;
				m_send_count_lab.rich_text = false;
				LHFonts.applyDefinition(m_send_count_lab, 11);
				m_send_count_lab.font_size = 24;
				m_send_count_wrapper.addRule(m_send_count_lab, new RuleDescription
				{
					h_rule = EPositioning.eCenter,
					v_rule = EPositioning.eTop,
					h_param = 0f,
					v_param = 15f
				});
				m_send_count_value_lab = new UGUI_Label();
				m_send_count_wrapper.addChild(m_send_count_value_lab);
				m_send_count_value_lab.m_name = "m_send_count_value_lab";
				m_send_count_value_lab.text = "1/3";
				m_send_count_value_lab.text_horizontal_alignment = EPositioning.eCenter;
				m_send_count_value_lab.rich_text = false;
				m_send_count_value_lab.clip_text = false;
				m_send_count_value_lab.max_lines = 0;
				LHFonts.applyDefinition(m_send_count_value_lab, 2);
				m_send_count_value_lab.font_size = 36;
				m_send_count_wrapper.addRule(m_send_count_value_lab, new RuleDescription
				{
					h_rule = EPositioning.eCenter,
					v_rule = EPositioning.eTop,
					h_param = 0f,
					v_param = 45f
				});
				m_button_new_gifts = new UGUI_ButtonBuyItemByGoldLongTitle();
				m_right_footer_wrapper.addChild(m_button_new_gifts);
				m_button_new_gifts.m_name = "m_button_new_gifts";
				// An offset of -150 from the centre of the 592 panel puts the button's centre at
				// 296 - 150 = 146, near the middle (151) of the 302-wide space left of the
				// send-count panel.
				m_right_footer_wrapper.addRule(m_button_new_gifts, new RuleDescription
				{
					h_rule = EPositioning.eCenter,
					v_rule = EPositioning.eCenter,
					h_param = -150f,
					v_param = 0f
				});
			}
			{
				// Built last but placed by its rule between the title and the gift row.
				// percent_width 100 lets it span the full width.
				m_header_wrapper = new UGUI_RelativeLayout();
				addChild(m_header_wrapper);
				m_header_wrapper.m_name = "m_header_wrapper";
				m_header_wrapper.percent_width = 100f;
				m_header_wrapper.height = 75f;
				// A separator 2 pixels high along the header's bottom edge; its percentage width
				// mode stretches it across the header.
				m_header_wrapper.addDisplayElement(new UGUI_DisplayElementResizableBitmap
				{
					m_state = string.Empty,
					icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/separator"),
					m_rectangle = new Rect(0f, 0f, 2f, 2f),
					m_rule_h = EPositioning.eAbsolute,
					m_rule_v = EPositioning.eBottom,
					m_width_mode = ESizeMode.ePercentage,
					m_height_mode = ESizeMode.eExplicit,
					horizontal_tiling = false,
					vertical_tiling = false
				});
				addRule(m_header_wrapper, new RuleDescription
				{
					h_rule = EPositioning.eCenter,
					v_rule = EPositioning.eTop,
					h_param = 0f,
					v_param = 50f
				});
				// Wraps its three children and is centred both ways inside the 75-high header.
				m_recipient_wrapper = new UGUI_HBox();
				m_header_wrapper.addChild(m_recipient_wrapper);
				m_recipient_wrapper.m_name = "m_recipient_wrapper";
				m_recipient_wrapper.width_mode = ESizeMode.eWrap;
				m_recipient_wrapper.height_mode = ESizeMode.eWrap;
				m_recipient_wrapper.gaps = 8f;
				m_recipient_wrapper.auto_layout = EPositioning.eCenter;
				m_header_wrapper.addRule(m_recipient_wrapper, new RuleDescription
				{
					h_rule = EPositioning.eCenter,
					v_rule = EPositioning.eCenter,
					h_param = 0f,
					v_param = 0f
				});
				m_recipient_icon = new UGUI_Icon();
				m_recipient_wrapper.addChild(m_recipient_icon);
				m_recipient_icon.m_name = "m_recipient_icon";
				m_recipient_icon.width = 27f;
				m_recipient_icon.height = 27f;
				m_recipient_icon.addDisplayElement(new UGUI_DisplayElementBitmap
				{
					m_state = string.Empty,
					icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/multifriends_selector/friend_avatar_frame"),
					m_rectangle = new Rect(0f, 0f, 27f, 27f),
					m_rule_h = EPositioning.eAbsolute,
					m_rule_v = EPositioning.eAbsolute
				});
				// The icon gets weight 0, the name 10 and the caption -10. The caption is added
				// last, so its position in the row follows from how UGUI_HBox treats these
				// weights, not from the add order.
				m_recipient_wrapper.addWeight(m_recipient_icon, 0);
				m_recipient_name = new UGUI_Label();
				m_recipient_wrapper.addChild(m_recipient_name);
				m_recipient_name.m_name = "m_recipient_name";
				m_recipient_name.width_mode = ESizeMode.eWrap;
				m_recipient_name.height = 30f;
				m_recipient_name.text = "ALEX SAMPLE";
				m_recipient_name.text_horizontal_alignment = EPositioning.eCenter;
				m_recipient_name.rich_text = false;
				m_recipient_name.clip_text = false;
				m_recipient_name.max_lines = 0;
				m_recipient_name.font_name = "bebasneue";
				m_recipient_name.font_size = 20;
				m_recipient_name.font_style = FontStyle.Normal;
				m_recipient_name.content_color = new Color32(byte.MaxValue, byte.MaxValue, byte.MaxValue, byte.MaxValue);
				m_recipient_name.show_text_shadow = true;
				m_recipient_name.shadow_color = new Color32(0, 0, 0, byte.MaxValue);
				m_recipient_name.shadow_offset = new Vector2(0f, 1f);
				m_recipient_name.show_text_outline = false;
				// The name is 30 high but wraps its width to the text, so a long name widens the
				// centred row in both directions.
				m_recipient_wrapper.addWeight(m_recipient_name, 10);
				m_recipient_label = new UGUI_Label();
				m_recipient_wrapper.addChild(m_recipient_label);
				m_recipient_label.m_name = "m_recipient_label";
				m_recipient_label.width_mode = ESizeMode.eWrap;
				m_recipient_label.height_mode = ESizeMode.eWrap;
				m_recipient_label.text = Common.GetText("gift.will.be.send.to");
				m_recipient_label.text_horizontal_alignment = EPositioning.eCenter;
				m_recipient_label.rich_text = false;
				m_recipient_label.font_name = "ArialCustom";
				m_recipient_label.font_size = 14;
				m_recipient_label.font_style = FontStyle.Normal;
				m_recipient_label.content_color = new Color32(byte.MaxValue, byte.MaxValue, byte.MaxValue, byte.MaxValue);
				m_recipient_label.show_text_shadow = false;
				m_recipient_label.shadow_color = new Color32(0, 0, 0, byte.MaxValue);
				m_recipient_label.shadow_offset = new Vector2(0f, 0f);
				m_recipient_label.show_text_outline = false;
				m_recipient_wrapper.addWeight(m_recipient_label, -10);
			}
		}

		/// <summary>
		/// Adds the window background in two parts. The first is a frame bitmap with 9-pixel fixed
		/// edges, stretched to the whole window by the percentage modes. The second is a tiled
		/// pattern strip 912 by 50 that starts 9 from the top, which is exactly the padded inner
		/// width behind the title area.
		/// </summary>
		private void decorateMe()
		{
			addDisplayElement(new UGUI_DisplayElement3x3Bitmap
			{
				m_state = string.Empty,
				icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/window_bg"),
				m_rectangle = new Rect(0f, 0f, 256f, 256f),
				m_rule_h = EPositioning.eAbsolute,
				m_rule_v = EPositioning.eAbsolute,
				const_left = 9f,
				const_right = 9f,
				const_top = 9f,
				const_bottom = 9f,
				m_width_mode = ESizeMode.ePercentage,
				m_height_mode = ESizeMode.ePercentage,
				horizontal_tiling = false,
				vertical_tiling = false
			});
			addDisplayElement(new UGUI_DisplayElementResizableBitmap
			{
				m_state = string.Empty,
				icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/pattern"),
				m_rectangle = new Rect(0f, 9f, 912f, 50f),
				m_rule_h = EPositioning.eCenter,
				m_rule_v = EPositioning.eTop,
				m_width_mode = ESizeMode.eExplicit,
				m_height_mode = ESizeMode.eExplicit,
				horizontal_tiling = true,
				vertical_tiling = true
			});
		}
	}
}
