/*
 * Builds the fixed layout of the daily quest window: a 930 by 565 panel with a framed background
 * and speckled strip, a centred title, a row of three task views, and a footer split into a
 * countdown box and a rewards box that also holds a progress panel. The constructor sets only
 * position, size and padding; createChildren builds every child, keeps each in a public field and
 * places it either by a positioning rule on its parent or by the automatic layout of the HBox it
 * joins. Labels take their text from Common.GetText keys or from fixed literals such as "23" and
 * "1/3".
 */
using UnityEngine;
using UGUI;
using SimpleGraphics;
using Model;

namespace GameUI
{
	public class UGUI_WindowDailyQuest : UGUI_RelativeLayout
	{	
		// ------------------flash
		public UGUI_Label  m_label_title;
		/// <summary>
		/// Row of the three task views; its width of 892 leaves 10 on each side of 912, which is
		/// 930 minus the two 9-pixel paddings.
		/// </summary>
		public UGUI_HBox   m_tasks;
		public UGUI_HBox   m_footer;
		// --
		public UGUI_ViewDailyQuestTask m_task1;
		public UGUI_ViewDailyQuestTask m_task2;
		public UGUI_ViewDailyQuestTask m_task3;
		// --
		public UGUI_RelativeLayout m_timer_wrapper;
		/// <summary>
		/// Both wrappers sit in m_footer: 290 for the timer, a gap of 10 and 592 for rewards add up
		/// to exactly the footer's 892.
		/// </summary>
		public UGUI_RelativeLayout m_rewards_wrapper;
		// --
		public UGUI_Label  m_time_left_lab;
		/// <summary>
		/// Row of alternating value and unit labels for hours, minutes and seconds.
		/// </summary>
		public UGUI_HBox   m_timer_value;
		// --
		public UGUI_Label  m_extra_rewards_lab;
		public UGUI_HBox   m_hbox_rewards;
		
		/// <summary>
		/// Lives inside m_rewards_wrapper, pinned to its right edge, not directly in the footer
		/// row.
		/// </summary>
		public UGUI_RelativeLayout m_progress_wrapper;
		public UGUI_Label  m_progress_lab;
		public UGUI_Label  m_progress_value_lab;
		public UGUI_Icon   m_done;
		// --
		public UGUI_Label  m_timer_h_value;
		public UGUI_Label  m_timer_h_lab;
		public UGUI_Label  m_timer_m_value;
		public UGUI_Label  m_timer_m_lab;
		public UGUI_Label  m_timer_s_value;
		public UGUI_Label  m_timer_s_lab;
		// ------------------flash
		
		public UGUI_WindowDailyQuest() : base()
		{
			// The window sits 10 from its parent's top-left corner; the 9-pixel paddings equal the
			// 9-pixel slice borders of the frame added in decorateMe.
			this.x = 10;
			this.y = 10;
			this.width  = 930;
			this.height = 565;
			this.padding_left   = 9;
			this.padding_right  = 9;
			this.padding_top    = 9;
			this.padding_bottom = 9;
		}
		
