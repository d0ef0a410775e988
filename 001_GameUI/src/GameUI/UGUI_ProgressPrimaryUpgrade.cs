/*
 * Builds a 262×42 stat row with a name label at the top left, a value label at the top right, and
 * two 251×11 progress bars at the bottom. decorateMe adds the row's background bitmap before
 * createChildren builds the labels and bars. The gold "available" bar carries its own track
 * background and is added first; the green "current" bar gets the same size and rule, so the two
 * overlap. The labels hold placeholder text and both bars hold placeholder values until other code
 * sets them through the public fields.
 */
using UnityEngine;

using UGUI;

namespace GameUI
{
	public class UGUI_ProgressPrimaryUpgrade : UGUI_RelativeLayout
	{
		public UGUI_Label			m_label_name;
		public UGUI_Label			m_label_progress;
		// progress
		public UGUI_ProgressBar		m_progress_available;
		/// <summary>
		/// Shares its size and position with m_progress_available, so the two bars are drawn over
		/// each other.
		/// </summary>
		public UGUI_ProgressBar		m_progress_current;

		//----------------------------------------------

		public UGUI_ProgressPrimaryUpgrade()
		{
			width			= 262.0f;
			// The 42-pixel height matches the background rectangle added in decorateMe.
			height			= 42.0f;
			
			padding_left	= 0.0f;
			padding_right	= 0.0f;
			// Padding of 3 at the top and 8 at the bottom insets the labels and bars inside the
			// 42-pixel background.
			padding_top		= 3.0f;
			padding_bottom	= 8.0f;			
		}

		//----------------------------------------------

