/*
 * Builds a 388 by 30 row that holds a task description label, a progress label and a state icon
 * over a tiled separator line. In createChildren the base children come first, then the separator
 * is added. Each child is then created, added with addChild, styled, and given its placement by a
 * RuleDescription passed to addRule.
 */
using UnityEngine;
using GameUI;
using UGUI;

namespace GameUI
{
	public class UGUI_TaskDescriptionSmall : UGUI_RelativeLayout
	{
		/// <summary>
		/// These public fields stay null until createChildren runs, and the labels start with
		/// placeholder text.
		/// </summary>
		public UGUI_Label m_label_description = null;
		public UGUI_Label m_label_progress    = null;

		public UGUI_Icon m_icon_state = null;

		public UGUI_TaskDescriptionSmall()
		{
			width = 388f;
			height = 30f;
		}
		
		public override void createChildren()
		{
			base.createChildren();
			decorateMe();

			m_label_description = new UGUI_Label();
			addChild(m_label_description);
				
			// Both labels take x and y of 100 and wrap sizing before their placement is set by
			// addRule.
			m_label_description.x      = 100f;
			m_label_description.y      = 100f;
			m_label_description.width_mode   = ESizeMode.eWrap;
			m_label_description.height_mode  = ESizeMode.eWrap;

			m_label_description.text                 = "Wytrop jelenia slachetnego";
			m_label_description.text_horizontal_alignment = EPositioning.eCenter;
			m_label_description.font_name            = "arial";
			m_label_description.font_size            = 12;
			m_label_description.font_style           = UnityEngine.FontStyle.Normal;
			m_label_description.content_color        = new UnityEngine.Color32(255, 255, 255, 255);
			m_label_description.show_text_shadow     = true;
			m_label_description.shadow_color         = new UnityEngine.Color32(0, 0, 0, 255);
			m_label_description.shadow_offset        = new UnityEngine.Vector2(1f, 1f);
			m_label_description.show_text_outline    = false;

			
			addRule(m_label_description, new RuleDescription(){h_rule = EPositioning.eTop, v_rule = EPositioning.eCenter, h_param = 0, v_param = 0});
			
			
			m_label_progress = new UGUI_Label();
			addChild(m_label_progress);

			m_label_progress.x      = 100f;
			m_label_progress.y      = 100f;
			m_label_progress.width_mode   = ESizeMode.eWrap;
			m_label_progress.height_mode  = ESizeMode.eWrap;

			m_label_progress.text                 = "10/10";
			m_label_progress.text_horizontal_alignment = EPositioning.eCenter;
			m_label_progress.font_name            = "arial";
			m_label_progress.font_size            = 12;
			m_label_progress.font_style           = UnityEngine.FontStyle.Normal;
			m_label_progress.content_color        = new UnityEngine.Color32(255, 255, 255, 255);
			m_label_progress.show_text_shadow     = true;
			m_label_progress.shadow_color         = new UnityEngine.Color32(0, 0, 0, 255);
			m_label_progress.shadow_offset        = new UnityEngine.Vector2(1f, 1f);
			m_label_progress.show_text_outline    = false;
			
			// The -25 horizontal parameter sets the progress label apart from the state icon,
			// whose rules are the same right and centre pair with a parameter of 0.
			addRule(m_label_progress, new RuleDescription(){h_rule = EPositioning.eRight, v_rule = EPositioning.eCenter, h_param = -25, v_param = 0});

			m_icon_state = new UGUI_Icon();
			addChild(m_icon_state);
			m_icon_state.width_mode = ESizeMode.eWrap;
			m_icon_state.height_mode = ESizeMode.eWrap;
			// By default the icon shows the completed texture, and the eOriginal mode is combined
			// with wrap sizing.
			m_icon_state.icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common/quest_completed");
			m_icon_state.mode = UGUI_Icon.EMode.eOriginal;
			addRule(m_icon_state, new RuleDescription(){h_rule = EPositioning.eRight, v_rule = EPositioning.eCenter, h_param = 0, v_param = 0});
		}
		
		private void decorateMe()
		{
			// The separator is 231 by 1 and tiles only horizontally, with a percentage width mode
			// and an explicit height mode.
			addDisplayElement(new UGUI_DisplayElementResizableBitmap(){m_state = string.Empty, icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common/separator"), m_rectangle = new Rect(0, 0, 231, 1), m_rule_h = EPositioning.eCenter, m_rule_v = EPositioning.eRight, m_width_mode = ESizeMode.ePercentage, m_height_mode = ESizeMode.eExplicit, horizontal_tiling = true, vertical_tiling = false}, false);		
		}
	}
}
