/*
 * Styles a vertical rollout for secondary stats, 290 wide with a wrapped height. createChildren
 * first calls the base version and then decorates the rollout's background, its title button and
 * its client area, in that order. The title button and the client area are not created in this
 * class; they are only touched after base.createChildren(). Each commitProperties translates
 * is_rollout_expanded into the title button's window_state. That selects which of the two arrow
 * bitmaps, tagged "folded" and "expanded", applies.
 */
using UnityEngine;
using UGUI;
using SimpleGraphics;
using Model;

namespace GameUI {
	public class UGUI_RolloutSecondaryStats : UGUI_VRollout {
		/// <summary>
		/// The height wraps to the content. The 4-pixel bottom padding matches the background's
		/// 4-pixel bottom border.
		/// </summary>
		public UGUI_RolloutSecondaryStats () {
			width			= 290.0f;
			height_mode		= ESizeMode.eWrap;

			padding_top 	= 0.0f;
			padding_left 	= 0.0f;
			padding_right 	= 0.0f;
			padding_bottom 	= 4.0f;
		}

		public override void createChildren() {
			base.createChildren();
			decorateMe();
			decorateButton();
			decorateClientArea();
		}

		private void decorateMe() {
			// The 32 by 180 source keeps borders of 4 pixels on the left, right and bottom and 26
			// on top. The 26-pixel top equals the title button's height, so the header part of the
			// image spans the title strip unstretched. The percentage modes stretch the remainder
			// to the rollout's size.
			addDisplayElement(new UGUI_DisplayElement3x3Bitmap() {
				m_state = @"",
				icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/weapon_upgrade/weapon_upgrade_morestats_bg"),
				m_rectangle = new Rect(0.0f, 0.0f, 32.0f, 180.0f),
				m_rule_h = UGUI_Component.EPositioning.eAbsolute,
				m_rule_v = UGUI_Component.EPositioning.eAbsolute,
				const_left = 4.0f,
				const_right = 4.0f,
				const_top = 26.0f,
				const_bottom = 4.0f,
				m_width_mode = ESizeMode.ePercentage,
				m_height_mode = ESizeMode.ePercentage,
				horizontal_tiling = false,
				vertical_tiling = false,
			}, false);
		}

		private void decorateButton() {
			// The button spans the full width at 26 pixels high, so it lines up with the
			// background's top border.
			m_button_title.percent_width		= 100.0f;
			m_button_title.height				= 26.0f;
			m_button_title.report_mouse_over	= false;
			m_button_title.text					= Common.GetText("weapon.upgrade.stats.secondary.title");
			m_button_title.text_horizontal_alignment = UGUI_Component.EPositioning.eTop;
			m_button_title.font_name			= "arial_bold";
			m_button_title.font_size			= 14;
			m_button_title.font_style			= FontStyle.Normal;
			m_button_title.content_color		= new Color32(255, 255, 255, 255);
			m_button_title.show_text_shadow		= true;
			m_button_title.shadow_color			= new Color32(0, 0, 0, 255);
			m_button_title.shadow_offset		= new Vector2(1.0f, 1.0f);
			m_button_title.show_text_outline	= false;
			m_button_title.padding_left			= 10.0f;
			m_button_title.padding_top			= 2.0f;
			// This bitmap has no state tag, unlike the two arrows below. With a right rule, x = -1
			// is an offset from the button's right edge.
			m_button_title.addDisplayElement(new UGUI_DisplayElementBitmap() {
				icon_data 		= UGUI_Manager.instance.m_textures_manager.get("GUI_Elements/weapon_upgrade/weapon_upgrade_dropdown_button"),
				m_rectangle 	= new Rect(-1.0f, 2.0f, 32.0f, 26.0f),
				m_rule_h 		= UGUI_Component.EPositioning.eRight,
				m_rule_v 		= UGUI_Component.EPositioning.eAbsolute,
			}, false);
			// The two arrows share x = -9 from the right. The down arrow sits at y = 12 and the up
			// arrow at y = 10.
			m_button_title.addDisplayElement(new UGUI_DisplayElementBitmap() {
				m_state 		= @"folded",
				icon_data 		= UGUI_Manager.instance.m_textures_manager.get("GUI_Elements/weapon_upgrade/weapon_upgrade_dropdown_arrow_down"),
				m_rectangle 	= new Rect(-9.0f, 12.0f, 14.0f, 10.0f),
				m_rule_h 		= UGUI_Component.EPositioning.eRight,
				m_rule_v 		= UGUI_Component.EPositioning.eAbsolute,
			}, false);
			m_button_title.addDisplayElement(new UGUI_DisplayElementBitmap() {
				m_state 		= @"expanded",
				icon_data 		= UGUI_Manager.instance.m_textures_manager.get("GUI_Elements/weapon_upgrade/weapon_upgrade_dropdown_arrow_up"),
				m_rectangle 	= new Rect(-9.0f, 10.0f, 14.0f, 10.0f),
				m_rule_h 		= UGUI_Component.EPositioning.eRight,
				m_rule_v 		= UGUI_Component.EPositioning.eAbsolute,
			}, false);
		}

		private void decorateClientArea() {
			// The stats inside get 10 pixels of padding on every side, centred layout and 5-pixel
			// gaps between entries.
			m_vbox_client_area.padding_left 	= 10.0f;
			m_vbox_client_area.padding_right 	= 10.0f;
			m_vbox_client_area.padding_top 		= 10.0f;
			m_vbox_client_area.padding_bottom 	= 10.0f;
			m_vbox_client_area.auto_layout 		= UGUI_Component.EPositioning.eCenter;
			m_vbox_client_area.gaps 			= 5.0f;
		}

		public override void commitProperties() {
			base.commitProperties();
			//---------------------------------------------------
			m_button_title.window_state = is_rollout_expanded ? @"expanded" : @"folded";
		}
	}
}
