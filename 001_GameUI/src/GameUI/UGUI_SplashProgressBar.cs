/*
 * Builds the splash loading strip, a full-width row 50 units high placed at y 100. Inside it, a
 * horizontal box holds a logo cell and an inner box, and the inner box holds a percentage badge
 * followed by a progress bar. createChildren first calls base.createChildren, then decorateMe for
 * the background, then creates each child, attaches it to its parent and sets its size and weight.
 * All textures are fetched from the layout manager's texture cache under "GUI_Elements/splash/".
 * The label reads "100%" and the bar is full at creation, and both are public fields so other code
 * can update them.
 */
using UnityEngine;
using GenUI;

using UGUI;

namespace GameUI
{
	/// <summary>
	/// The public child fields stay null until createChildren has run.
	/// </summary>
	public class UGUI_SplashProgressBar : UGUI_RelativeLayout
	{
		public UGUI_HBox m_splash_progressbar_hbox = null;
		public UGUI_Label m_progressbar_percentage_label = null;
		public UGUI_Component m_splash_progressbar_logo = null;
		public UGUI_HBox m_splash_progressbar_inner_hbox = null;
		public UGUI_Icon m_progressbar_percentage_bg = null;
		public UGUI_ProgressBar m_progressbar = null;

		/// <summary>
		/// The constructor only sets this strip's own geometry, and the child widgets are created
		/// later in createChildren.
		/// </summary>
		public UGUI_SplashProgressBar()
			: base()
		{
			this.m_name = "m_progressbar";
			this.x = 0.0f;
			this.y = 100.0f;
			this.percent_width = 100.0f;
			this.height = 50.0f;
		}

