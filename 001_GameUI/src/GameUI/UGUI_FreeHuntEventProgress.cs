/*
 * Builds a fixed 338×34 event-progress strip: a background bitmap, four stacked progress bars, a
 * horn icon on the left and three event icons in an overlay layout. Every bar uses the same size,
 * texture mode and anchor rule, so they sit exactly on top of one another and differ only in
 * texture, zet_order and starting progress. The bars that start with less progress have higher
 * zet_order values. All the widgets are public fields, so other code can set progress or icons
 * after createChildren has built them. The starting progress values are fixed in code and are not
 * read from any input.
 */
using UnityEngine;
using UGUI;

namespace GameUI
{
	public class UGUI_FreeHuntEventProgress : UGUI_RelativeLayout
	{
		/// <summary>
		/// Shine bar drawn at zet_order 100, the lowest of the four bars, with starting progress
		/// 55.3 out of 100.
		/// </summary>
		public UGUI_ProgressBar m_progress_shine;
		/// <summary>
		/// The horn icon uses zet_order 1000, above every bar and above the event-icon layout at
		/// 800.
		/// </summary>
		public UGUI_Icon m_icon_horn;
		public UGUI_ProgressBar m_progress_3;
		public UGUI_ProgressBar m_progress_2;
		public UGUI_ProgressBar m_progress_1;
		public UGUI_RelativeLayout m_layout_events;
		public UGUI_Icon m_icon_event_1;
		public UGUI_Icon m_icon_event_2;
		public UGUI_Icon m_icon_event_3;

		/// <summary>
		/// The size is fixed and is not wrapped to the content, so the right-anchored children are
		/// placed against this 338-wide box.
		/// </summary>
		public UGUI_FreeHuntEventProgress ()
		{
			width = 338f;
			height = 34f;
		}
		
