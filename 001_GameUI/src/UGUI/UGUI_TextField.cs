/*
 * Editable text box drawn with Unity's immediate-mode GUI.TextField or GUI.TextArea. Setting the
 * text invalidates properties, size and display. measure computes text size for wrap sizing, and
 * updateDisplayList recomputes it using a GUIStyle built from a shared skin and the current font.
 * onPaint draws the control, truncates input to character_limit, and, unless read-only, stores the
 * edit and dispatches a string value event.
 */
using UnityEngine;

namespace UGUI
{
  public class UGUI_TextField : UGUI_Component
  {
    private string m_text = string.Empty;
    public bool read_only = false;
    /// <summary>
    /// Only a positive value truncates input; the default -1 means no limit.
    /// </summary>
    public int character_limit = -1; 

    private bool m_dirty_text = false;

    private bool m_show_text_shadow = false;
    private Color m_shadow_color = new Color(0, 0, 0, 255);
    private Vector2 m_shadow_offset = new Vector2(0, 0);

    public bool show_text_outline = false;

    private EPositioning m_text_horizontal_alignment = EPositioning.eCenter;

    private float m_text_width = 0;
    private float m_text_height = 0;

    public bool multiline = false;

    public UGUI_TextField()
      : base()
    {
      this.mouse_opaque = true;
    }

    public string text
    {
      get { return m_text; }
      set
      {
        // null is ignored and the old text is kept. Assigning equal text triggers nothing,
        // including TextChanged.
        if (m_text != value && value != null)
        {
          m_text = value;
          m_dirty_text = true;
          invalidateProperties();
          invalidateSize();
          invalidateDisplayList();
          // Runs for every effective change, including edits made in onPaint.
          TextChanged();
        }
      }
    }

    public bool show_text_shadow
    {
      get { return m_show_text_shadow; }
      set
      {
        if (m_show_text_shadow != value)
        {
          m_show_text_shadow = value;
          invalidateProperties();
        }
      }
    }

    public Color shadow_color
    {
      get { return m_shadow_color; }
      set { m_shadow_color = value; }
    }

    public Vector2 shadow_offset
    {
      get { return m_shadow_offset; }
      set
      {
        if (m_shadow_offset != value)
        {
          m_shadow_offset = value;
          invalidateProperties();
        }
      }
    }

    /// <summary>
    /// Changing a measured size marks the text dirty again. Recalculation repeats until the
    /// measured size stops changing.
    /// </summary>
    private float text_width
    {
      get { return m_text_width; }
      set
      {
        if (m_text_width != value)
        {
          m_text_width = value;
          m_dirty_text = true;
          invalidateSize();
          invalidateDisplayList();
        }
      }
    }

    private float text_height
    {
      get { return m_text_height; }
      set
      {
        if (m_text_height != value)
        {
          m_text_height = value;
          m_dirty_text = true;
          invalidateSize();
          invalidateDisplayList();
        }
      }
    }

    /// <summary>
    /// Change alignment of text inside text field horizontally.
    /// </summary>
    /// <remarks>
    /// Expected values: eCenter, eLeft or any other for right alignment
    /// </remarks>
    public EPositioning text_horizontal_alignment
    {
      get { return m_text_horizontal_alignment; }
      set
      {
        if (m_text_horizontal_alignment != value)
        {
          m_text_horizontal_alignment = value;
          m_dirty_text = true;
          this.invalidateProperties();
        }
      }
    }

    public override void commitProperties()
    {
      // A font change forces the text to be measured again.
      if (m_dirty_font)
      {
        m_dirty_text = true;
        invalidateSize();
      }
      base.commitProperties();
    }

    public override void measure()
    {
      base.measure();
      if (m_dirty_text)
      {
        // Computed here only when both dimensions wrap. Otherwise it waits for updateDisplayList,
        // when the width is known.
        if (width_mode == ESizeMode.eWrap && height_mode == ESizeMode.eWrap)
        {
          calculateTextSize();
        }
      }

      // measure width
      if (width_mode == ESizeMode.eWrap)
      {
        // For example, text 80 wide with padding 5+5 asks for 90 before the constraint is applied.
        m_measured_width = constraintWidth(this.text_width + padding_left + padding_right);
      }

      // measure height
      if (height_mode == ESizeMode.eWrap)
      {
        m_measured_height = constraintHeight(this.text_height + padding_top + padding_bottom);
      }
    }

    public override void updateDisplayList(float unscaled_width, float unscaled_height)
    {
      base.updateDisplayList(unscaled_width, unscaled_height);

      if (m_dirty_text)
      {
        m_dirty_text = false;
        calculateTextSize();
      }
    }

