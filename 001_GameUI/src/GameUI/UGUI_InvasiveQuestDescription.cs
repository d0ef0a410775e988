/*
 * Builds a fixed 415 by 134 panel showing a quest heading, a progress counter and three small task
 * rows. The constructor sets only the panel's own size and padding. createChildren does the rest:
 * it runs the base setup, then adds the stretched background, then creates each child, adds it to
 * its parent and attaches a positioning rule. The two labels sit directly on the panel. The three
 * task views live inside a nested 90-high layout, which is itself placed on the panel. Every
 * public field stays null until createChildren has run, so code that fills in text or tasks must
 * wait for it.
 */
using UnityEngine;


namespace GameUI
{
	public class UGUI_InvasiveQuestDescription : UGUI.UGUI_RelativeLayout
	{
		public UGUI.UGUI_Label m_label_name;
		public UGUI.UGUI_Label m_label_progress;
		public UGUI.UGUI_RelativeLayout m_layout_tasks;
		/// <summary>
		/// The number of task rows is fixed at three by these fields; nothing in this class adds or
		/// removes rows.
		/// </summary>
		public UGUI_TaskDescriptionSmall m_view_task0;
		public UGUI_TaskDescriptionSmall m_view_task1;
		public UGUI_TaskDescriptionSmall m_view_task2;
		
		public UGUI_InvasiveQuestDescription()
		{
			width = 415f;
			// The 134 here matches the 134 height of the background bitmap rectangle in
			// decorateMe, so the two values need to change together.
			height = 134+0;
			
			padding_left = 15f;
			padding_right = 15f;
			padding_top = 0f;
			padding_bottom = 10f;
		}
		
