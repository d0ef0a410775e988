/*
 * Builds a 930 by 568 news window from three children, added in this order: a 60-high header
 * label, a 390-high main box and a button box holding one action button. The main box holds a
 * background image and a left column with two headers, a description wrapper and an icon wrapper.
 * Each nested UGUI_RelativeLayout places its own child through its own addRule call, so a child
 * and its rule always go to the same container. The window frame comes from decorateMe, which runs
 * before any child is added. Every text comes from a Model.Common.GetText key.
 */
using UnityEngine;
using UnityEngine.UI;
using UGUI;
using RuleDescription = UGUI.UGUI_RelativeLayout.RuleDescription;

namespace GameUI {
	/// <summary>
	/// The RuleDescription alias above lets this class, which derives from UGUI_VBox, write
	/// RuleDescription without qualifying it by UGUI_RelativeLayout.
	/// </summary>
	public class UGUI_NewsInfoWindow : UGUI_VBox {

		//elements
		public UGUI_Label m_main_header_label;
		public UGUI_RelativeLayout m_main_box;
		public UGUI_RelativeLayout m_button_box;
		public UGUI_DelayedIcon m_background_icon;
		public UGUI_VBox m_left_info_box;
		public UGUI_ButtonShareBig m_action_button;
		public UGUI_Label m_header1_label;
		public UGUI_Label m_header2_label;
		public UGUI_RelativeLayout m_desc_wrapper;
		public UGUI_RelativeLayout m_icon_wrapper;
		public UGUI_Label m_desc_label;
		public UGUI_DelayedIcon m_icon;

		public UGUI_NewsInfoWindow() {
			width = 930;
			height = 568;
			// A padding of 9 on each side leaves 912 by 550 inside. 912 is exactly the width given
			// to m_background_icon.
			padding_left = 9;
			padding_right = 9;
			padding_top = 9;
			padding_bottom = 9;
		}