    /// <summary>
    /// Loaded once and shared by every text field.
    /// </summary>
    private static GUISkin m_textfield_default_skin = null;
    private GUIStyle m_gui_style = null;
    private void buildGUIStyleForTextField()
    {
      // The style is rebuilt only on first use or when the font, size or style changes. Alignment
      // and wordWrap are set again on each calculation.
      if (m_gui_style == null || m_gui_style.font != m_font || m_gui_style.fontSize != font_size || m_gui_style.fontStyle != font_style)
      {

        if (m_textfield_default_skin == null)
        {
          m_textfield_default_skin = Utils.ResourcesLoad<GUISkin>("GUI_Elements/gui_skins/unity_gui_skin");
        }

        if (m_textfield_default_skin != null)
        {
          m_gui_style = new GUIStyle(m_textfield_default_skin.textField);
        }
        else
        {
          m_gui_style = new GUIStyle(GUI.skin.textField);
        }

        m_gui_style.font = m_font;
        m_gui_style.fontSize = font_size;
        m_gui_style.fontStyle = font_style;
      }
    }

    private void calculateTextSize()
    {
      // Empty text measures 0 x 0, so a wrapping field shrinks to its padding.
      if (string.IsNullOrEmpty(m_text))
      {
        text_width = 0;
        text_height = 0;
      }
      else
      {
        // result size
        Vector2 size = new Vector2(m_text_width, m_text_height);

        if (null != m_font)
        {
          buildGUIStyleForTextField();

          // text alignment
          if (text_horizontal_alignment == EPositioning.eCenter)
          {
            m_gui_style.alignment = TextAnchor.MiddleCenter;
          }
          else if (text_horizontal_alignment == EPositioning.eLeft)
          {
            m_gui_style.alignment = TextAnchor.MiddleLeft;
          }
          else
          {
            m_gui_style.alignment = TextAnchor.MiddleRight;
          }

          // A wrapping width keeps one line; a fixed width wraps words.
          if (width_mode == ESizeMode.eWrap)
          {
            m_gui_style.wordWrap = false;
          }
          else
          {
            m_gui_style.wordWrap = true;
          }

          if (height_mode == ESizeMode.eWrap)
          {
            if (width_mode == ESizeMode.eWrap)
            {
              size = m_gui_style.CalcSize(new GUIContent(m_text));
            }
            else
            {
              // Height is measured against the inner width. For example, width 200 with padding
              // 10+10 gives 180.
              float maxWidth = width - (padding_left + padding_right);
              size.y = m_gui_style.CalcHeight(new GUIContent(m_text), maxWidth);
            }
          }
          else 
          {
              size = m_gui_style.CalcSize(new GUIContent(m_text));
          }
        }
        else
        {
          // With no font, measures with the shared GUI.skin label style and sets alignment on that
          // shared style itself.
          GUI.skin.label.alignment = TextAnchor.MiddleCenter;
          size = GUI.skin.label.CalcSize(new GUIContent(m_text));
        }

        text_width = size.x;
        text_height = size.y;
      }
    }

    protected virtual void TextChanged()
    {

    }

    public override void onPaint(Vector2 offset)
    {
      base.onPaint(offset);

      // Sets the cursor colour on the global skin settings.
      GUI.skin.settings.cursorColor = content_color;

      Rect r = new Rect(offset.x,
                          offset.y,
                          rectangle.width,
                          rectangle.height);

      string newText;

      if (m_name != string.Empty)
      {
        // Naming the control lets GUI focus calls find it by m_name.
        GUI.SetNextControlName(m_name);
      }

      // m_gui_style exists only after a text measurement with a font. Until then, the default skin
      // style is used.
      if (m_gui_style != null)
      {
        if (multiline == true)
        {
          newText = GUI.TextArea(r, m_text, m_gui_style);
        }
        else
        {
          newText = GUI.TextField(r, m_text, m_gui_style);
        }
      }
      else
      {
        if (multiline == true)
        {
          newText = GUI.TextArea(r, m_text);
        }
        else
        {
          newText = GUI.TextField(r, m_text);
        }
      }

      // For example, with a limit of 10, typing a 14th character keeps only the first 10.
      if (character_limit > 0 && newText.Length > character_limit)
      {
        newText = newText.Substring(0, character_limit);
      }

      // In read-only mode the edit is discarded. m_text stays as it was, and the next paint draws
      // the original text.
      if (read_only == false)
      {
        if (newText != null && newText != text)
        {
          // The setter runs the invalidations and TextChanged, and then the event carries the new
          // text.
          text = newText;
          dispatchEvent(new UGUI_EventValueString(this, m_text));
        }
      }

    }

  }
}
