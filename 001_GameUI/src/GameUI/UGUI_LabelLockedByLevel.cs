/*
 * Presets a label with a fixed literal text in 14-point Arial_Bold white with a black shadow. It
 * adds a bitmap from the missions texture folder when createChildren runs.
 */
using UnityEngine;
using UnityEngine.UI;
using UGUI;

namespace GameUI {
	public class UGUI_LabelLockedByLevel : UGUI_Label {

        public UGUI_LabelLockedByLevel() {
			//preset my properties
			x = 100;
			y = 100;
			width_mode = ESizeMode.eWrap;
			height_mode = ESizeMode.eWrap;
			padding_left = 0;
			padding_right = 0;
			// A top padding of 30 is one more than the 29-unit height of the bitmap that
			// decorateMe adds.
			padding_top = 30;
			padding_bottom = 0;


			// This text is assigned directly as a literal and is not looked up through
			// Model.Common.GetText, as the labels in the other classes here are.
			text = "Dost\u0119pne od 18 poziomu";
			text_horizontal_alignment = EPositioning.eCenter;
			font_name = "Arial_Bold";
			font_size = 14;
			font_style = FontStyle.Normal;
			content_color = new Color32(255,255,255,255);
			show_text_shadow = true;
			shadow_color = new Color32(0,0,0,255);
			shadow_offset = new Vector2(1,1);
			show_text_outline = false;
		}

		public override void createChildren() {
		    base.createChildren();

			// decorateMe
			decorateMe();


		}

		void decorateMe() {
			// center
			addDisplayElement(new UGUI_DisplayElementBitmap() {
				m_state = "",
				icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/missions/missions_mission_quest_locked"),
				m_rectangle = new Rect(0,0,22,29),
				m_rule_h = UGUI_Component.EPositioning.eCenter,
				m_rule_v = UGUI_Component.EPositioning.eLeft
			});
		}

    }
}
