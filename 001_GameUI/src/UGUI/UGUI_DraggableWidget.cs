/*
 * A vertical box that builds a movable, optionally resizable panel: a title bar with a centered
 * label and a close button, a padded client area, and a bottom row with a buttons bar and a resize
 * button. Property setters only store values, raise dirty flags and call invalidateProperties;
 * commitProperties later pushes them to the children built in createChildren. The title bar and
 * the resize button react to the drag manager's start, continue and end events. Each drag records
 * its starting position or size and applies the mouse delta since drag start, clamped to the
 * parent's active rectangle.
 */
using MemoryProfiler;
using UnityEngine;

namespace UGUI
{
  public class UGUI_DraggableWidget : UGUI_VBox
  {
  	public UGUI_RelativeLayout m_layout_bar = null;
		public UGUI_Label m_label_title = null;
    public UGUI_Icon m_icon_title = null;
		public UGUI_Button m_button_close = null;
		private UGUI_VBox m_vbox_client_area = null;
  	private UGUI_HBox m_hbox_bottom = null;
		private UGUI_HBox m_hbox_buttons = null;
		private UGUI_Button m_button_resize = null;

  	/// <summary>
  	/// Keeps the panel inside the parent's active rectangle while moving and limits its size while
  	/// resizing.
  	/// </summary>
  	public bool clamp_to_parent = true;
    public bool drag_in_x = true;
    public bool drag_in_y = true;
    /// <summary>
    /// With a UGUI_RelativeLayout parent, a move is stored as a left/top rule instead of writing x
    /// and y.
    /// </summary>
    public bool snap_to_edges = true;
    public bool resize_in_x = true;
    public bool resize_in_y = true;
    public delegate void OnClickButton();
    public OnClickButton m_callback_on_click_close = null;

    private string m_title = string.Empty;
    private bool m_dirtyTitle = false;

    /// <summary>
    /// Covers both the close button's visibility and its text.
    /// </summary>
    private bool m_dirty_show_button_close = false;
    private bool m_show_button_close = false;
    private string m_button_close_text = "X";

    private bool m_dirty_title_color = false;
    private Color m_title_color = new Color(1.0f, 1.0f, 1.0f, 1.0f);
    
    private bool m_dirty_show_button_resize = false;
    private bool m_show_button_resize = false;

    /// <summary>
    /// Position at drag start; every move adds the total mouse delta to it rather than accumulating
    /// per-event deltas.
    /// </summary>
    private Vector2 m_drag_start_window_position;
    private Vector2 m_drag_resize_start_window_position;
    private Vector2 m_drag_resize_start_window_size;

    public string title
    {
      get { return m_title; }
      set { if (m_title != value) { m_title = value; m_dirtyTitle = true; invalidateProperties(); } }
    }

    public bool show_button_close
    {
      get { return m_show_button_close; }
      set { if (m_show_button_close != value) { m_show_button_close = value; m_dirty_show_button_close = true; invalidateProperties(); } }
    }

    public string button_close_text
    {
      get { return m_button_close_text; }
      // Shares the close button's dirty flag, so a text change also reapplies visibility.
      set { if (value != m_button_close_text) { m_button_close_text = value; m_dirty_show_button_close = true; invalidateProperties(); } }
    }

    public Color title_color
    {
      get { return m_title_color; }
      set { if (value != m_title_color) { m_title_color = value; m_dirty_title_color = true; invalidateProperties(); } }
    }

    public bool show_button_resize
    {
      get { return m_show_button_resize; }
      set { if (m_show_button_resize != value) { m_show_button_resize = value; m_dirty_show_button_resize = true; invalidateProperties(); } }
    }

    public UGUI_VBox getClientArea()
    {
      // Null until createChildren has run.
      return m_vbox_client_area;
    }

    public UGUI_HBox getButtonsBar()
    {
      return m_hbox_buttons;
    }

