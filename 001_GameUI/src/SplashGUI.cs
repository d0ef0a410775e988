/*
 * Full-screen splash overlay that shows a background image, a progress bar with a percentage
 * label, and accumulated debug text in the top-left corner. The constructor records the instance
 * as the static singleton and adds it, hidden and centred, to the desktop. The Progress and
 * splashImage setters and static addDebugText only store the value, set a dirty flag and call
 * invalidateProperties. commitProperties later copies the pending values into the child widgets
 * and clears the flags. On every frame onEnterFrame resizes the foreground layout to the outer
 * rectangle of the splash icon, so the bar and label are placed relative to the image's drawn
 * area.
 */
using UnityEngine;
using UGUI;
using GenUI;

public class SplashGUI : UGUI_RelativeLayout
{
	/// <summary>
	/// Each dirty flag is set by a setter and cleared in commitProperties, which pushes only the
	/// changed values to the widgets.
	/// </summary>
	private bool m_dirtyProgress = false;
    private bool m_dirtySplashImage = false;

    /// <summary>
    /// Holds the most recently constructed instance and is null before the first one.
    /// </summary>
    private static SplashGUI m_singleton = null;
	/// <summary>
	/// Static, so text can pile up before any instance exists. The debug label is created with the
	/// accumulated text.
	/// </summary>
	private static string m_debug_texts = string.Empty;
    private static bool m_dirty_debug_texts = false;
    private UGUI_Icon m_iconSplash = null;
	private UGUI_RelativeLayout m_layoutForeground = null;
	private UGUI_ProgressBarYellow m_progress = null;
	private UGUI_Label m_label = null;
    private UGUI_Label m_label_debug_texts = null;

	/// <summary>
	/// x is the current value and y the maximum, so the default is 0 of 100.
	/// </summary>
	private Vector2 m_progressValue = new Vector2(0.0f, 100.0f);
	private string m_splashImage = string.Empty;

	/// <summary>
	/// Assigning an equal value neither sets the dirty flag nor invalidates.
	/// </summary>
	public Vector2 Progress { get { return m_progressValue; }  set { if (m_progressValue != value ) { m_progressValue = value; m_dirtyProgress = true; invalidateProperties(); } } }
    public string splashImage { get { return m_splashImage; } set { if (m_splashImage != value) { m_splashImage = value; m_dirtySplashImage = true; invalidateProperties(); } } }

	public static SplashGUI Get { get { return m_singleton; } }

    /// <summary>
    /// Appends with no separator, so callers must include their own line breaks. Without an
    /// instance only the flag is set, and the text is shown once the label is built.
    /// </summary>
    public static void addDebugText(string t)
    {
        m_debug_texts += t;
        m_dirty_debug_texts = true;
        if (Get != null)
        {
            Get.invalidateProperties();
        }
    }

	public SplashGUI()
		: base()
	{
		m_name = "SplashGUI";

		m_singleton = this;

        zet_order = 600;

        percent_height = 100.0f;
        percent_width = 100.0f;
        
		// Starts hidden.
		visible = false;

		// Add to desktop
		UGUI_Manager.layout_manager.getDesktop().addChild(this);

		// set rule
		UGUI_Manager.layout_manager.getDesktop().addRule(
			this,
			new RuleDescription()
            {
                h_rule = EPositioning.eCenter, h_param = 0,
                v_rule = EPositioning.eCenter, v_param = 0
            });

	}

