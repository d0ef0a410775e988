/*
 * Builds a 910 by 55 summary bar: a localized title followed by a wide progress bar with a counter
 * label centered on it, all inside a wrapping horizontal box centered in the bar. createChildren
 * runs the base setup and adds a header separator and a tiled pattern through decorateMe. It then
 * builds the box, the title, the bar and the bar's label, in that order.
 */
using SimpleGraphics;
using UGUI;
using UnityEngine;

namespace GameUI
{
	public class UGUI_TabAchievementsBottomBar : UGUI_RelativeLayout
	{
		public UGUI_HBox m_hbox;
		public UGUI_Label m_label_progress;
		public UGUI_Label m_label_title;
		public UGUI_ProgressBar m_progress_bar;

		public UGUI_TabAchievementsBottomBar():base()
		{
			width = 910f;
			height = 55f;
		}

		public override void createChildren()
		{
			base.createChildren();

			decorateMe();

			m_hbox = new UGUI_HBox();
			addChild(m_hbox);
			m_hbox.m_name = "m_hbox";
			m_hbox.width_mode = UGUI_Component.ESizeMode.eWrap;
			m_hbox.height_mode = UGUI_Component.ESizeMode.eWrap;
			// The box is sized by wrapping its children, the title plus the 534-wide bar. The
			// center rule with zero offsets keeps that pair centered within the 910 width.
			addRule(m_hbox, new UGUI_RelativeLayout.RuleDescription(){h_rule = UGUI_Component.EPositioning.eCenter, v_rule = UGUI_Component.EPositioning.eCenter, h_param = 0f, v_param = 0f});

			m_label_title = new UGUI_Label();
			m_hbox.addChild(m_label_title);
			m_label_title.m_name = "m_label_title";
			m_label_title.padding_left = 0f;
			m_label_title.padding_right = 8f;
			m_label_title.padding_top = 3f;
			m_label_title.padding_bottom = 0f;
			// The title is looked up by its localization key with a null second argument, and only
			// once, when the children are created.
			m_label_title.text = Model.Common.GetText("window.achievements.sum.title", null);
			m_label_title.text_horizontal_alignment = UGUI_Component.EPositioning.eCenter;
			m_label_title.rich_text = false;
			LHFonts.applyDefinition(m_label_title, 2);
			// Font definition 2 is applied first, so the explicit size 26 is the last size written
			// to the title.
			m_label_title.font_size = 26;

			m_progress_bar = new UGUI_ProgressBar();
			m_hbox.addChild(m_progress_bar);
			m_progress_bar.m_name = "m_progress_bar";
			m_progress_bar.width = 534f;
			m_progress_bar.height = 32f;
			m_progress_bar.padding_left = 0f;
			m_progress_bar.padding_right = 0f;
			m_progress_bar.padding_top = 0f;
			m_progress_bar.padding_bottom = 0f;
			m_progress_bar.bar_display_mode = UGUI_ProgressBar.EBarDisplay.eCutOff;
			m_progress_bar.icon_progress = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/profil/profil_achievement_step_progressbar");
			m_progress_bar.m_progress_const_left_right = new Vector2(0f, 0f);
			// Progress 52 against progress_max 100 in eCutOff mode sets the initial fill to 52 out
			// of 100.
			m_progress_bar.progress = 52f;
			m_progress_bar.progress_max = 100f;
			// The background 3x3 bitmap uses a 32 by 32 rectangle matching the bar's height of 32.
			// Percentage sizing stretches it over the full 534 width, with all border constants at
			// 0.
			m_progress_bar.addDisplayElement(new UGUI_DisplayElement3x3Bitmap(){m_state = string.Empty, icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/profil/profil_achievement_step_progress_bg"), m_rectangle = new Rect(0, 0, 32, 32), m_rule_h = UGUI_Component.EPositioning.eCenter, m_rule_v = UGUI_Component.EPositioning.eCenter, const_left = 0, const_right = 0, const_top = 0, const_bottom = 0, m_width_mode = UGUI_Component.ESizeMode.ePercentage, m_height_mode = UGUI_Component.ESizeMode.ePercentage, horizontal_tiling = false, vertical_tiling = false}, false);

			m_label_progress = new UGUI_Label();
			// The counter label is a child of the progress bar itself rather than the box. It is
			// positioned with the bar's own addRule, so it is centered on the bar with zero
			// offsets.
			m_progress_bar.addChild(m_label_progress);
			m_label_progress.m_name = "m_label_progress";
			m_label_progress.padding_left = 0f;
			m_label_progress.padding_right = 8f;
			m_label_progress.padding_top = 3f;
			m_label_progress.padding_bottom = 0f;
			m_label_progress.text = "20/300";
			m_label_progress.text_horizontal_alignment = UGUI_Component.EPositioning.eCenter;
			m_label_progress.rich_text = false;
			m_label_progress.clip_text = false;
			m_label_progress.max_lines = 0;
			// Font definition 6 is applied before the explicit size 23, so 23 is the last size
			// written to this label.
			LHFonts.applyDefinition(m_label_progress, 6);
			m_label_progress.font_size = 23;
			m_progress_bar.addRule(m_label_progress, new UGUI_RelativeLayout.RuleDescription(){h_rule = UGUI_Component.EPositioning.eCenter, v_rule = UGUI_Component.EPositioning.eCenter, h_param = 0f, v_param = 0f});
		}

		private void decorateMe()
		{
			// The header separator is a 3x3 bitmap with fixed 2-unit left and right borders, taken
			// from a rectangle starting at y -1. It is stretched by percentage across the width at
			// an explicit height.
			addDisplayElement(new UGUI_DisplayElement3x3Bitmap(){m_state = string.Empty, icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/separator_header"), m_rectangle = new Rect(0, -1, 9, 2), m_rule_h = UGUI_Component.EPositioning.eLeft, m_rule_v = UGUI_Component.EPositioning.eAbsolute, const_left = 2, const_right = 2, const_top = 0, const_bottom = 0, m_width_mode = UGUI_Component.ESizeMode.ePercentage, m_height_mode = UGUI_Component.ESizeMode.eExplicit, horizontal_tiling = false, vertical_tiling = false}, false);
			// The pattern tiles in both directions and is sized by percentage on both axes, so it
			// covers the bar with repeated 3 by 3 tiles instead of one stretched tile.
			addDisplayElement(new UGUI_DisplayElementResizableBitmap(){m_state = string.Empty, icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/pattern"), m_rectangle = new Rect(0, 0, 3, 3), m_rule_h = UGUI_Component.EPositioning.eCenter, m_rule_v = UGUI_Component.EPositioning.eAbsolute, m_width_mode = UGUI_Component.ESizeMode.ePercentage, m_height_mode = UGUI_Component.ESizeMode.ePercentage, horizontal_tiling = true, vertical_tiling = true}, false);
		}

	}
}