		public override void createChildren() {
			base.createChildren();

			decorateMe();
			//m_main_header_label
			m_main_header_label = new UGUI_Label();
			addChild(m_main_header_label);
			m_main_header_label.m_name = "m_main_header_label";
			m_main_header_label.x = 0;
			m_main_header_label.y = 0;
			m_main_header_label.percent_width = 100;
			m_main_header_label.height = 60;
			m_main_header_label.text = Model.Common.GetText("news.info.window.main.header");
			m_main_header_label.text_horizontal_alignment = EPositioning.eCenter;
			m_main_header_label.rich_text = true;
			m_main_header_label.font_name = "bebasneue";
			m_main_header_label.font_size = 36;
			m_main_header_label.font_style = FontStyle.Normal;
			m_main_header_label.content_color = new Color32(255,255,255,255);
			m_main_header_label.show_text_shadow = false;
			m_main_header_label.shadow_color = new Color32(0,0,0,255);
			m_main_header_label.shadow_offset = new Vector2(0,-2);
			m_main_header_label.show_text_outline = false;
			// The pattern bitmap has a zero rectangle, both size modes set to ePercentage, and
			// tiling on in both directions. The element on m_button_box uses the same settings.
			m_main_header_label.addDisplayElement(
				new UGUI_DisplayElementResizableBitmap() {
					m_state = "",
					icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/pattern"),
					m_rectangle = new Rect(0.0f,0.0f,0,0),
					m_rule_h = EPositioning.eCenter,
					m_rule_v = EPositioning.eCenter,
					m_width_mode = ESizeMode.ePercentage,
					m_height_mode = ESizeMode.ePercentage,
					horizontal_tiling = true,
					vertical_tiling = true
				}
			);

			//m_main_box
			m_main_box = new UGUI_RelativeLayout();
			addChild(m_main_box);
			m_main_box.m_name = "m_main_box";
			m_main_box.x = 0;
			m_main_box.y = 0;
			m_main_box.percent_width = 100;
			// The header's 60 plus this 390 takes 450 of the 550 units left inside the window's
			// padding.
			m_main_box.height = 390;

			//myLayout m_background_icon
			m_background_icon = new UGUI_DelayedIcon();
			// The background icon is a child of m_main_box, so its centering rule is registered
			// through m_main_box.addRule rather than on the window.
			m_main_box.addChild(m_background_icon);
			m_background_icon.m_name = "m_background_icon";
			m_background_icon.x = 0;
			m_background_icon.y = 0;
			m_background_icon.width = 912;
			m_background_icon.height = 392;
			m_background_icon.icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/championship/championship_info_window_img");
			// eOriginal mode is set alongside an explicit 912 by 392 size.
			m_background_icon.mode = UGUI_Icon.EMode.eOriginal;
			m_main_box.addRule(
				m_background_icon,
				new RuleDescription() {
					h_rule = EPositioning.eCenter,
					v_rule = EPositioning.eCenter,
					h_param = 0,
					v_param = 0
				}
			);

			//m_left_info_box
			m_left_info_box = new UGUI_VBox();
			// The left column gets four children in this order: header1, header2, the description
			// wrapper, then the icon wrapper.
			m_main_box.addChild(m_left_info_box);
			m_left_info_box.m_name = "m_left_info_box";
			m_left_info_box.x = 0;
			m_left_info_box.y = 0;
			m_left_info_box.width = 372;
			m_left_info_box.height = 392;
			// The shadow bitmap uses ePercentage for both sizes with the values 92 and 96 in its
			// rectangle, and tiling is off.
			m_left_info_box.addDisplayElement(
				new UGUI_DisplayElementResizableBitmap() {
					m_state = "",
					icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/championship/championship_info_window_shadow"),
					m_rectangle = new Rect(0.0f,0.0f,92,96),
					m_rule_h = EPositioning.eCenter,
					m_rule_v = EPositioning.eCenter,
					m_width_mode = ESizeMode.ePercentage,
					m_height_mode = ESizeMode.ePercentage,
					horizontal_tiling = false,
					vertical_tiling = false
				}
			);
			// The left column is anchored to the left edge and centered vertically in m_main_box,
			// with no offset.
			m_main_box.addRule(
				m_left_info_box,
				new RuleDescription() {
					h_rule = EPositioning.eLeft,
					v_rule = EPositioning.eCenter,
					h_param = 0,
					v_param = 0
				}
			);

			//myLayout m_header1_label
			m_header1_label = new UGUI_Label();
			m_left_info_box.addChild(m_header1_label);
			m_header1_label.m_name = "m_header1_label";
			m_header1_label.x = 0;
			m_header1_label.y = 0;
			m_header1_label.percent_width = 100;
			// Header1's height mode is eWrap, unlike header2's fixed height of 40.
			m_header1_label.height_mode = ESizeMode.eWrap;
			m_header1_label.padding_left = 20;
			m_header1_label.padding_right = 0;
			m_header1_label.padding_top = 10;
			// This padding_bottom of -10 and header2's padding_top of -10 are the only negative
			// paddings in the column.
			m_header1_label.padding_bottom = -10;
			m_header1_label.text = Model.Common.GetText("news.info.window.header1");
			m_header1_label.text_horizontal_alignment = EPositioning.eLeft;
			m_header1_label.rich_text = false;
			m_header1_label.font_name = "bebasneue";
			m_header1_label.font_size = 48;
			m_header1_label.font_style = FontStyle.Normal;
			// Header1 is the only label here with a non-white content color, and at 48 points it
			// has the largest font size in the window.
			m_header1_label.content_color = new Color32(255,167,0,255);
			m_header1_label.show_text_shadow = false;
			m_header1_label.shadow_color = new Color32(0,0,0,255);
			m_header1_label.shadow_offset = new Vector2(0,0);
			m_header1_label.show_text_outline = false;

			//myLayout m_header2_label
			m_header2_label = new UGUI_Label();
			m_left_info_box.addChild(m_header2_label);
			m_header2_label.m_name = "m_header2_label";
			m_header2_label.x = 0;
			m_header2_label.y = 0;
			m_header2_label.percent_width = 100;
			m_header2_label.height = 40;
			m_header2_label.padding_left = 20;
			// Header2 has a left padding of 20 like header1, but unlike header1 it also has a
			// right padding of 20.
			m_header2_label.padding_right = 20;
			m_header2_label.padding_top = -10;
			m_header2_label.padding_bottom = 0;
			m_header2_label.text = Model.Common.GetText("news.info.window.header2");
			m_header2_label.text_horizontal_alignment = EPositioning.eLeft;
			m_header2_label.rich_text = false;
			m_header2_label.font_name = "bebasneue";
			m_header2_label.font_size = 30;
			m_header2_label.font_style = FontStyle.Normal;
			m_header2_label.content_color = new Color32(255,255,255,255);
			m_header2_label.show_text_shadow = false;
			m_header2_label.shadow_color = new Color32(0,0,0,255);
			m_header2_label.shadow_offset = new Vector2(0,-2);
			m_header2_label.show_text_outline = false;

			//m_desc_wrapper
			m_desc_wrapper = new UGUI_RelativeLayout();
			m_left_info_box.addChild(m_desc_wrapper);
			m_desc_wrapper.m_name = "m_desc_wrapper";
			m_desc_wrapper.x = 0;
			m_desc_wrapper.y = 0;
			m_desc_wrapper.percent_width = 100;
			// The wrapper has a fixed height of 130 and holds a 260-wide label whose height mode
			// is eWrap.
			m_desc_wrapper.height = 130;

			//myLayout m_desc_label
			m_desc_label = new UGUI_Label();
			m_desc_wrapper.addChild(m_desc_label);
			m_desc_label.m_name = "m_desc_label";
			m_desc_label.x = 0;
			m_desc_label.y = 0;
			m_desc_label.width = 260;
			m_desc_label.height_mode = ESizeMode.eWrap;
			m_desc_label.text = Model.Common.GetText("news.info.window.desc");
			m_desc_label.text_horizontal_alignment = EPositioning.eLeft;
			m_desc_label.rich_text = true;
			m_desc_label.font_name = "Arial";
			m_desc_label.font_size = 14;
			m_desc_label.font_style = FontStyle.Normal;
			m_desc_label.content_color = new Color32(255,255,255,255);
			m_desc_label.show_text_shadow = false;
			m_desc_label.shadow_color = new Color32(0,0,0,255);
			m_desc_label.shadow_offset = new Vector2(0,0);
			m_desc_label.show_text_outline = false;
			// An h_param of 20 on this rule matches the left padding of 20 on both headers above.
			m_desc_wrapper.addRule(
				m_desc_label,
				new RuleDescription() {
					h_rule = EPositioning.eLeft,
					v_rule = EPositioning.eTop,
					h_param = 20,
					v_param = 0
				}
			);

			//myLayout m_icon_wrapper
			m_icon_wrapper = new UGUI_RelativeLayout();
			m_left_info_box.addChild(m_icon_wrapper);
			m_icon_wrapper.m_name = "m_icon_wrapper";
			m_icon_wrapper.x = 0;
			m_icon_wrapper.y = 0;
			m_icon_wrapper.percent_width = 100;
			// The icon wrapper sets percent_height to 100, while the description wrapper above has
			// a fixed height of 130.
			m_icon_wrapper.percent_height = 100;

			//myLayout m_icon
			m_icon = new UGUI_DelayedIcon();
			m_icon_wrapper.addChild(m_icon);
			m_icon.m_name = "m_icon";
			m_icon.x = 0;
			m_icon.y = 0;
			// The icon's width and height modes are eWrap and its mode is eOriginal, so no
			// explicit size is given.
			m_icon.width_mode = ESizeMode.eWrap;
			m_icon.height_mode = ESizeMode.eWrap;
			m_icon.icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/championship/championship_info_window_icons");
			m_icon.mode = UGUI_Icon.EMode.eOriginal;
			// The icon is centered horizontally with h_param -50 and anchored to the bottom of its
			// wrapper.
			m_icon_wrapper.addRule(
				m_icon,
				new RuleDescription() {
					h_rule = EPositioning.eCenter,
					v_rule = EPositioning.eBottom,
					h_param = -50,
					v_param = 0
				}
			);

			//m_button_box
			m_button_box = new UGUI_RelativeLayout();
			// The button box is added to the window itself after m_main_box, so it is third in the
			// window's child order.
			addChild(m_button_box);
			m_button_box.m_name = "m_button_box";
			m_button_box.x = 0;
			m_button_box.y = 0;
			m_button_box.percent_width = 100;
			// Like the icon wrapper, this box uses percent_height 100 rather than a fixed height.
			m_button_box.percent_height = 100;
			m_button_box.addDisplayElement(
				new UGUI_DisplayElementResizableBitmap() {
					m_state = "",
					icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/pattern"),
					m_rectangle = new Rect(0.0f,0.0f,0,0),
					m_rule_h = EPositioning.eCenter,
					m_rule_v = EPositioning.eCenter,
					m_width_mode = ESizeMode.ePercentage,
					m_height_mode = ESizeMode.ePercentage,
					horizontal_tiling = true,
					vertical_tiling = true
				}
			);

			//myLayout m_action_button
			m_action_button = new UGUI_ButtonShareBig();
			// The action button's size comes from UGUI_ButtonShareBig; only a centering rule with
			// zero offsets is set here.
			m_button_box.addChild(m_action_button);
			m_action_button.m_name = "m_action_button";
			m_button_box.addRule(
				m_action_button,
				new RuleDescription() {
					h_rule = EPositioning.eCenter,
					v_rule = EPositioning.eCenter,
					h_param = 0,
					v_param = 0
				}
			);
		}

		/// <summary>
		/// The frame is a 256 by 256 texture with a constant of 10 on every side, sized in
		/// percentage mode both ways. It is added to the window's own display elements before any
		/// child.
		/// </summary>
		void decorateMe() {
			UGUI_DisplayElement3x3Bitmap elem;
			elem = new UGUI_DisplayElement3x3Bitmap();
			elem.m_state   = "";
			elem.icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/window_bg");
			elem.m_rectangle = new Rect(0.0f,0.0f,256,256);
			elem.m_rule_h = EPositioning.eCenter;
			elem.m_rule_v = EPositioning.eCenter;
			elem.const_left   = 10.0f;
			elem.const_right  = 10.0f;
			elem.const_top    = 10.0f;
			elem.const_bottom = 10.0f;
			elem.m_width_mode  = ESizeMode.ePercentage;
			elem.m_height_mode = ESizeMode.ePercentage;
			elem.horizontal_tiling = false;
			elem.vertical_tiling   = false;
			addDisplayElement(elem);
		}
	}
}
