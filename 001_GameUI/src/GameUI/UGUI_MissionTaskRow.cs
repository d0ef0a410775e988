/*
 * Builds one task row, 530 by 36: a number label over a badge bitmap, then a description label,
 * with a separator line as the row's own decoration. decorateMe runs first, so the separator is
 * attached before either label is added. Both labels get their starting text from
 * Model.Common.GetText and use fixed fonts.
 */
using UnityEngine;
using UnityEngine.UI;
using UGUI;

namespace GameUI {
	public class UGUI_MissionTaskRow : UGUI_HBox {

		//elements
		public UGUI_Label m_number_label;
		public UGUI_Label m_desc_label;

		public UGUI_MissionTaskRow() {
			x = 10;
			y = 10;
			width = 530;
			height = 36;
			// The row's left padding of 35 works together with the number label's left padding of
			// -15. With the labels' widths of 54 and 380 plus this 35, 469 of the row's 530 units
			// are set.
			padding_left = 35;
			padding_right = 0;
			padding_top = 1;
			padding_bottom = 0;
		}

		public override void createChildren() {
			base.createChildren();

			decorateMe();
			//m_number_label
			m_number_label = new UGUI_Label();
			addChild(m_number_label);
			m_number_label.m_name = "m_number_label";
			m_number_label.x = 0;
			m_number_label.y = 0;
			m_number_label.width = 54;
			m_number_label.height = 34;
			m_number_label.padding_left = -15;
			m_number_label.padding_right = 0;
			m_number_label.padding_top = 1;
			m_number_label.padding_bottom = 0;

			// The number text comes from Model.Common.GetText with the key "1", and rich text is
			// off. Only the description enables rich text.
			m_number_label.text = Model.Common.GetText("1");
			m_number_label.text_horizontal_alignment = EPositioning.eCenter;
			m_number_label.rich_text = false;
			m_number_label.font_name = "bebasneue";
			m_number_label.font_size = 22;
			m_number_label.font_style = FontStyle.Normal;
			// The 41 by 35 badge is anchored left inside the 54-wide number label and is one unit
			// shorter than the row's 36 height.
			m_number_label.addDisplayElement(
				new UGUI_DisplayElementBitmap() {
					m_state = "",
					icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/quest_number_bg"),
					m_rectangle = new Rect(0.0f,1,41,35),
					m_rule_h = EPositioning.eLeft,
					m_rule_v = EPositioning.eCenter
				}
			);

			//m_desc_label
			m_desc_label = new UGUI_Label();
			addChild(m_desc_label);
			m_desc_label.m_name = "m_desc_label";
			m_desc_label.x = 0;
			m_desc_label.y = 0;
			m_desc_label.width = 380;
			m_desc_label.height = 40;
			// The description's starting text is whatever Model.Common.GetText returns for this
			// literal key. The label is 380 wide, and rich_text is enabled on the next lines.
			m_desc_label.text = Model.Common.GetText("Ustrzel w podskokach 2 dziki i kroliki uzywajac kalacha ˽ tekst jest bardzo dlugi i linia musi sie zlamac");
			m_desc_label.text_horizontal_alignment = EPositioning.eLeft;
			m_desc_label.rich_text = true;
			m_desc_label.font_name = "ArialCustom";
			m_desc_label.font_size = 14;
			m_desc_label.font_style = FontStyle.Normal;
		}

		void decorateMe() {
			UGUI_DisplayElement3x3Bitmap elem;
			elem = new UGUI_DisplayElement3x3Bitmap();
			elem.m_state  = "";
			elem.icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/separator_alpha");
			elem.m_rectangle = new Rect(0.0f,0.0f,10,2);
			elem.m_rule_h = UGUI_Component.EPositioning.eCenter;
			elem.m_rule_v = UGUI_Component.EPositioning.eTop;
			// The constants are 4 on the left and right and 0 on the top and bottom. The width
			// follows percentage mode while the height wraps, starting from a 10 by 2 rectangle
			// anchored to the top.
			elem.const_left = 4.0f;
			elem.const_right = 4.0f;
			elem.const_top = 0.0f;
			elem.const_bottom = 0.0f;
			elem.m_width_mode  = UGUI_Component.ESizeMode.ePercentage;
			elem.m_height_mode = UGUI_Component.ESizeMode.eWrap;
			elem.horizontal_tiling = false;
			elem.vertical_tiling   = false;
			addDisplayElement(elem);
		}
	}
}
