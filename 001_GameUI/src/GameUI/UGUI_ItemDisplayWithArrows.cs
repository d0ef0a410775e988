/*
 * Builds a 327 by 132 item panel from fixed children: a background box carrying three bitmaps, a
 * centered icon, a left arrow, a right arrow and a button at the bottom. The constructor sets only
 * the panel's own position and size. Every child is created in createChildren, after
 * base.createChildren and the decorateMe call. Each child is added with addChild and then placed
 * by a RuleDescription registered on this layout through addRule, not by its own x and y.
 */
using UnityEngine;
using UnityEngine.UI;
using UGUI;

namespace GameUI {
	public class UGUI_ItemDisplayWithArrows : UGUI_RelativeLayout {

		//elements
		public UGUI_HBox m_background;
		public UGUI_DelayedIcon m_item_display;
		public UGUI_GreenArrowLeftSmall m_arrow_left;
		public UGUI_GreenArrowRightSmall m_arrow_right;
		public UGUI_ButtonGreenNew m_change_weapon_btn;

		/// <summary>
		/// The 327 by 132 size here is repeated on m_background in createChildren, so both must be
		/// changed together to keep the background and the panel the same size.
		/// </summary>
		public UGUI_ItemDisplayWithArrows() {
			x = 0;
			y = 0;
			width = 327;
			height = 132;
		}

		public override void createChildren() {
			base.createChildren();

			// decorateMe has an empty body, so this call adds nothing; it runs before any child
			// exists.
			decorateMe();
			//m_background
			m_background = new UGUI_HBox();
			addChild(m_background);
			m_background.m_name = "m_background";
			m_background.x = 0;
			m_background.y = 0;
			m_background.width = 327;
			m_background.height = 132;
			// The 156 by 132 center bitmap has the same 132 height as the panel, so it spans the
			// full height.
			m_background.addDisplayElement(
				new UGUI_DisplayElementBitmap() {
					m_state = "",
					icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/weapon_icon_decoration_small"),
					m_rectangle = new Rect(0.0f,0.0f,156,132),
					m_rule_h = EPositioning.eCenter,
					m_rule_v = EPositioning.eCenter
				}
			);
			// The two ring bitmaps mirror each other. This one has x 18 with the eLeft rule, and
			// the next has x -18 with the eRight rule. Both are 20 by 132, the full panel height.
			m_background.addDisplayElement(
				new UGUI_DisplayElementBitmap() {
					m_state = "",
					icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/weapon_arrows_ring_left"),
					m_rectangle = new Rect(18,0.0f,20,132),
					m_rule_h = EPositioning.eLeft,
					m_rule_v = EPositioning.eCenter
				}
			);
			m_background.addDisplayElement(
				new UGUI_DisplayElementBitmap() {
					m_state = "",
					icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/weapon_arrows_ring"),
					m_rectangle = new Rect(-18,0.0f,20,132),
					m_rule_h = EPositioning.eRight,
					m_rule_v = EPositioning.eCenter
				}
			);

			//m_item_display
			m_item_display = new UGUI_DelayedIcon();
			addChild(m_item_display);
			m_item_display.m_name = "m_item_display";
			m_item_display.x = 0;
			m_item_display.y = 0;
			m_item_display.width = 225;
			m_item_display.height = 65;
			// The icon is centered both ways with v_param -5, while the otherwise identical icon
			// in UGUI_ItemDisplayWithDecoration uses 0 there.
			addRule(
				m_item_display,
				new RuleDescription() {
					h_rule = EPositioning.eCenter,
					v_rule = EPositioning.eCenter,
					h_param = 0,
					v_param = -5
				}
			);

			//m_arrow_left
			m_arrow_left = new UGUI_GreenArrowLeftSmall();
			addChild(m_arrow_left);
			m_arrow_left.m_name = "m_arrow_left";
			// The arrows get no width or height here, so their size comes from their own classes.
			// Only edge rules with zero offsets are set for them.
			addRule(
				m_arrow_left,
				new RuleDescription() {
					h_rule = EPositioning.eLeft,
					v_rule = EPositioning.eCenter,
					h_param = 0,
					v_param = 0
				}
			);

			//m_arrow_right
			m_arrow_right = new UGUI_GreenArrowRightSmall();
			addChild(m_arrow_right);
			m_arrow_right.m_name = "m_arrow_right";
			addRule(
				m_arrow_right,
				new RuleDescription() {
					h_rule = EPositioning.eRight,
					v_rule = EPositioning.eCenter,
					h_param = 0,
					v_param = 0
				}
			);

			//m_change_weapon_btn
			m_change_weapon_btn = new UGUI_ButtonGreenNew();
			addChild(m_change_weapon_btn);
			m_change_weapon_btn.m_name = "m_change_weapon_btn";
			// This bitmap is added to the button's own display elements, not the panel's, and is
			// anchored to the button's top with y -8.
			m_change_weapon_btn.addDisplayElement(
				new UGUI_DisplayElementBitmap() {
					m_state = "",
					icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/separator_decoration_up"),
					m_rectangle = new Rect(0.0f,-8,17,9),
					m_rule_h = EPositioning.eCenter,
					m_rule_v = EPositioning.eTop
				}
			);
			// The button is centered horizontally and anchored to the bottom, with v_param -12
			// instead of the zero offsets the arrows use.
			addRule(
				m_change_weapon_btn,
				new RuleDescription() {
					h_rule = EPositioning.eCenter,
					v_rule = EPositioning.eBottom,
					h_param = 0,
					v_param = -12
				}
			);
		}

		void decorateMe() {
		}
	}
}