		public override void createChildren()
		{
			// Base setup runs before anything is added, and decorateMe runs before the children
			// are created, so the background element is registered ahead of every child.
			base.createChildren();
			decorateMe();
			
			m_label_name = new UGUI.UGUI_Label();
			addChild(m_label_name);
			// Explicit x and y of 100 are set here even though a positioning rule is attached to
			// this label a few lines later.
			m_label_name.x = 100f; 
			m_label_name.y = 100f; 
			// Wrap sizing on both axes lets the label take its size from its text instead of a
			// fixed width or height.
			m_label_name.width_mode = UGUI.UGUI_Component.ESizeMode.eWrap;
			m_label_name.height_mode = UGUI.UGUI_Component.ESizeMode.eWrap;
			m_label_name.padding_left = 0f;
			m_label_name.padding_right = 0f;
			m_label_name.padding_top = 0f;
			m_label_name.padding_bottom = 0f;
			m_label_name.text = "Tropienie";
			m_label_name.text_horizontal_alignment = UGUI.UGUI_Component.EPositioning.eCenter;
			m_label_name.font_name = "arial_black";
			m_label_name.font_size = 14;
			m_label_name.font_style = FontStyle.Normal;
			m_label_name.content_color = new Color32(255, 255, 255, 255);
			m_label_name.show_text_shadow = true;
			m_label_name.shadow_color = new Color32(0, 0, 0, 255);
			m_label_name.shadow_offset = new Vector2(1, 1);
			m_label_name.show_text_outline = false;
			// Vertical rule eTop with v_param 2 is the same as on the progress label below, so the
			// two labels share one row.
			addRule(m_label_name, new UGUI.UGUI_RelativeLayout.RuleDescription(){
				h_rule = UGUI.UGUI_Component.EPositioning.eTop,
				v_rule = UGUI.UGUI_Component.EPositioning.eTop,
				h_param = 0f,
				v_param = 2f
			});
			
			m_label_progress = new UGUI.UGUI_Label();
			addChild(m_label_progress);
			m_label_progress.x = 100f; 
			m_label_progress.y = 100f; 
			m_label_progress.width_mode = UGUI.UGUI_Component.ESizeMode.eWrap;
			m_label_progress.height_mode = UGUI.UGUI_Component.ESizeMode.eWrap;
			m_label_progress.padding_left = 0f;
			m_label_progress.padding_right = 0f;
			m_label_progress.padding_top = 0f;
			m_label_progress.padding_bottom = 0f;
			m_label_progress.text = "3/3";
			m_label_progress.text_horizontal_alignment = UGUI.UGUI_Component.EPositioning.eCenter;
			m_label_progress.font_name = "arial_black";
			m_label_progress.font_size = 14;
			m_label_progress.font_style = FontStyle.Normal;
			m_label_progress.content_color = new Color32(255, 255, 255, 255);
			m_label_progress.show_text_shadow = true;
			m_label_progress.shadow_color = new Color32(0, 0, 0, 255);
			m_label_progress.shadow_offset = new Vector2(1, 1);
			m_label_progress.show_text_outline = false;
			// This rule differs from the name label's only in h_rule, eRight instead of eTop,
			// which puts the counter on the same row as the name.
			addRule(m_label_progress, new UGUI.UGUI_RelativeLayout.RuleDescription(){
				h_rule = UGUI.UGUI_Component.EPositioning.eRight,
				v_rule = UGUI.UGUI_Component.EPositioning.eTop,
				h_param = 0f,
				v_param = 2f
			});
			
			m_layout_tasks = new UGUI.UGUI_RelativeLayout();
			addChild(m_layout_tasks);
			// Full panel width and a fixed 90 height; the three task views below are positioned
			// inside this area, not inside the panel.
			m_layout_tasks.percent_width = 100f;
			m_layout_tasks.height = 90f;
			addRule(m_layout_tasks, new UGUI.UGUI_RelativeLayout.RuleDescription(){
				h_rule = UGUI.UGUI_Component.EPositioning.eCenter,
				v_rule = UGUI.UGUI_Component.EPositioning.eRight,
				h_param = 0f,
				v_param = 0f
			});
			
			m_view_task0 = new UGUI_TaskDescriptionSmall();
			m_layout_tasks.addChild(m_view_task0);
			// The rows all center horizontally and use the vertical rules eTop, eCenter and eRight
			// with zero offsets. Their spacing therefore comes from the 90 height of
			// m_layout_tasks rather than from explicit offsets, and changing that height changes
			// the gaps between rows.
			m_layout_tasks.addRule(m_view_task0, new UGUI.UGUI_RelativeLayout.RuleDescription(){
				h_rule = UGUI.UGUI_Component.EPositioning.eCenter,
				v_rule = UGUI.UGUI_Component.EPositioning.eTop,
				h_param = 0f,
				v_param = 0f
			});
			

			m_view_task1 = new UGUI_TaskDescriptionSmall();
			m_layout_tasks.addChild(m_view_task1);
			m_layout_tasks.addRule(m_view_task1, new UGUI.UGUI_RelativeLayout.RuleDescription(){
				h_rule = UGUI.UGUI_Component.EPositioning.eCenter,
				v_rule = UGUI.UGUI_Component.EPositioning.eCenter,
				h_param = 0f,
				v_param = 0f
			});
			
			m_view_task2 = new UGUI_TaskDescriptionSmall();
			m_layout_tasks.addChild(m_view_task2);
			m_layout_tasks.addRule(m_view_task2, new UGUI.UGUI_RelativeLayout.RuleDescription(){
				h_rule = UGUI.UGUI_Component.EPositioning.eCenter,
				v_rule = UGUI.UGUI_Component.EPositioning.eRight,
				h_param = 0f,
				v_param = 0f
			});
		}
		
		private void decorateMe()
		{
			// A nine-slice bitmap stretched by percentage to the panel. Borders of 5 on the left,
			// right and bottom and 32 on top keep their size, and with tiling off the middle
			// stretches rather than repeats.
			addDisplayElement(new UGUI.UGUI_DisplayElement3x3Bitmap(){
				m_state = string.Empty,
				icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common/quest_desc"),
				m_rectangle = new Rect(0f,0f,32f,134+0f),
				m_rule_h = UGUI.UGUI_Component.EPositioning.eCenter,
				m_rule_v = UGUI.UGUI_Component.EPositioning.eCenter,
				const_left = 5f, const_right = 5f, const_top = 32f, const_bottom = 5f,
				m_width_mode = UGUI.UGUI_Component.ESizeMode.ePercentage,
				m_height_mode = UGUI.UGUI_Component.ESizeMode.ePercentage,
				horizontal_tiling = false,
				vertical_tiling = false,
			});
		}
	}
}