		public override void createChildren()
		{
			base.createChildren();

			// Runs before any children are added, so the background display element exists before
			// the labels and bars.
			decorateMe();

			// name

			m_label_name = new UGUI_Label();
			addChild(m_label_name);
			{
				m_label_name.width_mode			= UGUI_Component.ESizeMode.eWrap;
				m_label_name.height_mode		= UGUI_Component.ESizeMode.eWrap;
				// The 6-pixel left padding moves the name text in from the row's left edge.
				m_label_name.padding_left		= 6.0f;
				m_label_name.padding_right		= 0.0f;
				m_label_name.padding_top		= 0.0f;
				m_label_name.padding_bottom		= 0.0f;
				// "Parametr" is placeholder text until a caller sets the stat name.
				m_label_name.text				= "Parametr";
				m_label_name.text_horizontal_alignment = UGUI_Component.EPositioning.eCenter;
				m_label_name.font_name = "arial_bold";
				m_label_name.font_size = 12;
				m_label_name.font_style = FontStyle.Normal;
				m_label_name.content_color = new Color32(255, 255, 255, 255);
				m_label_name.show_text_shadow = true;
				m_label_name.shadow_color = new Color32(0, 0, 0, 255);
				m_label_name.shadow_offset = new Vector2(1.0f, 1.0f);
				m_label_name.show_text_outline = false;
			}
			addRule(m_label_name, new RuleDescription()
			{
				h_rule = UGUI_Component.EPositioning.eTop,
				v_rule = UGUI_Component.EPositioning.eTop,
				h_param = 0.0f,
				v_param = 0.0f
			});

			// progress

			m_label_progress = new UGUI_Label();
			addChild(m_label_progress);
			{
				m_label_progress.width_mode			= UGUI_Component.ESizeMode.eWrap;
				m_label_progress.height_mode		= UGUI_Component.ESizeMode.eWrap;
				m_label_progress.padding_left		= 0.0f;
				// The 5-pixel right padding balances the name label's left inset, keeping the
				// value text off the right edge.
				m_label_progress.padding_right		= 5.0f;
				m_label_progress.padding_top		= 0.0f;
				m_label_progress.padding_bottom		= 0.0f;
				// "55/100" is a placeholder; it matches the current bar's 55 of 100, so label and
				// bar agree at start.
				m_label_progress.text				= "55/100";
				m_label_progress.text_horizontal_alignment = UGUI_Component.EPositioning.eCenter;
				m_label_progress.font_name = "arial";
				m_label_progress.font_size = 12;
				m_label_progress.font_style = FontStyle.Normal;
				m_label_progress.content_color = new Color32(204, 204, 204, 255);
				m_label_progress.show_text_shadow = true;
				m_label_progress.shadow_color = new Color32(0, 0, 0, 255);
				m_label_progress.shadow_offset = new Vector2(1.0f, 1.0f);
				m_label_progress.show_text_outline = false;
			}
			addRule(m_label_progress, new RuleDescription()
			{
				h_rule = UGUI_Component.EPositioning.eRight,
				v_rule = UGUI_Component.EPositioning.eTop,
				h_param = 0.0f,
				v_param = 0.0f
			});

			m_progress_available = new UGUI_ProgressBar();
			addChild(m_progress_available);
			{
				// 251 of the row's 262 pixels; the 1/2 padding around the fill matches the inset
				// of the track background below.
				m_progress_available.width			= 251.0f;
				m_progress_available.height			= 11.0f;
				m_progress_available.padding_left	= 1.0f;
				m_progress_available.padding_right	= 2.0f;
				m_progress_available.padding_top	= 1.0f;
				m_progress_available.padding_bottom	= 2.0f;
				// eCutOff is the bar display mode; with a 0, 0 left-right constant, no part of the
				// fill is excluded from that mode.
				m_progress_available.bar_display_mode = UGUI_ProgressBar.EBarDisplay.eCutOff;
				m_progress_available.icon_progress = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/weapon_upgrade/weapon_upgrade_stats_bar_gold");
				m_progress_available.m_progress_const_left_right = new Vector2(0.0f, 0.0f);
				// Placeholder of 66 out of 100, shown in gold, above the green current value of
				// 55.
				m_progress_available.progress = 66.0f;
				m_progress_available.progress_max = 100.0f;
				{
					// The track background belongs to the available bar only, since both bars sit
					// in the same place.
					m_progress_available.addDisplayElement(new UGUI_DisplayElementBitmap()
					{
						m_state					= string.Empty,
						icon_data 				= UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/weapon_upgrade/weapon_upgrade_stats_bar_bg"),
						m_rectangle				= new Rect(0.0f, 0.0f, 251.0f, 11.0f),
						m_rule_h				= EPositioning.eAbsolute,
						m_rule_v				= EPositioning.eAbsolute
					}
					,false);
				}
			}
			// The same rule as the current bar puts both bars in the same spot.
			addRule(m_progress_available, new RuleDescription()
			{
				h_rule = UGUI_Component.EPositioning.eCenter,
				v_rule = UGUI_Component.EPositioning.eRight,
				h_param = 0.0f,
				v_param = 0.0f
			});


			// Added after the available bar with the same size and rule, so the green fill
			// overlaps the gold one.
			m_progress_current = new UGUI_ProgressBar();
			addChild(m_progress_current);
			{
				m_progress_current.width			= 251.0f;
				m_progress_current.height			= 11.0f;
				m_progress_current.padding_left	= 1.0f;
				m_progress_current.padding_right	= 2.0f;
				m_progress_current.padding_top	= 1.0f;
				m_progress_current.padding_bottom	= 2.0f;
				m_progress_current.bar_display_mode = UGUI_ProgressBar.EBarDisplay.eCutOff;
				m_progress_current.icon_progress = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/weapon_upgrade/weapon_upgrade_stats_bar_green");
				m_progress_current.m_progress_const_left_right = new Vector2(0.0f, 0.0f);
				// Placeholder of 55 out of 100, matching the "55/100" label text.
				m_progress_current.progress = 55.0f;
				m_progress_current.progress_max = 100.0f;
			}
			addRule(m_progress_current, new RuleDescription()
			{
				h_rule = UGUI_Component.EPositioning.eCenter,
				v_rule = UGUI_Component.EPositioning.eRight,
				h_param = 0.0f,
				v_param = 0.0f
			});


		}

		//----------------------------------------------

		void decorateMe()
		{
			// The background rectangle is 262×42, the component's full size as set in the
			// constructor.
			addDisplayElement(new UGUI_DisplayElementBitmap()
			{
				m_state					= string.Empty,
				icon_data 				= UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/weapon_upgrade/weapon_upgrade_stats_background"),
				m_rectangle				= new Rect(0.0f, 0.0f, 262.0f, 42.0f),
				m_rule_h				= EPositioning.eAbsolute,
				m_rule_v				= EPositioning.eAbsolute
			}
			,false);
		}


	}
}
