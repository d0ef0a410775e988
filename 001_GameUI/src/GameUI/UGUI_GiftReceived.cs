/*
 * Builds a full-size popup layer with a fixed 390 by 370 window centered in it. The window holds a
 * title bar, a sender avatar frame with a description beside it, a decorated slot for the gift
 * item and a give-back button. All of it is created in createChildren, which runs the base version
 * first and then adds each child to its parent before positioning it with a rule on that parent.
 * The public fields keep handles to these children so a subclass can attach behaviour after
 * calling base.createChildren.
 */
using UGUI;
using UnityEngine;

namespace GameUI{
	public class UGUI_GiftReceived: UGUI_RelativeLayout {
		/// <summary>
		/// Handles to the built children. They stay null until createChildren runs, so anything
		/// that reads them, such as a subclass's click wiring, must come after base.createChildren.
		/// </summary>
		public UGUI_RelativeLayout m_window;
		public UGUI_Label m_label_title;
		public UGUI_ViewItemWithAmount m_gift_icon;
		public UGUI_RelativeLayout m_box_title;
		public UGUI_Icon m_icon_sender;
		public UGUI_Label m_label_description;
		public UGUI_RelativeLayout m_gift_icon_wrapper;
		public UGUI_SoundButton m_button_give_back;
		/// <summary>
		/// Fills 100 percent of the parent in both directions, so the centered window lands in the
		/// middle of whatever area holds this popup.
		/// </summary>
		public UGUI_GiftReceived(){
			percent_width = 100f;
			percent_height = 100f;
		}
		public override void createChildren(){
			base.createChildren();
			decorateMe ();
			// Every later child is added to this window, not to the full-size layer, so their rule
			// offsets are measured inside the window's 390 by 370 box.
			m_window = new UGUI_RelativeLayout();
			addChild(m_window);
			m_window.m_name = "m_window";
			m_window.width = 390f;
			m_window.height = 370f;
			m_window.padding_left = 8f;
			m_window.padding_right = 8f;
			m_window.padding_top = 8f;
			m_window.padding_bottom = 8f;
			// The window background is a 3x3 bitmap with 10-unit fixed borders and percentage
			// sizing, so it stretches to the window's size while the border strips keep their
			// width.
			m_window.addDisplayElement(new UGUI_DisplayElement3x3Bitmap(){m_state = string.Empty, icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/window_bg"), m_rectangle = new Rect(0f, 0f, 0f, 0f), m_rule_h = UGUI_Component.EPositioning.eAbsolute, m_rule_v = UGUI_Component.EPositioning.eAbsolute, const_left = 10f, const_right = 10f, const_top = 10f, const_bottom = 10f, m_width_mode = UGUI_Component.ESizeMode.ePercentage, m_height_mode = UGUI_Component.ESizeMode.ePercentage, horizontal_tiling = false, vertical_tiling = false}, false);
			addRule(m_window, new RuleDescription(){h_rule = UGUI_Component.EPositioning.eCenter, v_rule = UGUI_Component.EPositioning.eCenter, h_param = 0f, v_param = 0f});
			m_box_title = new UGUI_RelativeLayout();
			m_window.addChild(m_box_title);
			m_box_title.m_name = "m_box_title";
			m_box_title.percent_width = 100f;
			// Spans the full window width at 60 high. Unlike its siblings it gets no positioning
			// rule.
			m_box_title.height = 60f;
			m_box_title.addDisplayElement(new UGUI_DisplayElementResizableBitmap(){m_state = string.Empty, icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/pattern"), m_rectangle = new Rect(0f, 0f, 100f, 100f), m_rule_h = UGUI_Component.EPositioning.eAbsolute, m_rule_v = UGUI_Component.EPositioning.eAbsolute, m_width_mode = UGUI_Component.ESizeMode.ePercentage, m_height_mode = UGUI_Component.ESizeMode.ePercentage, horizontal_tiling = true, vertical_tiling = true}, false);
			m_label_title = new UGUI_Label();
			m_box_title.addChild(m_label_title);
			m_label_title.m_name = "m_label_title";
			m_label_title.percent_width = 100f;
			m_label_title.percent_height = 100f;
			// The title text is looked up by key. The label fills the title bar, is centered
			// horizontally and is drawn in orange with a black shadow offset by (0, -1).
			m_label_title.text = Model.Common.GetText("gift.received.title", null);
			m_label_title.text_horizontal_alignment = UGUI_Component.EPositioning.eCenter;
			m_label_title.rich_text = false;
			m_label_title.font_name = "bebasneue";
			m_label_title.font_size = 36;
			m_label_title.font_style = FontStyle.Normal;
			m_label_title.content_color = new Color32(255, 167, 1, 255);
			m_label_title.show_text_shadow = true;
			m_label_title.shadow_color = new Color32(0, 0, 0, 255);
			m_label_title.shadow_offset = new Vector2(0f, -1f);
			m_label_title.show_text_outline = false;
			m_icon_sender = new UGUI_Icon();
			m_window.addChild(m_icon_sender);
			m_icon_sender.m_name = "m_icon_sender";
			m_icon_sender.width = 47f;
			m_icon_sender.height = 48f;
			m_icon_sender.addDisplayElement(new UGUI_DisplayElementBitmap(){m_state = string.Empty, icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/avatar_frame"), m_rectangle = new Rect(0f, 0f, 47f, 48f), m_rule_h = UGUI_Component.EPositioning.eAbsolute, m_rule_v = UGUI_Component.EPositioning.eAbsolute}, false);
			// Placed 24 from the left and 79 from the top, the avatar frame covers x 24 to 71 and
			// y 79 to 127 inside the window.
			m_window.addRule(m_icon_sender, new RuleDescription(){h_rule = UGUI_Component.EPositioning.eLeft, v_rule = UGUI_Component.EPositioning.eTop, h_param = 24f, v_param = 79f});
			m_label_description = new UGUI_Label();
			m_window.addChild(m_label_description);
			m_label_description.m_name = "m_label_description";
			m_label_description.width = 255f;
			m_label_description.height = 50f;
			m_label_description.text = "you received gift from some asshole";
			m_label_description.text_horizontal_alignment = UGUI_Component.EPositioning.eLeft;
			// Unlike the title and the button, this label takes rich text and is not clipped, so
			// markup in the text it is given is interpreted.
			m_label_description.rich_text = true;
			m_label_description.clip_text = false;
			m_label_description.max_lines = 0;
			m_label_description.font_name = "arial";
			m_label_description.font_size = 13;
			m_label_description.font_style = FontStyle.Normal;
			// The 255-wide description starts at x 95, which is 24 units right of the avatar's
			// right edge at 71, and ends at 350, inside the 390-wide window. Its top at 78 sits
			// one unit above the avatar's.
			m_window.addRule(m_label_description, new RuleDescription(){h_rule = UGUI_Component.EPositioning.eLeft, v_rule = UGUI_Component.EPositioning.eTop, h_param = 95f, v_param = 78f});
			m_gift_icon_wrapper = new UGUI_RelativeLayout();
			m_window.addChild(m_gift_icon_wrapper);
			m_gift_icon_wrapper.m_name = "m_gift_icon_wrapper";
			m_gift_icon_wrapper.width = 90f;
			m_gift_icon_wrapper.height = 90f;
			// The decoration's 185 by 134 rectangle is centered on the 90 by 90 wrapper, so the
			// art is wider and taller than the box it decorates.
			m_gift_icon_wrapper.addDisplayElement(new UGUI_DisplayElementBitmap(){m_state = string.Empty, icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/popup_buy_item_decoration"), m_rectangle = new Rect(0f, 0f, 185f, 134f), m_rule_h = UGUI_Component.EPositioning.eCenter, m_rule_v = UGUI_Component.EPositioning.eCenter}, false);
			// Centered horizontally at a top offset of 165, the wrapper spans y 165 to 255, below
			// the avatar row that ends at 127.
			m_window.addRule(m_gift_icon_wrapper, new RuleDescription(){h_rule = UGUI_Component.EPositioning.eCenter, v_rule = UGUI_Component.EPositioning.eTop, h_param = 0f, v_param = 165f});
			m_gift_icon = new UGUI_ViewItemWithAmount();
			m_gift_icon_wrapper.addChild(m_gift_icon);
			m_gift_icon.m_name = "m_gift_icon";
			// The item view is centered in the wrapper but shifted 4 units horizontally. Its size
			// is not set here and is left to UGUI_ViewItemWithAmount.
			m_gift_icon_wrapper.addRule(m_gift_icon, new RuleDescription(){h_rule = UGUI_Component.EPositioning.eCenter, v_rule = UGUI_Component.EPositioning.eCenter, h_param = 4f, v_param = 0f});
			m_button_give_back = new UGUI_SoundButton();
			m_window.addChild(m_button_give_back);
			m_button_give_back.m_name = "m_button_give_back";
			// When centered, the 320-wide button leaves 35 units on each side of the 390-wide
			// window.
			m_button_give_back.width = 320f;
			m_button_give_back.height = 54f;
			m_button_give_back.text = Model.Common.GetText("gift.give.back.button", null);
			m_button_give_back.text_horizontal_alignment = UGUI_Component.EPositioning.eCenter;
			m_button_give_back.rich_text = false;
			m_button_give_back.font_name = "bebasneue";
			m_button_give_back.font_size = 38;
			m_button_give_back.font_style = FontStyle.Normal;
			m_button_give_back.content_color = new Color32(255, 255, 255, 255);
			m_button_give_back.show_text_shadow = true;
			m_button_give_back.shadow_color = new Color32(0, 0, 0, 255);
			m_button_give_back.shadow_offset = new Vector2(0f, -1f);
			m_button_give_back.show_text_outline = false;
			// There is one 3x3 background for each button state: the empty-string state, "down"
			// and "over". All three use 5-unit fixed borders.
			m_button_give_back.addDisplayElement(new UGUI_DisplayElement3x3Bitmap(){m_state = string.Empty, icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/item_request_button"), m_rectangle = new Rect(0f, 0f, 0f, 0f), m_rule_h = UGUI_Component.EPositioning.eAbsolute, m_rule_v = UGUI_Component.EPositioning.eAbsolute, const_left = 5f, const_right = 5f, const_top = 5f, const_bottom = 5f, m_width_mode = UGUI_Component.ESizeMode.ePercentage, m_height_mode = UGUI_Component.ESizeMode.ePercentage, horizontal_tiling = false, vertical_tiling = false}, false);
			m_button_give_back.addDisplayElement(new UGUI_DisplayElement3x3Bitmap(){m_state = "down", icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/item_request_button_down"), m_rectangle = new Rect(0f, 0f, 100f, 100f), m_rule_h = UGUI_Component.EPositioning.eAbsolute, m_rule_v = UGUI_Component.EPositioning.eAbsolute, const_left = 5f, const_right = 5f, const_top = 5f, const_bottom = 5f, m_width_mode = UGUI_Component.ESizeMode.ePercentage, m_height_mode = UGUI_Component.ESizeMode.ePercentage, horizontal_tiling = false, vertical_tiling = false}, false);
			m_button_give_back.addDisplayElement(new UGUI_DisplayElement3x3Bitmap(){m_state = "over", icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/item_request_button_hover"), m_rectangle = new Rect(0f, 0f, 320f, 54f), m_rule_h = UGUI_Component.EPositioning.eAbsolute, m_rule_v = UGUI_Component.EPositioning.eAbsolute, const_left = 5f, const_right = 5f, const_top = 5f, const_bottom = 5f, m_width_mode = UGUI_Component.ESizeMode.ePercentage, m_height_mode = UGUI_Component.ESizeMode.ePercentage, horizontal_tiling = false, vertical_tiling = false}, false);
			m_window.addRule(m_button_give_back, new RuleDescription(){h_rule = UGUI_Component.EPositioning.eCenter, v_rule = UGUI_Component.EPositioning.eBottom, h_param = 0f, v_param = -30f});
		}
		private void decorateMe(){			
		}
	}
}