	public override void createChildren()
	{
		base.createChildren();

		// background decoration
		decorateBackground();

		// Splash image ===================================
        m_iconSplash = new UGUI_Icon();
        m_iconSplash.m_name = "SplashGUI.m_splash";
        m_iconSplash.percent_width = 100.0f;
		m_iconSplash.percent_height = 100.0f;
		// The expand-mode icon fills the layout, and the rectangle it actually draws in is read
		// back each frame by onEnterFrame.
		m_iconSplash.mode = UGUI_Icon.EMode.eExpand;

		addChild(m_iconSplash);
		addRule(
			m_iconSplash,
			new RuleDescription()
			{
                h_rule = EPositioning.eCenter, h_param = 0,
                v_rule = EPositioning.eCenter, v_param = 0
			}
		);

		// progress foreground
		m_layoutForeground = new UGUI_RelativeLayout();
		// A placeholder 100 by 100 size that onEnterFrame overwrites on every frame.
		m_layoutForeground.zet_order = 10;
		m_layoutForeground.width = 100.0f;
		m_layoutForeground.height = 100.0f;
		addChild(m_layoutForeground);
		addRule(
			m_layoutForeground,
			new RuleDescription()
			{
                h_rule = EPositioning.eCenter, h_param = 0,
                v_rule = EPositioning.eCenter, v_param = 0
			}
		);

        // Registered after both m_iconSplash and m_layoutForeground have been created.
        addEventListener(UGUI_Event.EType.eEnterFrame, onEnterFrame);

		m_progress = new UGUI_ProgressBarYellow();
		m_progress.m_name = "SplashGUI.m_progress";
		m_progress.percent_width = 75.0f;
		// The height is a percentage of the foreground height, e.g. 4.285714% of 700 gives 30
		// units.
		m_progress.percent_height = 4.285714f;
		// Seeded from m_progressValue, so a value set before createChildren shows at creation.
		m_progress.progress = m_progressValue.x;
		m_progress.progress_max = m_progressValue.y;
		m_progress.zet_order = 600;
		m_layoutForeground.addChild(m_progress);
		m_layoutForeground.addRule(
			m_progress,
			new RuleDescription()
			{
				h_rule = EPositioning.ePercentRight, h_param = -5.0f,
				v_rule = EPositioning.eBottom        , v_param = -5.1f
			}
		);

		// progress percentage label
		m_label = new UGUI_Label();
		m_label.padding_right = 10.0f;
		m_label.padding_bottom = 3.0f;
		m_label.width_mode = UGUI_Component.ESizeMode.eWrap;
		m_label.height_mode = UGUI_Component.ESizeMode.eWrap;
		// Stays empty until the first progress change is committed.
		m_label.text = string.Empty;
		m_label.text_horizontal_alignment = UGUI_Component.EPositioning.eRight;
		m_label.font_name = "Arial_Black";
		m_label.font_size = 18;
		m_label.font_style = FontStyle.Normal;
		m_label.content_color = new Color(255.0f / 255.0f, 255.0f / 255.0f, 255.0f / 255.0f, 255.0f / 255.0f);
		m_label.show_text_shadow = true;
		m_label.shadow_color = new Color(0.0f / 255.0f, 0.0f / 255.0f, 0.0f / 255.0f, 255.0f / 255.0f);
		m_label.shadow_offset = new Vector2(1.0f, 1.0f);
		m_label.show_text_outline = false;

		// The label is a child of the bar, so it moves and resizes with the bar rather than with
		// the screen.
		m_progress.addChild(m_label);
		m_progress.addRule(
			m_label,
			new RuleDescription()
			{
				h_rule = EPositioning.eRight, v_rule = EPositioning.eCenter,
				h_param = -5.0f, v_param = 0.0f
			}
		);

        // Created with the debug text collected so far, so earlier addDebugText calls appear at
        // once.
        m_label_debug_texts = new UGUI_Label()
        {
            zet_order = 2100,
            width_mode = UGUI_Component.ESizeMode.eWrap,
            height_mode = UGUI_Component.ESizeMode.eWrap,
            text = m_debug_texts,
            text_horizontal_alignment = UGUI_Component.EPositioning.eRight,
            font_name = "Arial_Black",
            font_size = 18,
            font_style = FontStyle.Normal,
            content_color = new Color(255.0f / 255.0f, 255.0f / 255.0f, 255.0f / 255.0f, 255.0f / 255.0f),
            show_text_shadow = true,
            shadow_color = new Color(0.0f / 255.0f, 0.0f / 255.0f, 0.0f / 255.0f, 255.0f / 255.0f),
            shadow_offset = new Vector2(1.0f, 1.0f),
            show_text_outline = false
        };
        addChild(m_label_debug_texts);
        addRule(m_label_debug_texts, new RuleDescription()
        {
            h_rule = EPositioning.eLeft,
            v_rule = EPositioning.eTop,
            h_param = 10,
            v_param = 10
        });
	}

	private void decorateBackground()
	{
		addDisplayElement(
			new UGUI_DisplayElementResizableBitmap() 
			{ 
				icon_data = UGUI_Manager.instance.m_textures_manager.get("GUI_Elements/common/black_rectangle"), 
				m_rule_h = EPositioning.eCenter, m_rule_v = EPositioning.eCenter, m_width_mode = ESizeMode.ePercentage, m_height_mode = ESizeMode.ePercentage
			},
			false
		);
	}

	public override void commitProperties()
	{
		base.commitProperties();

		// progress changed
		if (m_dirtyProgress == true)
		{
			// The flag is cleared before the values are applied, so a change made during the
			// update marks it dirty again.
			m_dirtyProgress = false;

			m_progress.progress = m_progressValue.x;
			m_progress.progress_max = m_progressValue.y;
			// update progress toast label
			string text = (100.0f * m_progress.progress / m_progress.progress_max).ToString("0") + "%";
			m_label.text = text;
		}

        if (m_dirtySplashImage == true)
        {
            m_dirtySplashImage = false;

            // m_splashImage is passed unchanged as the key to the layout manager's texture cache.
            m_iconSplash.icon_data = UGUI_Manager.layout_manager.m_textures_manager.get(m_splashImage);
        }

        // debug labels
        if (m_dirty_debug_texts == true)
        {
            // The flag is static and shared, so this commit consumes all pending debug text.
            m_dirty_debug_texts = false;

            m_label_debug_texts.text = m_debug_texts;
        }
	}

    /// <summary>
    /// Uses the component's own width and height to get the icon's outer rectangle, and gives the
    /// centred foreground that size, so the progress bar's percentage size and position follow the
    /// image rather than the full screen.
    /// </summary>
    private void onEnterFrame(UGUI_Event ev)
    {
        if(m_iconSplash != null && m_layoutForeground != null)
        {
            Rect outer = new Rect();
			Rect inner = new Rect();
            m_iconSplash.calculateIconRect(width, height, out outer, out inner);
            m_layoutForeground.width = outer.width;
            m_layoutForeground.height = outer.height;
        }
    }
}