    public override void createChildren()
    {
      base.createChildren();
      // mouse_opaque stops the click search at the bar, and accept_drag makes presses on it start
      // a window drag.
      m_layout_bar = new UGUI_RelativeLayout()
      {
        percent_width = 100.0f,
        height = 20.0f,
        show_box = true,
        mouse_opaque = true,
        accept_drag = true
      };
      addChild(m_layout_bar);
      // Initial values are read from the properties, so values set before createChildren still
      // apply.
      m_label_title = new UGUI_Label()
      {
        width_mode = ESizeMode.eWrap,
        height_mode = ESizeMode.eWrap,
        text = title,
        color = title_color
      };
      m_layout_bar.addChild(m_label_title);
      m_layout_bar.addRule(m_label_title, new UGUI_RelativeLayout.RuleDescription() { h_rule = EPositioning.eCenter, v_rule = EPositioning.eCenter });
      m_layout_bar.addEventListener(UGUI_Event.EType.eDragStart, new UGUI_OnEvent(onDragStart));
      m_layout_bar.addEventListener(UGUI_Event.EType.eDragContinue, new UGUI_OnEvent(onDragContinue));
      m_layout_bar.addEventListener(UGUI_Event.EType.eDragEnd, new UGUI_OnEvent(onDragEnd));
      m_button_close = new UGUI_Button()
      {
        width = 20.0f,
        height = 20.0f,
        text = button_close_text,
        visible = show_button_close
      };
      m_layout_bar.addChild(m_button_close);
      m_layout_bar.addRule(m_button_close, new UGUI_RelativeLayout.RuleDescription() { h_rule = EPositioning.eRight, h_param = -5.0f, v_rule = EPositioning.eCenter, v_param = 0.0f });
      m_button_close.addEventListener(UGUI_Event.EType.eClick, new UGUI_OnEvent(onClickClose));
      // The client area takes the full width and height percentages with 2-pixel padding; callers
      // add content through getClientArea.
      m_vbox_client_area = new UGUI_VBox()
      {
        percent_width = 100.0f,
        percent_height = 100.0f,
        padding_left = 2.0f,
        padding_right = 2.0f,
        padding_top = 2.0f,
        padding_bottom = 2.0f,
        m_name = "UGUI_DraggableWidget.m_vbox_client_area"
      };
      addChild(m_vbox_client_area);
      m_hbox_bottom = new UGUI_HBox()
      {
        percent_width = 100.0f,
        height_mode = ESizeMode.eWrap,
        accept_drag = true,
        m_name = "UGUI_DraggableWidget.m_hbox_bottom"
      };
      addChild(m_hbox_bottom);
      m_hbox_bottom.addChild(new UGUI_Spacer() { height = 1.0f });
      m_hbox_buttons = new UGUI_HBox()
      {
        height_mode = ESizeMode.eWrap,
        width_mode = ESizeMode.eWrap,
        m_name = "UGUI_DraggableWidget.m_hbox_buttons"
      };
      m_hbox_bottom.addChild(m_hbox_buttons);
      m_hbox_bottom.addChild(new UGUI_Spacer() { height = 1.0f });
      // accept_drag lets a press on this button start a drag that resizes instead of moving the
      // panel.
      m_button_resize = new UGUI_Button()
      {
        width = 20.0f,
        height = 20.0f,
        text = "R",
        accept_drag = true,
        visible = show_button_resize,
        m_name = "UGUI_DraggableWidget.m_button_resize"
      };
      m_hbox_bottom.addChild(m_button_resize);
      m_button_resize.addEventListener(UGUI_Event.EType.eDragStart, new UGUI_OnEvent(onResizeDragStart));
      m_button_resize.addEventListener(UGUI_Event.EType.eDragContinue, new UGUI_OnEvent(onResizeDragContinue));
      m_button_resize.addEventListener(UGUI_Event.EType.eDragEnd, new UGUI_OnEvent(onResizeDragEnd));
    }

    /// <summary>
    /// Only dirty groups are pushed, and each flag is cleared before its value is applied. The
    /// title text is applied before the base pass and the other groups after it.
    /// </summary>
    public override void commitProperties()
    {
      CpuProfiler.BeginSample("UGUI_DraggableWidget.commitProperties()");
      if (m_dirtyTitle)
      {
        m_dirtyTitle = false;
        m_label_title.text = title;
      }
      base.commitProperties();
      if (m_dirty_title_color)
      {
        m_dirty_title_color = false;
        m_label_title.color = title_color;
      }
      if (m_dirty_show_button_close)
      {
        m_dirty_show_button_close = false;
        m_button_close.visible = m_show_button_close;
        m_button_close.text = m_button_close_text;
      }
      if (m_dirty_show_button_resize)
      {
        m_dirty_show_button_resize = false;
        m_button_resize.visible = m_show_button_resize;
      }
      CpuProfiler.EndSample();
    }

    private void onDragStart(UGUI_Event ugui_event)
    {
      m_drag_start_window_position = new Vector2(x, y);
      // SortedList.Add throws on a duplicate key. This relies on start clearing data just before
      // eDragStart is dispatched.
      m_layout_manager.m_drag_and_drop_manager.data.Add("window_drag", m_drag_start_window_position);
    }

