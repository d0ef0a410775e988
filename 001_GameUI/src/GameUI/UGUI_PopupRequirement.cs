/*
 * Builds a layer that fills its parent and holds a centred 390 by 370 window. The window has a
 * title strip, a row with an avatar frame beside a name and a description, a requirement badge and
 * a wide button. Everything is built in createChildren and exposed through public fields; no click
 * handling is attached here. Vertical placement inside the window comes from rule offsets: the
 * person row sits 75 below the top, the badge 170 below the top and the button 30 above the
 * bottom. Title, description and button texts are read through Model.Common.GetText by key.
 */
using UGUI;
using Model;
using UnityEngine;
using SimpleGraphics;

namespace GameUI
{
	public class UGUI_PopupRequirement : UGUI_RelativeLayout
	{
		public UGUI_RelativeLayout m_window;
		public UGUI_Label m_label_title;
		public UGUI_Icon m_icon_person;
		public UGUI_VBox m_box_person_labels;
		public UGUI_Label m_label_person_name;
		public UGUI_Label m_label_description;
		public UGUI_RelativeLayout m_box_title;
		public UGUI_HBox m_box_person;
		public UGUI_Icon m_requirement_icon;
		public UGUI_SoundButton m_button;
		
		
		
		
		public UGUI_PopupRequirement ()
		{
			// Filling the parent lets the centre rule on m_window centre the window on the
			// parent's whole area.
			percent_width = 100f;
			percent_height = 100f;
		}
		
