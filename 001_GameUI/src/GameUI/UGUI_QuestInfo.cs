/*
 * Builds a quest row as a 640 by 20 layout with a nine-slice background and three white, shadowed
 * labels. Callers can replace the labels' text through their public fields. The constructor sets
 * only size and padding. createChildren calls the base first, then adds the background, then
 * creates each label and registers its positioning rule.
 */
using UGUI;
using UnityEngine;

namespace GameUI
{
	public class UGUI_QuestInfo : UGUI_RelativeLayout
	{
		#region member fields
		
		
		/// <summary>
		/// Assigned in createChildren, so this field and the other two labels stay null until that
		/// method runs.
		/// </summary>
		public UGUI_Label m_label_number;
		public UGUI_Label m_label_state;	
		public UGUI_Label m_label_name;
		
		#endregion
		
		#region constructor
		
		/// <summary>
		/// Only dimensions and padding are set here. Children are built later in createChildren.
		/// </summary>
		public UGUI_QuestInfo()
		{
			width = 640.000000f;
			height = 20.000000f;

			padding_left = 3.000000f;
			padding_right = 3.000000f;
			padding_top = 1.000000f;
			padding_bottom = 1.000000f;
			
		}
		
		#endregion
		
		#region overriden UGUI_Component methods
		
		public override void createChildren ()
		{
			base.createChildren();
			// The background is added before any label is created.
			decorateMe();
			
			m_label_number = new UGUI_Label();
			addChild(m_label_number);
			m_label_number.m_name = "m_label_number";
			// Both sizes wrap the text, so the label's box follows its content rather than a fixed
			// width.
			m_label_number.width_mode = ESizeMode.eWrap;
			m_label_number.height_mode = ESizeMode.eWrap;
			// Initial text only; callers replace it through the public field.
			m_label_number.text = "11";
			m_label_number.text_horizontal_alignment = EPositioning.eCenter;
			m_label_number.rich_text = false;
			m_label_number.clip_text = false;
			m_label_number.max_lines = 0;
			m_label_number.font_name = "arial";
			m_label_number.font_size = 14;
			m_label_number.font_style = FontStyle.Normal;
			m_label_number.content_color = new Color32(255, 255, 255, 255);
			// All three labels share this style: arial 14, white text, an opaque black shadow
			// offset by one pixel, and no outline.
			m_label_number.show_text_shadow = true;
			m_label_number.shadow_color = new Color32(0, 0, 0, 255);
			m_label_number.shadow_offset = new Vector2(1.000000f, 1.000000f);
			m_label_number.show_text_outline = false;
			// The three label rules differ only in h_param (3, 30, 80). The eCenter v_rule with
			// v_param 0 is the same for all of them.
			addRule(m_label_number, new RuleDescription(){h_rule = EPositioning.eTop, v_rule = EPositioning.eCenter, h_param = 3.000000f, v_param = 0.000000f});
			
			m_label_state = new UGUI_Label();
			addChild(m_label_state);
			m_label_state.m_name = "m_label_state";
			m_label_state.width_mode = ESizeMode.eWrap;
			m_label_state.height_mode = ESizeMode.eWrap;
			m_label_state.text = "Akt";
			m_label_state.text_horizontal_alignment = EPositioning.eCenter;
			m_label_state.rich_text = false;
			m_label_state.clip_text = false;
			m_label_state.max_lines = 0;
			m_label_state.font_name = "arial";
			m_label_state.font_size = 14;
			m_label_state.font_style = FontStyle.Normal;
			m_label_state.content_color = new Color32(255, 255, 255, 255);
			m_label_state.show_text_shadow = true;
			m_label_state.shadow_color = new Color32(0, 0, 0, 255);
			m_label_state.shadow_offset = new Vector2(1.000000f, 1.000000f);
			m_label_state.show_text_outline = false;
			addRule(m_label_state, new RuleDescription(){h_rule = EPositioning.eTop, v_rule = EPositioning.eCenter, h_param = 30.000000f, v_param = 0.000000f});
			
			m_label_name = new UGUI_Label();
			addChild(m_label_name);
			m_label_name.m_name = "m_label_name";
			m_label_name.width_mode = ESizeMode.eWrap;
			m_label_name.height_mode = ESizeMode.eWrap;
			m_label_name.text = "super fajne zadanie";
			m_label_name.text_horizontal_alignment = EPositioning.eCenter;
			m_label_name.rich_text = false;
			m_label_name.clip_text = false;
			m_label_name.max_lines = 0;
			m_label_name.font_name = "arial";
			m_label_name.font_size = 14;
			m_label_name.font_style = FontStyle.Normal;
			m_label_name.content_color = new Color32(255, 255, 255, 255);
			m_label_name.show_text_shadow = true;
			m_label_name.shadow_color = new Color32(0, 0, 0, 255);
			m_label_name.shadow_offset = new Vector2(1.000000f, 1.000000f);
			m_label_name.show_text_outline = false;
			addRule(m_label_name, new RuleDescription(){h_rule = EPositioning.eTop, v_rule = EPositioning.eCenter, h_param = 80.000000f, v_param = 0.000000f});
			
		}
		
		#endregion
		
		#region member fucntions
		
		
		
		
		/// <summary>
		/// Adds the row background as a 3x3 bitmap sliced from a 64 by 64 source rectangle with
		/// fixed 3-pixel edges, stretched by percentage in both directions without tiling.
		/// </summary>
		private void decorateMe()
		{
			
			UGUI_DisplayElement3x3Bitmap de = new UGUI_DisplayElement3x3Bitmap();
			de.m_state = string.Empty;
			de.icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common/quest_new_requirements_bg");
			de.m_rectangle = new Rect(0.000000f, 0.000000f, 64.000000f, 64.000000f);
			de.m_rule_h = EPositioning.eCenter;
			de.m_rule_v = EPositioning.eCenter;
			de.const_left = 3.000000f;
			de.const_right = 3.000000f;
			de.const_top = 3.000000f;
			de.const_bottom = 3.000000f;
			de.m_width_mode = ESizeMode.ePercentage;
			de.m_height_mode = ESizeMode.ePercentage;
			de.horizontal_tiling = false;
			de.vertical_tiling = false;
			addDisplayElement(de, false);
		}
		#endregion
	}
}