		public override void createChildren()
		{
			base.createChildren();

			// Adds the background display element before any child widget exists.
			this.decorateMe();

			m_splash_progressbar_hbox = new UGUI_HBox();
			this.addChild(m_splash_progressbar_hbox);
			m_splash_progressbar_hbox.m_name = "m_splash_progressbar_hbox";
			m_splash_progressbar_hbox.percent_width = 100.0f;
			m_splash_progressbar_hbox.percent_height = 100.0f;

			m_splash_progressbar_logo = new UGUI_Component();
			m_splash_progressbar_hbox.addChild(m_splash_progressbar_logo);
			m_splash_progressbar_logo.m_name = "m_splash_progressbar_logo";
			m_splash_progressbar_logo.width = 146.0f;
			m_splash_progressbar_logo.percent_height = 100.0f;
			// The logo bitmap is 138 high, taller than the 50-unit strip, and is anchored to the
			// bottom-right of its 146-wide cell.
			m_splash_progressbar_logo.addDisplayElement(new UGUI_DisplayElementBitmap()
			{
				m_state = "", icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/splash/splash_progressbar_logo"), m_rectangle = new Rect(0.0f, 0.0f, 146.0f, 138.0f), m_rule_h = EPositioning.eRight, m_rule_v = EPositioning.eBottom
			}, false);
			// Within the outer box the logo gets weight 1 and the inner box 0. The inner box
			// repeats the pattern with badge 0 and bar 1.
			m_splash_progressbar_hbox.addWeight(m_splash_progressbar_logo, 1);

			m_splash_progressbar_inner_hbox = new UGUI_HBox();
			m_splash_progressbar_hbox.addChild(m_splash_progressbar_inner_hbox);
			m_splash_progressbar_inner_hbox.m_name = "m_splash_progressbar_inner_hbox";
			m_splash_progressbar_inner_hbox.percent_width = 100.0f;
			m_splash_progressbar_inner_hbox.percent_height = 100.0f;
			m_splash_progressbar_hbox.addWeight(m_splash_progressbar_inner_hbox, 0);

			m_progressbar_percentage_bg = new UGUI_Icon();
			m_splash_progressbar_inner_hbox.addChild(m_progressbar_percentage_bg);
			m_progressbar_percentage_bg.m_name = "m_progressbar_percentage_bg";
			m_progressbar_percentage_bg.width = 100.0f;
			m_progressbar_percentage_bg.percent_height = 100.0f;
			m_progressbar_percentage_bg.icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/splash/splash_progressbar_percentage_bg");
			// eOriginal mode is set on the badge icon, whose cell is fixed at 100 units wide.
			m_progressbar_percentage_bg.mode = UGUI_Icon.EMode.eOriginal;
			m_splash_progressbar_inner_hbox.addWeight(m_progressbar_percentage_bg, 0);

			m_progressbar_percentage_label = new UGUI_Label();
			// The label is a child of the badge icon, not of the box, so its x 20 and y 13 are
			// offsets inside the badge and it occupies a 64 by 26 area there.
			m_progressbar_percentage_bg.addChild(m_progressbar_percentage_label);
			m_progressbar_percentage_label.m_name = "m_progressbar_percentage_label";
			m_progressbar_percentage_label.x = 20.0f;
			m_progressbar_percentage_label.y = 13.0f;
			m_progressbar_percentage_label.width = 64.0f;
			m_progressbar_percentage_label.height = 26.0f;
			// Matches the initial bar state of 100 out of 100.
			m_progressbar_percentage_label.text = "100%";
			m_progressbar_percentage_label.text_horizontal_alignment = EPositioning.eCenter;
			m_progressbar_percentage_label.rich_text = false;
			m_progressbar_percentage_label.clip_text = false;
			m_progressbar_percentage_label.max_lines = 0;
			m_progressbar_percentage_label.font_name = "Arial";
			m_progressbar_percentage_label.font_size = 17;
			m_progressbar_percentage_label.font_style = FontStyle.Bold;
			// Unity colours take components from 0 to 1, so each 0 to 255 value is divided by 255,
			// e.g. 105/255 ≈ 0.41.
			m_progressbar_percentage_label.content_color = new Color((float)(105.0f / 255.0f), (float)(94.0f / 255.0f), (float)(86.0f / 255.0f), 255.0f / 255.0f);
			m_progressbar_percentage_label.show_text_shadow = false;
			m_progressbar_percentage_label.shadow_color = new Color((float)(0.0f / 255.0f), (float)(0.0f / 255.0f), (float)(0.0f / 255.0f), 255.0f / 255.0f);
			m_progressbar_percentage_label.shadow_offset = new Vector2(0.0f, 0.0f);
			m_progressbar_percentage_label.show_text_outline = false;

			m_progressbar = new UGUI_ProgressBar();
			m_splash_progressbar_inner_hbox.addChild(m_progressbar);
			m_progressbar.m_name = "m_progressbar";
			m_progressbar.x = 0.0f;
			m_progressbar.y = 0.0f;
			// The bar takes 95% of the inner box's width and is 25 units high, half the strip
			// height.
			m_progressbar.percent_width = 95.0f;
			m_progressbar.height = 25.0f;
			m_progressbar.bar_display_mode = UGUI_ProgressBar.EBarDisplay.eResizable;
			m_progressbar.icon_progress = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/splash/splash_progressbar_bar");
			m_progressbar.m_progress_const_left_right = new Vector2(18.0f, 18.0f);
			// Progress 100 with a maximum of 100 draws a full bar until a caller changes it.
			m_progressbar.progress = 100.0f;
			m_progressbar.progress_max = 100.0f;
			// Background 3x3 bitmap behind the fill, with all four borders 0, a percentage width
			// and a wrapped height, centred on both axes.
			m_progressbar.addDisplayElement(new UGUI_DisplayElement3x3Bitmap()
			{
				m_state = "", icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/splash/splash_progressbar_bar_bg"), m_rectangle = new Rect(0.0f, 0.0f, 100.0f, 25.0f), m_rule_h = EPositioning.eCenter, m_rule_v = EPositioning.eCenter, const_left = 0.0f, const_right = 0.0f, const_top = 0.0f, const_bottom = 0.0f, m_width_mode = ESizeMode.ePercentage, m_height_mode = ESizeMode.eWrap, horizontal_tiling = false, vertical_tiling = false
			}, false);
			m_splash_progressbar_inner_hbox.addWeight(m_progressbar, 1);
		}

		/// <summary>
		/// Adds a 2-by-50 source bitmap in percentage-width, explicit-height mode, so a narrow
		/// image is stretched across the strip at the constructor's 50-unit height.
		/// </summary>
		private void decorateMe()
		{
			this.addDisplayElement(new UGUI_DisplayElementResizableBitmap()
			{
				m_state = "", icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/splash/splash_progressbar_bg"), m_rectangle = new Rect(0.0f, 0.0f, 2.0f, 50.0f), m_rule_h = EPositioning.eCenter, m_rule_v = EPositioning.eCenter, m_width_mode = ESizeMode.ePercentage, m_height_mode = ESizeMode.eExplicit, horizontal_tiling = false, vertical_tiling = false
			}, false);
		}
	}
}