    private void onDragContinue(UGUI_Event ugui_event)
    {
      calculateNewDragPosition();
    }

    private void onDragEnd(UGUI_Event ugui_event)
    {
      calculateNewDragPosition();
    }

    private void onResizeDragStart(UGUI_Event ugui_event)
    {
      // Only the start size feeds calculateNewDragSize; the stored position is published to the
      // drag data.
      m_drag_resize_start_window_position = new Vector2(x, y);
      m_drag_resize_start_window_size = new Vector2(width, height);
      m_layout_manager.m_drag_and_drop_manager.data.Add("window_resize_position", m_drag_resize_start_window_position);
      m_layout_manager.m_drag_and_drop_manager.data.Add("window_resize_size", m_drag_resize_start_window_size);
    }

    private void onResizeDragContinue(UGUI_Event ugui_event)
    {
      calculateNewDragSize();
    }

    private void onResizeDragEnd(UGUI_Event ugui_event)
    {
      calculateNewDragSize();
    }

    private void onClickClose(UGUI_Event ugui_event)
    {
      // Stopping propagation keeps the close click from reaching ancestor handlers.
      ugui_event.stop_propagation = true;
      if (m_callback_on_click_close != null)
      {
        m_callback_on_click_close();
      }
    }

    private void calculateNewDragPosition()
    {
      // Example: start position (50,40), press at (200,100), mouse now at (260,90) gives (110,30).
      // With parent width 300 and panel width 250, x is clamped to 50.
      Vector2 drag_delta = m_layout_manager.m_drag_and_drop_manager.m_mouse_position - m_layout_manager.m_drag_and_drop_manager.m_drag_start_position;
      float new_x = m_drag_start_window_position.x + drag_delta.x;
      float new_y = m_drag_start_window_position.y + drag_delta.y;
      if (clamp_to_parent && m_parent != null)
      {
        // The far edge is clamped before the near one, so a panel larger than its parent ends up
        // at 0 on that axis.
        if (new_x + width > m_parent.m_active_rectangle.width)
        {
          new_x = m_parent.m_active_rectangle.width - width;
        }
        if (0.0f > new_x)
        {
          new_x = 0.0f;
        }
        if (new_y + height > m_parent.m_active_rectangle.height)
        {
          new_y = m_parent.m_active_rectangle.height - height;
        }
        if (0.0f > new_y)
        {
          new_y = 0.0f;
        }
      }
      // Axes with dragging disabled keep their existing rule values, and the edited rule is handed
      // back through addRule.
      if (m_parent != null && snap_to_edges &&
          m_parent is UGUI_RelativeLayout)
      {
        UGUI_RelativeLayout parent = m_parent as UGUI_RelativeLayout;
        UGUI_RelativeLayout.RuleDescription rule_desc = parent.getRule(this);
        if (drag_in_x)
        {
          rule_desc.h_rule = EPositioning.eLeft;
          rule_desc.h_param = new_x;
        }
        if (drag_in_y)
        {
          rule_desc.v_rule = EPositioning.eTop;
          rule_desc.v_param = new_y;
        }
        parent.addRule(this, rule_desc);
      }
      else
      {
        if (drag_in_x)
        {
          x = new_x;
        }
        if (drag_in_y)
        {
          y = new_y;
        }
      }
    }

    private void calculateNewDragSize()
    {
      // The delta is measured from the press on the resize button, so it grows the start size.
      // Example: 200x150 with delta (30,-20) becomes 230x130.
      Vector2 drag_delta = m_layout_manager.m_drag_and_drop_manager.m_mouse_position - m_layout_manager.m_drag_and_drop_manager.m_drag_start_position;
      float new_width = m_drag_resize_start_window_size.x + drag_delta.x;
      float new_height = m_drag_resize_start_window_size.y + drag_delta.y;
      // Only the far edge is clamped, against the panel's current x and y. Lower limits come from
      // constraintWidth and constraintHeight.
      if (clamp_to_parent && m_parent != null)
      {
        if (x + new_width > m_parent.m_active_rectangle.width)
        {
          new_width = m_parent.m_active_rectangle.width - x;
        }
        if (y + new_height > m_parent.m_active_rectangle.height)
        {
          new_height = m_parent.m_active_rectangle.height - y;
        }
      }
      if (resize_in_x)
      {
        width = constraintWidth(new_width);
      }
      if (resize_in_y)
      {
        height = constraintHeight(new_height);
      }
    }
  }
}
