/*
 * Builds a 327 by 144 item panel: a background box carrying a decoration bitmap and a separator
 * strip, with a 225 by 65 icon centered over it. It follows the same create order as
 * UGUI_ItemDisplayWithArrows but has no arrows or button. It is 12 units taller, and its icon rule
 * has no vertical offset.
 */
using UnityEngine;
using UnityEngine.UI;
using UGUI;

namespace GameUI {
	public class UGUI_ItemDisplayWithDecoration : UGUI_RelativeLayout {

		//elements
		public UGUI_HBox m_background;
		public UGUI_DelayedIcon m_item_display;

		public UGUI_ItemDisplayWithDecoration() {
			x = 0;
			y = 0;
			// The size set here is repeated on m_background, so both must change together.
			width = 327;
			height = 144;
		}

		public override void createChildren() {
			base.createChildren();

			decorateMe();
			//m_background
			m_background = new UGUI_HBox();
			addChild(m_background);
			m_background.m_name = "m_background";
			m_background.x = 0;
			m_background.y = 0;
			m_background.width = 327;
			m_background.height = 144;
			// The 168 by 144 decoration is as tall as the whole panel.
			m_background.addDisplayElement(
				new UGUI_DisplayElementBitmap() {
					m_state = "",
					icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/weapon_icon_decoration"),
					m_rectangle = new Rect(0.0f,0.0f,168,144),
					m_rule_h = EPositioning.eCenter,
					m_rule_v = EPositioning.eCenter
				}
			);
			// The separator's width mode is eExplicit with 80 in its rectangle, its height mode is
			// eWrap, and tiling is off in both directions. It is anchored to the right edge.
			m_background.addDisplayElement(
				new UGUI_DisplayElementResizableBitmap() {
					m_state = "",
					icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/separator"),
					m_rectangle = new Rect(0.0f,0.0f,80,2),
					m_rule_h = EPositioning.eRight,
					m_rule_v = EPositioning.eCenter,
					m_width_mode = ESizeMode.eExplicit,
					m_height_mode = ESizeMode.eWrap,
					horizontal_tiling = false,
					vertical_tiling = false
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
			// Both offsets are 0, so the icon sits on the exact center rule.
			addRule(
				m_item_display,
				new RuleDescription() {
					h_rule = EPositioning.eCenter,
					v_rule = EPositioning.eCenter,
					h_param = 0,
					v_param = 0
				}
			);
		}

		void decorateMe() {
		}
	}
}