		public override void createChildren ()
		{
			base.createChildren ();
			
			decorateMe ();
			
			m_window = new UGUI_RelativeLayout ();
			addChild (m_window);
			m_window.m_name = "m_window";
			m_window.width = 390f;
			m_window.height = 370f;
			m_window.padding_left = 8f;
			m_window.padding_right = 8f;
			m_window.padding_top = 8f;
			m_window.padding_bottom = 8f;
			// A 3x3 bitmap with 10 fixed on each edge and no tiling, so the corners keep their
			// size while the middle stretches over the window.
			m_window.addDisplayElement (new UGUI_DisplayElement3x3Bitmap () {m_state = "", icon_data = UGUI_Manager.layout_manager.m_textures_manager.get ("GUI_Elements/common_new/window_bg"), m_rectangle = new Rect (0f, 0f, 0f, 0f), m_rule_h = UGUI_Component.EPositioning.eAbsolute, m_rule_v = UGUI_Component.EPositioning.eAbsolute, const_left = 10f, const_right = 10f, const_top = 10f, const_bottom = 10f, m_width_mode = UGUI_Component.ESizeMode.ePercentage, m_height_mode = UGUI_Component.ESizeMode.ePercentage, horizontal_tiling = false, vertical_tiling = false}, false);
			addRule (m_window, new UGUI_RelativeLayout.RuleDescription () {h_rule = UGUI_Component.EPositioning.eCenter, v_rule = UGUI_Component.EPositioning.eCenter, h_param = 0f, v_param = 0f});
			
			m_box_title = new UGUI_RelativeLayout ();
			m_window.addChild (m_box_title);
			m_box_title.m_name = "m_box_title";
			m_box_title.percent_width = 100f;
			// The title strip is 60 high and has no placement rule. The person row starts at 75,
			// which leaves 15 between them.
			m_box_title.height = 60f;
			// The pattern tiles in both directions to cover the strip instead of stretching.
			m_box_title.addDisplayElement (new UGUI_DisplayElementResizableBitmap () {m_state = "", icon_data = UGUI_Manager.layout_manager.m_textures_manager.get ("GUI_Elements/common_new/pattern"), m_rectangle = new Rect (0f, 0f, 100f, 100f), m_rule_h = UGUI_Component.EPositioning.eAbsolute, m_rule_v = UGUI_Component.EPositioning.eAbsolute, m_width_mode = UGUI_Component.ESizeMode.ePercentage, m_height_mode = UGUI_Component.ESizeMode.ePercentage, horizontal_tiling = true, vertical_tiling = true}, false);
			
			m_label_title = new UGUI_Label ();
			m_box_title.addChild (m_label_title);
			m_label_title.m_name = "m_label_title";
			m_label_title.percent_width = 100f;
			// The label fills the strip, so its centred text sits in the middle across the strip's
			// width.
			m_label_title.percent_height = 100f;
			m_label_title.text = Model.Common.GetText ("requirement.ask.title");
			m_label_title.text_horizontal_alignment = UGUI_Component.EPositioning.eCenter;
			m_label_title.rich_text = false;
			m_label_title.font_name = "bebasneue";
			m_label_title.font_size = 36;
			m_label_title.font_style = FontStyle.Normal;
			m_label_title.content_color = new Color32 (255, 167, 1, 255);
			m_label_title.show_text_shadow = true;
			m_label_title.shadow_color = new Color32 (0, 0, 0, 255);
			m_label_title.shadow_offset = new Vector2 (0f, -1f);
			m_label_title.show_text_outline = false;
			
			m_box_person = new UGUI_HBox ();
			m_window.addChild (m_box_person);
			m_box_person.m_name = "m_box_person";
			m_box_person.percent_width = 100f;
			// With its offset of 75, the row spans 75 to 155 from the window's top, above the
			// badge that starts at 170.
			m_box_person.height = 80f;
			m_box_person.padding_left = 30f;
			m_box_person.padding_right = 0f;
			m_box_person.padding_top = 0f;
			m_box_person.padding_bottom = 0f;
			m_box_person.gaps = 15f;
			m_box_person.auto_layout = UGUI_Component.EPositioning.eBottom;
			m_window.addRule (m_box_person, new UGUI_RelativeLayout.RuleDescription () {h_rule = UGUI_Component.EPositioning.eCenter, v_rule = UGUI_Component.EPositioning.eTop, h_param = 0f, v_param = 75f});
			
			m_icon_person = new UGUI_Icon ();
			m_box_person.addChild (m_icon_person);
			m_icon_person.m_name = "m_icon_person";
			m_icon_person.width = 47f;
			m_icon_person.height = 48f;
			m_icon_person.addDisplayElement (new UGUI_DisplayElementBitmap () {m_state = "", icon_data = UGUI_Manager.layout_manager.m_textures_manager.get ("GUI_Elements/common_new/avatar_frame"), m_rectangle = new Rect (0f, 0f, 47f, 48f), m_rule_h = UGUI_Component.EPositioning.eAbsolute, m_rule_v = UGUI_Component.EPositioning.eAbsolute}, false);
			// The avatar has weight 0 and the label column has weight 10, so the column is the
			// only child of the row with any weight.
			m_box_person.addWeight (m_icon_person, 0);
			
			m_box_person_labels = new UGUI_VBox ();
			m_box_person.addChild (m_box_person_labels);
			m_box_person_labels.m_name = "m_box_person_labels";
			m_box_person_labels.percent_width = 100f;
			m_box_person_labels.percent_height = 100f;
			m_box_person_labels.gaps = 0f;
			m_box_person_labels.auto_layout = UGUI_Component.EPositioning.eLeft;
			m_box_person.addWeight (m_box_person_labels, 10);
			
			m_label_person_name = new UGUI_Label ();
			m_box_person_labels.addChild (m_label_person_name);
			m_label_person_name.m_name = "m_label_person_name";
			// The width follows the text, and only the height is fixed at 30.
			m_label_person_name.width_mode = UGUI_Component.ESizeMode.eWrap;
			m_label_person_name.height = 30f;
			m_label_person_name.text = "JAN KOWALSKI";
			m_label_person_name.text_horizontal_alignment = UGUI_Component.EPositioning.eCenter;
			m_label_person_name.rich_text = false;
			m_label_person_name.font_name = "bebasneue";
			m_label_person_name.font_size = 26;
			m_label_person_name.font_style = FontStyle.Normal;
			m_label_person_name.content_color = new Color32 (255, 255, 255, 255);
			m_label_person_name.show_text_shadow = true;
			m_label_person_name.shadow_color = new Color32 (0, 0, 0, 255);
			m_label_person_name.shadow_offset = new Vector2 (0f, 1f);
			m_label_person_name.show_text_outline = false;
			
			m_label_description = new UGUI_Label ();
			m_box_person_labels.addChild (m_label_description);
			m_label_description.m_name = "m_label_description";
			// Fixed at 255 wide. The 30 left padding, the 47 avatar, the 15 gap and this 255 add
			// up to 347, within the window's 390 width less 16 of padding.
			m_label_description.width = 255f;
			m_label_description.height = 50f;
			m_label_description.text = Model.Common.GetText ("requirement.ask.description");
			m_label_description.text_horizontal_alignment = UGUI_Component.EPositioning.eLeft;
			m_label_description.rich_text = false;
			m_label_description.font_name = "arial";
			m_label_description.font_size = 13;
			m_label_description.font_style = FontStyle.Normal;
			
			m_requirement_icon = new UGUI_Icon ();
			m_window.addChild (m_requirement_icon);
			m_requirement_icon.m_name = "m_requirement_icon";
			m_requirement_icon.width = 90f;
			m_requirement_icon.height = 90f;
			// Same pair as the gate badge: the requirement_ask bitmap behind the map icon, drawn
			// at its original size, both on a 90 by 90 area.
			m_requirement_icon.icon_data = UGUI_Manager.layout_manager.m_textures_manager.get ("GUI_Elements/common_new/requirement_ask_map_icon");
			m_requirement_icon.mode = UGUI_Icon.EMode.eOriginal;
			m_requirement_icon.addDisplayElement (new UGUI_DisplayElementBitmap () {m_state = "", icon_data = UGUI_Manager.layout_manager.m_textures_manager.get ("GUI_Elements/common_new/requirement_ask"), m_rectangle = new Rect (0f, 0f, 90f, 90f), m_rule_h = UGUI_Component.EPositioning.eAbsolute, m_rule_v = UGUI_Component.EPositioning.eAbsolute}, false);
			// An offset of 170 from the top places the badge from 170 to 260, clear of the person
			// row that ends at 155.
			m_window.addRule (m_requirement_icon, new UGUI_RelativeLayout.RuleDescription () {h_rule = UGUI_Component.EPositioning.eCenter, v_rule = UGUI_Component.EPositioning.eTop, h_param = 0f, v_param = 170f});
			
			m_button = new UGUI_SoundButton ();
			m_window.addChild (m_button);
			m_button.m_name = "m_button";
			// 320 of the window's 390 width, centred, leaves 35 on each side.
			m_button.width = 320f;
			m_button.height = 54f;
			m_button.text = Model.Common.GetText ("requirement.ask.button");
			m_button.text_horizontal_alignment = UGUI_Component.EPositioning.eCenter;
			m_button.rich_text = false;
			m_button.font_name = "bebasneue";
			m_button.font_size = 38;
			m_button.font_style = FontStyle.Normal;
			m_button.content_color = new Color32 (255, 255, 255, 255);
			m_button.show_text_shadow = true;
			m_button.shadow_color = new Color32 (0, 0, 0, 255);
			m_button.shadow_offset = new Vector2 (0f, -1f);
			m_button.show_text_outline = false;
			// There is one display element per state name: the empty name, then down, then over.
			// Each one is a 3x3 bitmap with 5 fixed at every edge.
			m_button.addDisplayElement (new UGUI_DisplayElement3x3Bitmap () {m_state = "", icon_data = UGUI_Manager.layout_manager.m_textures_manager.get ("GUI_Elements/common_new/item_request_button"), m_rectangle = new Rect (0f, 0f, 0f, 0f), m_rule_h = UGUI_Component.EPositioning.eAbsolute, m_rule_v = UGUI_Component.EPositioning.eAbsolute, const_left = 5f, const_right = 5f, const_top = 5f, const_bottom = 5f, m_width_mode = UGUI_Component.ESizeMode.ePercentage, m_height_mode = UGUI_Component.ESizeMode.ePercentage, horizontal_tiling = false, vertical_tiling = false}, false);
			m_button.addDisplayElement (new UGUI_DisplayElement3x3Bitmap () {m_state = "down", icon_data = UGUI_Manager.layout_manager.m_textures_manager.get ("GUI_Elements/common_new/item_request_button_down"), m_rectangle = new Rect (0f, 0f, 100f, 100f), m_rule_h = UGUI_Component.EPositioning.eAbsolute, m_rule_v = UGUI_Component.EPositioning.eAbsolute, const_left = 5f, const_right = 5f, const_top = 5f, const_bottom = 5f, m_width_mode = UGUI_Component.ESizeMode.ePercentage, m_height_mode = UGUI_Component.ESizeMode.ePercentage, horizontal_tiling = false, vertical_tiling = false}, false);
			m_button.addDisplayElement (new UGUI_DisplayElement3x3Bitmap () {m_state = "over", icon_data = UGUI_Manager.layout_manager.m_textures_manager.get ("GUI_Elements/common_new/item_request_button_hover"), m_rectangle = new Rect (0f, 0f, 320f, 54f), m_rule_h = UGUI_Component.EPositioning.eAbsolute, m_rule_v = UGUI_Component.EPositioning.eAbsolute, const_left = 5f, const_right = 5f, const_top = 5f, const_bottom = 5f, m_width_mode = UGUI_Component.ESizeMode.ePercentage, m_height_mode = UGUI_Component.ESizeMode.ePercentage, horizontal_tiling = false, vertical_tiling = false}, false);
			// Anchored to the bottom, so its place does not depend on the rows above. Before any
			// padding, its top is at 370 − 30 − 54 = 286, below where the badge ends at 260.
			m_window.addRule (m_button, new UGUI_RelativeLayout.RuleDescription () {h_rule = UGUI_Component.EPositioning.eCenter, v_rule = UGUI_Component.EPositioning.eBottom, h_param = 0f, v_param = -30f});
		}
		
		private void decorateMe ()
		{
		}
		
	}
}
