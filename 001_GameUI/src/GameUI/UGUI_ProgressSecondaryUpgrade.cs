/*
 * Builds a fixed 262 by 42 row for a secondary upgrade stat. The row has a background image, a
 * name label at the top left, a value label at the top right and two overlapping 251 by 11
 * progress bars. The constructor sets only size and padding. createChildren first has decorateMe
 * attach the background, then creates each child, adds it, styles it and registers its layout
 * rule. The gold bar carries the track background, and the grey bar is added after it with the
 * same size and rule, so both bars share one rectangle while showing separate values.
 */
using UGUI;
using UnityEngine;
using SimpleGraphics;


using UGUI;
using UnityEngine;
using SimpleGraphics;



namespace GameUI
{
		public class UGUI_ProgressSecondaryUpgrade : global::UGUI.UGUI_RelativeLayout
		{
				public global::UGUI.UGUI_Label m_label_name;
				public global::UGUI.UGUI_Label m_label_progress;

				/// <summary>
				/// Gold bar that starts at 66 of 100, above the grey bar's 55, so its fill reaches
				/// further along the shared rectangle.
				/// </summary>
				public global::UGUI.UGUI_ProgressBar m_progress_available;

				/// <summary>
				/// Grey bar, added after the gold one and given the same size, mode and layout
				/// rule.
				/// </summary>
				public global::UGUI.UGUI_ProgressBar m_progress_current;

				public UGUI_ProgressSecondaryUpgrade ()
						: base()
				{
						width = 262;
						height = 42;
						padding_left = 0;
						padding_right = 0;
						padding_top = 3;
						padding_bottom = 8;

				}