		/// <summary>
		/// All fields above are assigned only here, so they stay null until this runs;
		/// base.createChildren comes first and decorateMe adds the background before any child.
		/// </summary>
		public override void createChildren ()
		{
			base.createChildren ();
			
			decorateMe();
			
			// ------------------flash
			m_label_title            = new UGUI_Label();  	addChild(m_label_title);
			m_label_title.m_name     = "m_label_title";
			m_label_title.width_mode = ESizeMode.eWrap;
			m_label_title.height_mode = ESizeMode.eWrap;
			// Localised title text, wrapped to its own size and centred on the top edge by the
			// rule below.
			m_label_title.text       = Common.GetText(@"window.daily.quest.title");
			m_label_title.text_horizontal_alignment = EPositioning.eCenter;
			m_label_title.rich_text       = false;
			m_label_title.font_name       = "bebasneue";
			m_label_title.font_size       = 36;
			m_label_title.font_style      = FontStyle.Normal;
			// Color32 channels of 255 become 1.0 in the cast to Color, giving opaque white.
			m_label_title.content_color   = (Color)new Color32(255,255,255,255);
			m_label_title.show_text_shadow = false;
			m_label_title.shadow_color    = (Color)new Color32(0,0,0,255);
			m_label_title.shadow_offset   = new Vector2(0,-1);
			m_label_title.show_text_outline = false;
			addRule(m_label_title, new RuleDescription() {
				h_rule = EPositioning.eCenter,
				v_rule = EPositioning.eTop,
				h_param = 0,
				v_param = 0 });
			
			m_tasks                = new UGUI_HBox();  	addChild(m_tasks);
			m_tasks.m_name         = "m_tasks";
			m_tasks.width          = 892;
			m_tasks.height         = 380;
			m_tasks.gaps           = 11;
			// The task views are placed by this box rather than by rules, in the order they are
			// added, 11 apart, so the two gaps take 22 of the 892.
			m_tasks.auto_layout    = EPositioning.eTop;
			// An offset of 61 from the top keeps the row clear of the title.
			addRule(m_tasks, new RuleDescription() {
				h_rule = EPositioning.eCenter,
				v_rule = EPositioning.eTop,
				h_param = 0,
				v_param = 61 });
			
			// ------------------
			m_task1            = new UGUI_ViewDailyQuestTask(); m_tasks.addChild(m_task1);
			// The task views keep their own default size and content; only their names are set
			// here.
			m_task1.m_name     = "m_task1";
			// ------------------
			m_task2            = new UGUI_ViewDailyQuestTask(); m_tasks.addChild(m_task2);
			m_task2.m_name     = "m_task2";
			// ------------------
			m_task3            = new UGUI_ViewDailyQuestTask(); m_tasks.addChild(m_task3);
			m_task3.m_name     = "m_task3";
			// ------------------
			
			m_footer            = new UGUI_HBox();  	addChild(m_footer);
			m_footer.m_name     = "m_footer";
			m_footer.width      = 892;
			m_footer.height     = 104;
			m_footer.gaps       = 10;
			m_footer.auto_layout = EPositioning.eCenter;
			// Anchored to the bottom with v_param -10; the footer is 104 high and both wrappers
			// take that full height through percent_height 100.
			addRule(m_footer, new RuleDescription() {
				h_rule = EPositioning.eCenter,
				v_rule = EPositioning.eBottom,
				h_param = 0,
				v_param = -10 });
			
			//  --------------------
			m_timer_wrapper              = new UGUI_RelativeLayout(); 	m_footer.addChild(m_timer_wrapper);
			m_timer_wrapper.m_name = "m_timer_wrapper";
			m_timer_wrapper.width        = 290;
			m_timer_wrapper.percent_height = 100;
			// Frame with 2-pixel slice borders, sized by percentage rather than by its empty
			// rectangle; the rewards box gets an identical one.
			m_timer_wrapper.addDisplayElement(new UGUI_DisplayElement3x3Bitmap() {
					m_state = string.Empty,
					icon_data = UGUI_Manager.layout_manager.m_textures_manager.@get(@"GUI_Elements/common_new/separator_border"),
					m_rectangle = new Rect(0,0,0,0),
					m_rule_h = EPositioning.eAbsolute,
					m_rule_v = EPositioning.eAbsolute,
					const_left = 2,
					const_right = 2,
					const_top = 2,
					const_bottom = 2,
					m_width_mode = ESizeMode.ePercentage,
					m_height_mode = ESizeMode.ePercentage,
					horizontal_tiling = false,
					vertical_tiling = false });
			// Both footer boxes get weight 0 and have explicit widths of 290 and 592.
			m_footer.addWeight (m_timer_wrapper, 0);
			
			//  --------------------
			m_time_left_lab              = new UGUI_Label();	m_timer_wrapper.addChild(m_time_left_lab);
			m_time_left_lab.m_name = "m_time_left_lab";
			m_time_left_lab.text         = Common.GetText(@"daily.quest.time.left");
			m_time_left_lab.text_horizontal_alignment = EPositioning.eCenter;
			m_time_left_lab.rich_text         = false;
			// font_size is set after applyDefinition, so 24 holds even if definition 11 carries
			// its own size; every label in this window follows that order.
			LHFonts.applyDefinition(m_time_left_lab, 11);
			m_time_left_lab.font_size         = 24;
			m_timer_wrapper.addRule(m_time_left_lab, new RuleDescription() {
				h_rule = EPositioning.eCenter,
				v_rule = EPositioning.eTop,
				h_param = 0,
				v_param = 15 });
			
			// Height fixed at 51 while the width wraps the six labels, so the centring rule
			// follows the current width of the digits.
			m_timer_value                = new UGUI_HBox();  	m_timer_wrapper.addChild(m_timer_value);
			m_timer_value.m_name         = "m_timer_value";
			m_timer_value.width_mode     = ESizeMode.eWrap;
			m_timer_value.height         = 51;
			// With gaps of 0, the spacing between units comes from the 7-pixel right padding on
			// each unit letter.
			m_timer_value.gaps           = 0;
			m_timer_value.auto_layout    = EPositioning.eBottom;
			// Placed 45 down, below the "time left" label at 15.
			m_timer_wrapper.addRule(m_timer_value, new RuleDescription() {
				h_rule = EPositioning.eCenter,
				v_rule = EPositioning.eTop,
				h_param = 0,
				v_param = 45 });
			
			// The timer starts as 23 H 58 M 58 S from these literals; the six labels read hours,
			// minutes, seconds only in this add order.
			m_timer_h_value                      = new UGUI_Label();  	m_timer_value.addChild(m_timer_h_value);
			m_timer_h_value.m_name               = "m_timer_h_value";
			m_timer_h_value.text                 = "23";
			m_timer_h_value.text_horizontal_alignment = EPositioning.eCenter;
			m_timer_h_value.rich_text            = false;
			m_timer_h_value.clip_text            = false;
			m_timer_h_value.max_lines            = 0;
			LHFonts.applyDefinition(m_timer_h_value, 2);
			m_timer_h_value.font_size            = 36;

			m_timer_h_lab                        = new UGUI_Label();  	m_timer_value.addChild(m_timer_h_lab);
			m_timer_h_lab.m_name                 = "m_timer_h_lab";
			m_timer_h_lab.padding_left           = 0;
			m_timer_h_lab.padding_right          = 7;
			m_timer_h_lab.padding_top            = 0;
			// The 4-pixel bottom padding sits under the 26-point letter that follows the 36-point
			// digits.
			m_timer_h_lab.padding_bottom         = 4;
			m_timer_h_lab.text                   = "H";
			m_timer_h_lab.text_horizontal_alignment = EPositioning.eCenter;
			m_timer_h_lab.rich_text              = false;
			m_timer_h_lab.clip_text              = false;
			m_timer_h_lab.max_lines              = 0;
			LHFonts.applyDefinition(m_timer_h_lab, 4);
			m_timer_h_lab.font_size              = 26;
			
			m_timer_m_value                      = new UGUI_Label();  	m_timer_value.addChild(m_timer_m_value);
			m_timer_m_value.m_name               = "m_timer_m_value";
			m_timer_m_value.text                 = "58";
			m_timer_m_value.text_horizontal_alignment = EPositioning.eCenter;
			m_timer_m_value.rich_text            = false;
			m_timer_m_value.clip_text            = false;
			m_timer_m_value.max_lines            = 0;
			LHFonts.applyDefinition(m_timer_m_value, 2);
			m_timer_m_value.font_size            = 36;

			m_timer_m_lab                        = new UGUI_Label();  	m_timer_value.addChild(m_timer_m_lab);
			m_timer_m_lab.m_name                 = "m_timer_m_lab";
			m_timer_m_lab.padding_left           = 0;
			m_timer_m_lab.padding_right          = 7;
			m_timer_m_lab.padding_top            = 0;
			m_timer_m_lab.padding_bottom         = 4;
			m_timer_m_lab.text                   = "M";
			m_timer_m_lab.text_horizontal_alignment = EPositioning.eCenter;
			m_timer_m_lab.rich_text              = false;
			m_timer_m_lab.clip_text              = false;
			m_timer_m_lab.max_lines              = 0;
			LHFonts.applyDefinition(m_timer_m_lab, 4);
			m_timer_m_lab.font_size              = 26;

			m_timer_s_value                      = new UGUI_Label();  	m_timer_value.addChild(m_timer_s_value);
			m_timer_s_value.m_name               = "m_timer_s_value";
			m_timer_s_value.text                 = "58";
			m_timer_s_value.text_horizontal_alignment = EPositioning.eCenter;
			m_timer_s_value.rich_text            = false;
			m_timer_s_value.clip_text            = false;
			m_timer_s_value.max_lines            = 0;
			LHFonts.applyDefinition(m_timer_s_value, 2);
			m_timer_s_value.font_size            = 36;

			m_timer_s_lab                        = new UGUI_Label();  	m_timer_value.addChild(m_timer_s_lab);
			m_timer_s_lab.m_name                 = "m_timer_s_lab";
			m_timer_s_lab.padding_left           = 0;
			m_timer_s_lab.padding_right          = 7;
			m_timer_s_lab.padding_top            = 0;
			m_timer_s_lab.padding_bottom         = 4;
			m_timer_s_lab.text                   = "S";
			m_timer_s_lab.text_horizontal_alignment = EPositioning.eCenter;
			m_timer_s_lab.rich_text              = false;
			m_timer_s_lab.clip_text              = false;
			m_timer_s_lab.max_lines              = 0;
			LHFonts.applyDefinition(m_timer_s_lab, 4);
			m_timer_s_lab.font_size              = 26;
			
			//  --------------------
			m_rewards_wrapper                = new UGUI_RelativeLayout();	m_footer.addChild(m_rewards_wrapper);
			m_rewards_wrapper.m_name = "m_rewards_wrapper";
			m_rewards_wrapper.width          = 592;
			// The progress panel inside this box is 120 wide and pinned right, which leaves 472 of
			// the 592 for the label and the reward row.
			m_rewards_wrapper.percent_height = 100;
			m_rewards_wrapper.addDisplayElement(new UGUI_DisplayElement3x3Bitmap() {
					m_state = string.Empty,
					icon_data = UGUI_Manager.layout_manager.m_textures_manager.@get(@"GUI_Elements/common_new/separator_border"),
					m_rectangle = new Rect(0,0,0,0),
					m_rule_h = EPositioning.eAbsolute,
					m_rule_v = EPositioning.eAbsolute,
					const_left = 2,
					const_right = 2,
					const_top = 2,
					const_bottom = 2,
					m_width_mode = ESizeMode.ePercentage,
					m_height_mode = ESizeMode.ePercentage,
					horizontal_tiling = false,
					vertical_tiling = false });
			m_footer.addWeight (m_rewards_wrapper, 0);
			
			m_extra_rewards_lab              = new UGUI_Label();  	m_rewards_wrapper.addChild(m_extra_rewards_lab);
			m_extra_rewards_lab.m_name = "m_extra_rewards_lab";
			m_extra_rewards_lab.text         = Common.GetText(@"daily.quest.extra.rewards");
			m_extra_rewards_lab.text_horizontal_alignment = EPositioning.eCenter;
			m_extra_rewards_lab.rich_text          = false;
			LHFonts.applyDefinition(m_extra_rewards_lab, 13);
			m_extra_rewards_lab.font_size          = 14;
			// h_param -60 is half the 120-wide progress panel: it shifts the centre by 60, from
			// 296, the middle of 592, to 236, the middle of the 472 left of the panel; the reward
			// row uses the same offset.
			m_rewards_wrapper.addRule(m_extra_rewards_lab, new RuleDescription() {
				h_rule = EPositioning.eCenter,
				v_rule = EPositioning.eTop,
				h_param = -60,
				v_param = 10 });
			
			m_hbox_rewards                = new UGUI_HBox();  	m_rewards_wrapper.addChild(m_hbox_rewards);
			m_hbox_rewards.m_name         = "m_hbox_rewards";
			m_hbox_rewards.width_mode     = ESizeMode.eWrap;
			m_hbox_rewards.height         = 60;
			// The width wraps the reward items but never goes below 74; the height stays at 60.
			m_hbox_rewards.min_width      = 74;
			m_hbox_rewards.min_height     = 60;
			m_hbox_rewards.gaps           = 10;
			m_hbox_rewards.auto_layout    = EPositioning.eCenter;
			m_rewards_wrapper.addRule(m_hbox_rewards, new RuleDescription() {
				h_rule = EPositioning.eCenter,
				v_rule = EPositioning.eTop,
				h_param = -60,
				v_param = 35 });
			
			//  --------------------
			m_progress_wrapper                = new UGUI_RelativeLayout();	m_rewards_wrapper.addChild(m_progress_wrapper);
			// Its height follows m_rewards_wrapper, which in turn takes 100 percent of the
			// 104-high footer.
			m_progress_wrapper.m_name = "m_progress_wrapper";
			m_progress_wrapper.width          = 120;
			m_progress_wrapper.percent_height = 100;
			// Speckle pattern tiled both ways over a 118 by 102 rectangle, 1 pixel down, inside
			// the 120-wide panel.
			m_progress_wrapper.addDisplayElement(new UGUI_DisplayElementResizableBitmap() {
					m_state = string.Empty,
					icon_data = UGUI_Manager.layout_manager.m_textures_manager.@get(@"GUI_Elements/common_new/pattern"),
					m_rectangle = new Rect(0,1,118,102),
					m_rule_h = EPositioning.eCenter,
					m_rule_v = EPositioning.eTop,
					m_width_mode = ESizeMode.eExplicit,
					m_height_mode = ESizeMode.eExplicit,
					horizontal_tiling = true,
					vertical_tiling = true });
			m_rewards_wrapper.addRule(m_progress_wrapper, new RuleDescription() {
				h_rule = EPositioning.eRight,
				v_rule = EPositioning.eCenter,
				h_param = 0,
				v_param = 0 });
			
			m_progress_lab              = new UGUI_Label();		m_progress_wrapper.addChild(m_progress_lab);
			m_progress_lab.m_name = "m_progress_lab";
			m_progress_lab.text         = Common.GetText(@"daily.quest.progress");
			m_progress_lab.text_horizontal_alignment = EPositioning.eCenter;
			m_progress_lab.rich_text         = false;
			LHFonts.applyDefinition(m_progress_lab, 11);
			m_progress_lab.font_size         = 24;
			m_progress_wrapper.addRule(m_progress_lab, new RuleDescription() {
				h_rule = EPositioning.eCenter,
				v_rule = EPositioning.eTop,
				h_param = 0,
				v_param = 15 });
			
			m_progress_value_lab              = new UGUI_Label();	m_progress_wrapper.addChild(m_progress_value_lab);
			m_progress_value_lab.m_name = "m_progress_value_lab";
			// Starts as "1/3" from this literal, 45 down below the progress label at 15, the same
			// spacing as the timer.
			m_progress_value_lab.text         = "1/3";
			m_progress_value_lab.text_horizontal_alignment = EPositioning.eCenter;
			m_progress_value_lab.rich_text         = false;
			m_progress_value_lab.clip_text         = false;
			m_progress_value_lab.max_lines         = 0;
			LHFonts.applyDefinition(m_progress_value_lab, 2);
			m_progress_value_lab.font_size         = 36;
			m_progress_wrapper.addRule(m_progress_value_lab, new RuleDescription() {
				h_rule = EPositioning.eCenter,
				v_rule = EPositioning.eTop,
				h_param = 0,
				v_param = 45 });
			
			m_done                  = new UGUI_Icon();  	m_progress_wrapper.addChild(m_done);
			m_done.m_name = "m_done";
			m_done.width            = 48;
			m_done.height           = 47;
			// Built through getTexture with IconData.RECT_STANDARD, unlike the @get lookups used
			// for the frames; stretched to 48 by 47 and centred on the progress panel.
			m_done.icon_data        = new IconData() { m_texture = UGUI_Manager.layout_manager.m_textures_manager.getTexture(@"GUI_Elements/dailyQuest/quests_ok"), m_uv = IconData.RECT_STANDARD, m_name = @"GUI_Elements/dailyQuest/quests_ok" };
			m_done.mode             = UGUI_Icon.EMode.eStretch;
			m_progress_wrapper.addRule(m_done, new RuleDescription() {
				h_rule = EPositioning.eCenter,
				v_rule = EPositioning.eCenter,
				h_param = 0,
				v_param = 0 });
			// ------------------flash
		}
		