		public override void createChildren ()
		{
			base.createChildren();

			// decorateMe runs before any child is added, so the background display element is in
			// place before the bars.
			decorateMe();

			m_progress_shine = new UGUI_ProgressBar();
			addChild(m_progress_shine);
			m_progress_shine.m_name = "m_progress_shine";
			m_progress_shine.width = 307f;
			m_progress_shine.height = 12f;
			// Among the bars, the shine bar has the lowest zet_order, 100. Bars 3, 2 and 1 follow
			// at 110, 210 and 310.
			m_progress_shine.zet_order = 100;
			m_progress_shine.padding_left = 0f;
			m_progress_shine.padding_right = 0f;
			m_progress_shine.padding_top = 0f;
			m_progress_shine.padding_bottom = 0f;
			// In eCutOff mode the progress texture is cut off at the current progress instead of
			// being stretched. The zero constant margins on the next lines keep no fixed end caps.
			m_progress_shine.bar_display_mode = UGUI_ProgressBar.EBarDisplay.eCutOff;
			m_progress_shine.icon_progress = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/freehunt/event_progressbar_shine");
			m_progress_shine.m_progress_const_left_right = new Vector2(0f, 0f);
			m_progress_shine.progress = 55.3f;
			m_progress_shine.progress_max = 100f;
			// Every bar uses this same rule, 2 px in from the right edge and 2 px down from the
			// top. That leaves 338 - 307 - 2 = 29 px of free space on the left for the horn.
			addRule(m_progress_shine, new RuleDescription() { 
				h_rule = EPositioning.eRight, 
				v_rule = EPositioning.eTop,
				h_param = -2f,
				v_param = 2f	
			});

			m_icon_horn = new UGUI_Icon();
			addChild(m_icon_horn);
			m_icon_horn.m_name = "m_icon_horn";
			m_icon_horn.width_mode = ESizeMode.eWrap;
			m_icon_horn.height_mode = ESizeMode.eWrap;
			m_icon_horn.zet_order = 1000;
			m_icon_horn.icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/freehunt/event_icon");
			m_icon_horn.mode = UGUI_Icon.EMode.eOriginal;
			// A v_param of -11 lifts the horn above the strip's top edge, so it can stick out
			// above the 34-high box.
			addRule(m_icon_horn, new RuleDescription() { 
				h_rule = EPositioning.eLeft, 
				v_rule = EPositioning.eTop,
				h_param = 1f,
				v_param = -11f	
			});

			m_progress_3 = new UGUI_ProgressBar();
			addChild(m_progress_3);
			m_progress_3.m_name = "m_progress_3";
			m_progress_3.width = 307f;
			m_progress_3.height = 12f;
			m_progress_3.zet_order = 110;
			m_progress_3.padding_left = 0f;
			m_progress_3.padding_right = 0f;
			m_progress_3.padding_top = 0f;
			m_progress_3.padding_bottom = 0f;
			m_progress_3.bar_display_mode = UGUI_ProgressBar.EBarDisplay.eCutOff;
			m_progress_3.icon_progress = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/freehunt/event_progressbar_3");
			m_progress_3.m_progress_const_left_right = new Vector2(0f, 0f);
			// Bar 3 starts at 55 and sits just above the shine bar at 55.3, so only a sliver of
			// the shine shows past it.
			m_progress_3.progress = 55f;
			m_progress_3.progress_max = 100f;
			addRule(m_progress_3, new RuleDescription() { 
				h_rule = EPositioning.eRight, 
				v_rule = EPositioning.eTop,
				h_param = -2f,
				v_param = 2f	
			});

			m_progress_2 = new UGUI_ProgressBar();
			addChild(m_progress_2);
			m_progress_2.m_name = "m_progress_2";
			m_progress_2.width = 307f;
			m_progress_2.height = 12f;
			m_progress_2.zet_order = 210;
			m_progress_2.padding_left = 0f;
			m_progress_2.padding_right = 0f;
			m_progress_2.padding_top = 0f;
			m_progress_2.padding_bottom = 0f;
			m_progress_2.bar_display_mode = UGUI_ProgressBar.EBarDisplay.eCutOff;
			m_progress_2.icon_progress = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/freehunt/event_progressbar_2");
			m_progress_2.m_progress_const_left_right = new Vector2(0f, 0f);
			// Bar 2 starts at 45 with zet_order 210, so it covers part of bar 3.
			m_progress_2.progress = 45f;
			m_progress_2.progress_max = 100f;
			addRule(m_progress_2, new RuleDescription() { 
				h_rule = EPositioning.eRight, 
				v_rule = EPositioning.eTop,
				h_param = -2f,
				v_param = 2f	
			});

			m_progress_1 = new UGUI_ProgressBar();
			addChild(m_progress_1);
			m_progress_1.m_name = "m_progress_1";
			m_progress_1.width = 307f;
			m_progress_1.height = 12f;
			m_progress_1.zet_order = 310;
			m_progress_1.padding_left = 0f;
			m_progress_1.padding_right = 0f;
			m_progress_1.padding_top = 0f;
			m_progress_1.padding_bottom = 0f;
			m_progress_1.bar_display_mode = UGUI_ProgressBar.EBarDisplay.eCutOff;
			m_progress_1.icon_progress = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/freehunt/event_progressbar_1");
			m_progress_1.m_progress_const_left_right = new Vector2(0f, 0f);
			// Bar 1 starts at 35 with the highest bar zet_order, 310, which builds a stepped
			// 35/45/55 look.
			m_progress_1.progress = 35f;
			m_progress_1.progress_max = 100f;
			addRule(m_progress_1, new RuleDescription() { 
				h_rule = EPositioning.eRight, 
				v_rule = EPositioning.eTop,
				h_param = -2f,
				v_param = 2f	
			});

			m_layout_events = new UGUI_RelativeLayout();
			addChild(m_layout_events);
			m_layout_events.m_name = "m_layout_events";
			// This layout is 314 wide while the bars are 307, so the percent positions of the
			// event icons are measured against a slightly wider box than the bars.
			m_layout_events.width = 314f;
			m_layout_events.height = 12f;
			m_layout_events.zet_order = 800;		
			addRule(m_layout_events, new RuleDescription() { 
				h_rule = EPositioning.eRight, 
				v_rule = EPositioning.eTop,
				h_param = -2f,
				v_param = 2f	
			});

			m_icon_event_1 = new UGUI_Icon();
			m_layout_events.addChild(m_icon_event_1);
			m_icon_event_1.m_name = "m_icon_event_1";
			m_icon_event_1.width_mode = ESizeMode.eWrap;
			m_icon_event_1.height_mode = ESizeMode.eWrap;
			m_icon_event_1.icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/freehunt/event_bronze");
			m_icon_event_1.mode = UGUI_Icon.EMode.eOriginal;
			// Inside m_layout_events the icons are placed by ePercentCenter. The bronze, silver
			// and gold icons get -20, 13 and 50, so bronze sits on the opposite side of centre
			// from the other two.
			m_layout_events.addRule(m_icon_event_1, new RuleDescription() { 
				h_rule = EPositioning.ePercentCenter, 
				v_rule = EPositioning.eCenter,
				h_param = -20f,
				v_param = 0f	
			});

			m_icon_event_2 = new UGUI_Icon();
			m_layout_events.addChild(m_icon_event_2);
			m_icon_event_2.m_name = "m_icon_event_2";
			m_icon_event_2.width_mode = ESizeMode.eWrap;
			m_icon_event_2.height_mode = ESizeMode.eWrap;
			m_icon_event_2.icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/freehunt/event_silver");
			m_icon_event_2.mode = UGUI_Icon.EMode.eOriginal;
			m_layout_events.addRule(m_icon_event_2, new RuleDescription() { 
				h_rule = EPositioning.ePercentCenter, 
				v_rule = EPositioning.eCenter,
				h_param = 13f,
				v_param = 0f	
			});

			m_icon_event_3 = new UGUI_Icon();
			m_layout_events.addChild(m_icon_event_3);
			m_icon_event_3.m_name = "m_icon_event_3";
			m_icon_event_3.width_mode = ESizeMode.eWrap;
			m_icon_event_3.height_mode = ESizeMode.eWrap;
			m_icon_event_3.icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/freehunt/event_gold");
			m_icon_event_3.mode = UGUI_Icon.EMode.eOriginal;
			m_layout_events.addRule(m_icon_event_3, new RuleDescription() { 
				h_rule = EPositioning.ePercentCenter, 
				v_rule = EPositioning.eCenter,
				h_param = 50f,
				v_param = 0f	
			});

		}

		/// <summary>
		/// The background is anchored to the right edge horizontally but placed absolutely
		/// vertically. Its 309×16 rectangle is smaller than the 338×34 control.
		/// </summary>
		private void decorateMe()
		{
			addDisplayElement(new UGUI_DisplayElementBitmap() {
				m_state = string.Empty,
				icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/freehunt/progressbar_bg"),
				m_rectangle = new Rect(0f, 0f, 309, 16),
				m_rule_h = EPositioning.eRight,
				m_rule_v = EPositioning.eAbsolute
			}, false);
		}
	}
}