				public override void createChildren ()
				{
						base.createChildren ();

			
						// The row's background is attached before any child is created.
						decorateMe ();

						m_label_name = new global::UGUI.UGUI_Label ();
						addChild (m_label_name);
			
						m_label_name.width_mode = ESizeMode.eWrap;
						m_label_name.height_mode = ESizeMode.eWrap;
						// padding_left 6 here and padding_right 5 on the value label keep the two
						// texts off the row's side edges.
						m_label_name.padding_left = 6;
						m_label_name.padding_right = 0;
						m_label_name.padding_top = 0;
						m_label_name.padding_bottom = 0;
			

						m_label_name.text = "Parametr";
						m_label_name.text_horizontal_alignment = EPositioning.eCenter;
						// Bold white arial for the name, against the plain arial in lighter grey
						// (204, 204, 204) used for the value.
						m_label_name.font_name = "arial_bold";
						m_label_name.font_size = 12;
						m_label_name.font_style = FontStyle.Normal;
						m_label_name.content_color = new Color32 (255, 255, 255, 255);
						m_label_name.show_text_shadow = true;
						m_label_name.shadow_color = new Color32 (0, 0, 0, 255);
						m_label_name.shadow_offset = new Vector2 (1, 1);
						m_label_name.show_text_outline = false;

						base.addRule (m_label_name, new RuleDescription (){
								h_rule = EPositioning.eTop,
								v_rule = EPositioning.eTop,
								h_param = 0,
								v_param = 0
						});

						m_label_progress = new global::UGUI.UGUI_Label ();
						addChild (m_label_progress);
			
						m_label_progress.width_mode = ESizeMode.eWrap;
						m_label_progress.height_mode = ESizeMode.eWrap;
						m_label_progress.padding_left = 0;
						m_label_progress.padding_right = 5;
						m_label_progress.padding_top = 0;
						m_label_progress.padding_bottom = 0;
			
			
						m_label_progress.text = "55/100";
						m_label_progress.text_horizontal_alignment = EPositioning.eCenter;
						m_label_progress.font_name = "arial";
						m_label_progress.font_size = 12;
						m_label_progress.font_style = FontStyle.Normal;
						m_label_progress.content_color = new Color32 (204, 204, 204, 255);
						m_label_progress.show_text_shadow = true;
						m_label_progress.shadow_color = new Color32 (0, 0, 0, 255);
						m_label_progress.shadow_offset = new Vector2 (1, 1);
						m_label_progress.show_text_outline = false;

						base.addRule (m_label_progress, new RuleDescription (){
								h_rule = EPositioning.eRight,
								v_rule = EPositioning.eTop,
								h_param = 0,
								v_param = 0
						});

						m_progress_available = new global::UGUI.UGUI_ProgressBar ();
						addChild (m_progress_available);
			
						// At 251 wide inside the 262 wide row, the bar leaves 11 px of the row's
						// width uncovered.
						m_progress_available.width = 251;
						m_progress_available.height = 11;
						m_progress_available.padding_left = 1;
						m_progress_available.padding_right = 2;
						m_progress_available.padding_top = 1;
						m_progress_available.padding_bottom = 2;
						m_progress_available.bar_display_mode = UGUI_ProgressBar.EBarDisplay.eCutOff;
						m_progress_available.icon_progress = UGUI_Manager.layout_manager.m_textures_manager.get (
                  "GUI_Elements/weapon_upgrade/weapon_upgrade_stats_bar_gold"
          );
						m_progress_available.m_progress_const_left_right = new Vector2 (0, 0);
						m_progress_available.progress = 66;
						m_progress_available.progress_max = 100;

						// The track background rectangle (0, 0, 251, 11) matches the bar's size.
						// Only the gold bar has one, so the grey bar is drawn without a track of
						// its own.
						m_progress_available.addDisplayElement (new UGUI_DisplayElementBitmap () { 
								m_state = string.Empty, 
								icon_data = UGUI_Manager.layout_manager.m_textures_manager.get (
                              "GUI_Elements/weapon_upgrade/weapon_upgrade_stats_bar_bg"
                      ), 
								m_rectangle = new Rect (0, 0, 251, 11), 
								m_rule_h = EPositioning.eAbsolute, 
								m_rule_v = EPositioning.eAbsolute
						}, false);

						addRule (m_progress_available, new RuleDescription () {
								h_rule = EPositioning.eCenter,
								v_rule = EPositioning.eRight,
								h_param = 0,
								v_param = 0
						});

						m_progress_current = new global::UGUI.UGUI_ProgressBar ();
						addChild (m_progress_current);
			
						m_progress_current.width = 251;
						m_progress_current.height = 11;
						m_progress_current.padding_left = 1;
						m_progress_current.padding_right = 2;
						m_progress_current.padding_top = 1;
						m_progress_current.padding_bottom = 2;
						m_progress_current.bar_display_mode = UGUI_ProgressBar.EBarDisplay.eCutOff;
						m_progress_current.icon_progress = UGUI_Manager.layout_manager.m_textures_manager.get (
            "GUI_Elements/weapon_upgrade/weapon_upgrade_stats_bar_grey"
        );
						m_progress_current.m_progress_const_left_right = new Vector2 (0, 0);
						// The initial 55 of 100 gives a ratio of 0.55, against the gold bar's
						// 0.66.
						m_progress_current.progress = 55;
						m_progress_current.progress_max = 100;
						// Same rule as the gold bar, so the two bars overlap exactly.
						addRule (m_progress_current, new RuleDescription () {
								h_rule = EPositioning.eCenter,
								v_rule = EPositioning.eRight,
								h_param = 0,
								v_param = 0
						});


				}

				/// <summary>
				/// Adds the row's background at (0, 0) with size 262 by 42, the same as the width
				/// and height set in the constructor. If those change, this rectangle has to change
				/// with them.
				/// </summary>
				private void decorateMe ()
				{
						addDisplayElement (new UGUI_DisplayElementBitmap () { 
								m_state = string.Empty, 
								icon_data = UGUI_Manager.layout_manager.m_textures_manager.get (
                  "GUI_Elements/weapon_upgrade/weapon_upgrade_stats_background"
                ), 
								m_rectangle = new Rect (0, 0, 262, 42), 
								m_rule_h = EPositioning.eAbsolute, 
								m_rule_v = EPositioning.eAbsolute
						}, false);

				}

		}
}