		/// <summary>
		/// Window chrome: a 3x3 sliced frame with 9-pixel borders taken from a 256 by 256 source,
		/// then a speckled strip.
		/// </summary>
		private void decorateMe()
		{
			addDisplayElement( new UGUI_DisplayElement3x3Bitmap() {
					m_state = string.Empty,
					icon_data = UGUI_Manager.layout_manager.m_textures_manager.@get(@"GUI_Elements/common_new/window_bg"),
					m_rectangle = new Rect(0,0,256,256),
					m_rule_h = EPositioning.eAbsolute,
					m_rule_v = EPositioning.eAbsolute,
					const_left = 9,
					const_right = 9,
					const_top = 9,
					const_bottom = 9,
					m_width_mode = ESizeMode.ePercentage,
					m_height_mode = ESizeMode.ePercentage,
					horizontal_tiling = false,
					vertical_tiling = false });
			// 912 is the window's width of 930 minus the two 9-pixel paddings; starting at y 9
			// places the 50-pixel strip just inside the frame's 9-pixel top slice.
			addDisplayElement(new UGUI_DisplayElementResizableBitmap() { // крапинки
					m_state = string.Empty,
					icon_data = UGUI_Manager.layout_manager.m_textures_manager.@get(@"GUI_Elements/common_new/pattern"),
					m_rectangle = new Rect(0,9,912,50),
					m_rule_h = EPositioning.eCenter,
					m_rule_v = EPositioning.eTop,
					m_width_mode = ESizeMode.eExplicit,
					m_height_mode = ESizeMode.eExplicit,
					horizontal_tiling = true,
					vertical_tiling = true });
		}
	}
}
