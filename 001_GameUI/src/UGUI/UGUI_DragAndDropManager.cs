/*
 * Turns raw mouse events into UI events. On mouse down it remembers the clickable and draggable
 * components under the hovered window. During mouse drag it starts a drag once a time and a
 * distance threshold are both passed, then reports drag progress. On mouse up it ends a drag with
 * drop and drag-end events, or otherwise emits a click or double click. update expects the hover
 * manager to have already found the hovered window and reads Event.current.button, so it runs
 * inside an IMGUI event. Drag cursor changes are deferred to the end of update.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

namespace UGUI
{
  public class UGUI_DragAndDropManager
  {
  	private UGUI_Manager m_ugui_manager = null;
    public Vector2 m_drag_start_position = new Vector2(0,0);
    public Vector2 m_mouse_position = new Vector2(0,0);
    /// <summary>
    /// Per-axis distance in the units of mouse_position; an axis must move strictly more than this.
    /// </summary>
    public float m_drag_start_min_distance = 2.0f;
    /// <summary>
    /// Compared against the difference of time_of_current_event values, so it uses the same units
    /// the caller passes.
    /// </summary>
    public float m_drag_start_min_time = 0.2f;
    public bool active_drag = false;
    public UGUI_Component dragged = null;
    public UGUI_Component drop_target = null;
    /// <summary>
    /// Scratch values for the current drag's participants. start clears it just before eDragStart
    /// handlers add their entries.
    /// </summary>
    public SortedList<string, object> data = new SortedList<string, object>();
    public float m_drag_start_time = 0.0f;
    public UGUI_Component m_window_under_mouse_down = null;

    private float m_last_click_time = 0.0f;
    private float m_dbl_click_delay = 0.3f;
    /// <summary>
    /// -1 means no first click is waiting for a possible double click.
    /// </summary>
    private int m_last_click_window_id = -1;

    /// <summary>
    /// Holds the result of the findWindowAt callback during a single search.
    /// </summary>
    private UGUI_Component m_found_any_window = null;

    private UGUI_Component m_drag_cursor = null;
    private UGUI_Component m_new_drag_cursor = null;
    /// <summary>
    /// A separate flag lets a pending change to null, which removes the cursor, be told apart from
    /// no pending change.
    /// </summary>
    private bool m_should_set_drag_cursor = false;
  	
    public UGUI_DragAndDropManager(UGUI_Manager ugui_manager)
    {
      m_ugui_manager = ugui_manager;
    }

    /// <summary>
    /// Removing the dragged component aborts the drag without an eDragEnd event.
    /// </summary>
    public void removeWindow(UGUI_Component window)
    {
      if (dragged == window)
      {
        dragged = null;
        active_drag = false;
        data.Clear();
      }
      if (drop_target == window)
      {
        drop_target = null;
      }
      if (m_window_under_mouse_down == window)
      {
        m_window_under_mouse_down = null;
      }
      if (m_drag_cursor == window)
      {
      	m_drag_cursor = null;
      }
    }

    public void start(UGUI_Component dragged_component)
    {
      active_drag = true;
      dragged = dragged_component;
      data.Clear();
    }

    /// <summary>
    /// The cursor is only queued for removal here; updateDragCursor applies it at the end of
    /// update. data is left intact.
    /// </summary>
    public void stop()
    {
      active_drag = false;
      dragged = null;
      setDragCursor(null);
    }

    public void update(EventType event_type, Vector2 mouse_position, float time_of_current_event)
    {
      MemoryProfiler.CpuProfiler.BeginSample("UGUI_DragAndDropManager.update()");

      m_mouse_position = mouse_position;
      switch (event_type)
      {
        case UnityEngine.EventType.mouseDown:
          {
            m_drag_start_position = mouse_position;
            m_drag_start_time = time_of_current_event;
            // The raw event is queued for general listeners, while the press event goes directly
            // to the clickable component, and only if it is enabled in its hierarchy.
            m_ugui_manager.m_events_manager.addEvent(new UGUI_EventMouse(UGUI_Event.EType.eRawMouseDown, null, mouse_position));
            m_window_under_mouse_down = findClickablePredecesor(m_ugui_manager.m_hoover_manager.m_hoovered_window);
            if (m_window_under_mouse_down != null && m_window_under_mouse_down.isEnabledInHierarchy())
            {
              m_window_under_mouse_down.dispatchEvent(new UGUI_EventMouseButton(UGUI_Event.EType.eMouseDown, m_window_under_mouse_down, m_mouse_position, Event.current.button));
            }
            if (m_ugui_manager.m_hoover_manager.m_hoovered_window != null)
            {
              UGUI_Component draggable_component = findDragablePredecesor(m_ugui_manager.m_hoover_manager.m_hoovered_window);
              if (draggable_component != null)
              {
                // This only names a candidate; the drag becomes active in the mouseDrag branch.
                dragged = draggable_component;
              }
            }
          }
          break;
        case UnityEngine.EventType.mouseDrag:
          {
            if (dragged != null)
            {
              if (!active_drag)
              {
                float distance_x = System.Math.Abs(mouse_position.x - m_drag_start_position.x);
                float distance_y = System.Math.Abs(mouse_position.y - m_drag_start_position.y);
                float dt = time_of_current_event - m_drag_start_time;
                // Example: press at (100,100) at t=1.0, drag to (103,100) at t=1.25 gives dt 0.25
                // > 0.2 and dx 3 > 2, so the drag starts. eDragStart carries the press position,
                // not the current one.
                if (dt > m_drag_start_min_time)
                {	
                  if (distance_x > m_drag_start_min_distance ||
                      distance_y > m_drag_start_min_distance)
                  {
                    start(dragged);
                    dragged.dispatchEvent(new UGUI_EventMouse(UGUI_Event.EType.eDragStart, dragged, m_drag_start_position));
                  }
                }
              }
              // The same event that activates the drag also produces the first eDragContinue.
              if (active_drag)
              {
                dragged.dispatchEvent(new UGUI_EventMouse(UGUI_Event.EType.eDragContinue, dragged, mouse_position));
              }
            }
          }
          break;
        case UnityEngine.EventType.mouseUp:
          {
            m_ugui_manager.m_events_manager.addEvent(new UGUI_EventMouse(UGUI_Event.EType.eRawMouseUp, null, mouse_position));
            if (m_window_under_mouse_down != null)
            {
              // The release goes to the component pressed, even if the pointer has since left it.
              m_window_under_mouse_down.dispatchEvent(new UGUI_EventMouseButton(UGUI_Event.EType.eMouseUp, m_window_under_mouse_down, m_mouse_position, Event.current.button));
            }
            if (active_drag)
            {
              // The drop target is looked up by position and walked up to an accept_drop ancestor.
              // eDrop is sent before the dragged component gets eDragEnd.
              UGUI_Component drop_target_window = findWindowAt(mouse_position);
              if (drop_target_window != null)
              {
                UGUI_Component drop_accept_window = findDropAcceptPredecesor(drop_target_window);
                if (drop_accept_window != null)
                {
                  drop_accept_window.dispatchEvent(new UGUI_EventMouse(UGUI_Event.EType.eDrop, drop_accept_window, m_mouse_position));
                }
              }

              dragged.dispatchEvent(new UGUI_EventMouse(UGUI_Event.EType.eDragEnd, dragged, m_mouse_position));
              stop();
            }
            else
            {
              if (m_window_under_mouse_down != null)
              {
                UGUI_Component click_predecesor = findClickablePredecesor(m_ugui_manager.m_hoover_manager.m_hoovered_window);
                // A click fires only when the clickable ancestor under the pointer at release is
                // the one pressed.
                if (click_predecesor == m_window_under_mouse_down)
                {
                  if (m_window_under_mouse_down.isEnabledInHierarchy())
                  {
                    // m_last_click_time is refreshed on every such release. Example: clicks at 1.0
                    // and 1.25 on the same window_id with generate_double_click give 0.25 ≤ 0.3,
                    // so a double click fires. The id is then reset to -1, so a third click at 1.5
                    // counts as a single click.
                    float dclick_check_dt = time_of_current_event - m_last_click_time;
                    m_last_click_time = time_of_current_event;
                    if (m_window_under_mouse_down.generate_double_click && 
                        m_last_click_window_id == m_window_under_mouse_down.window_id &&
                        dclick_check_dt <= m_dbl_click_delay)
                    {
                      m_window_under_mouse_down.dispatchEvent(new UGUI_EventMouseButton(UGUI_Event.EType.eDoubleClick, m_window_under_mouse_down, m_mouse_position, Event.current.button));
                      m_last_click_window_id = -1;
                    }
                    else
                    {
                      m_last_click_window_id = m_window_under_mouse_down.window_id;
                      m_window_under_mouse_down.dispatchEvent(new UGUI_EventMouseButton(UGUI_Event.EType.eClick, m_window_under_mouse_down, m_mouse_position, Event.current.button));
                    }
                  }
                }
                m_window_under_mouse_down = null;
              }
            }
            // Cleared on every release, so a press that never became a drag leaves no candidate
            // behind.
            dragged = null;
          }
          break;
        default:
          break;
      }

      updateDragCursor();

      MemoryProfiler.CpuProfiler.EndSample();
    }

    /// <summary>
    /// No null check, so callers must pass a non-null component. The search walks up to the root.
    /// </summary>
    private UGUI_Component findDragablePredecesor(UGUI_Component component)
    {
      if (component.accept_drag)
      {
        return component;
      }
      else if (component.m_parent != null)
      {
        return findDragablePredecesor(component.m_parent);
      }
      return null;
    }

    /// <summary>
    /// An invisible component ends the search with null. A mouse_opaque component that does not
    /// generate clicks blocks its ancestors.
    /// </summary>
    private UGUI_Component findClickablePredecesor(UGUI_Component component)
    {
      if (component == null)
      {
        return null;
      }
      if (!component.visible)
      {
        return null;
      }
      if (component.generate_click)
      {
        return component;
      }
      else if (component.mouse_opaque)
      {
        return null;
      }
      else if (component.m_parent != null)
      {
        return findClickablePredecesor(component.m_parent);
      }
      return null;
    }

    /// <summary>
    /// Unlike the click search, visibility and mouse_opaque are ignored here.
    /// </summary>
    private UGUI_Component findDropAcceptPredecesor(UGUI_Component component)
    {
      if (component.accept_drop)
      {
        return component;
      }
      else if (component.m_parent != null)
      {
        return findDropAcceptPredecesor(component.m_parent);
      }
      return null;
    }

    /// <summary>
    /// Records each window it is given; the value left once the search returns is the result.
    /// </summary>
    private bool findWindowCallback(UGUI_Component window)
    {
      m_found_any_window = window;
      return false;
    }

    private UGUI_Component findWindowAt(Vector2 mouse_pos)
    {
      m_found_any_window = null;
      m_ugui_manager.findWindowAtPositionTopFirst(mouse_pos, findWindowCallback);
      UGUI_Component ret = m_found_any_window;
      m_found_any_window = null;
      return ret;
    }

    public void setDragCursor(UGUI_Component component)
    {
      m_should_set_drag_cursor = true;
      m_new_drag_cursor = component;
    }

    /// <summary>
    /// The old cursor is removed from the manager before the new one is attached under
    /// cursor_parent. Passing the current cursor again removes it and adds it back.
    /// </summary>
    private void realSetDragCursor(UGUI_Component component)
    {
      if (m_drag_cursor != null)
      {
      	m_ugui_manager.removeWindow(m_drag_cursor);
				m_drag_cursor = null;
      }
      m_drag_cursor = component;
      if (m_drag_cursor != null)
      {
      	m_ugui_manager.cursor_parent.addChild(m_drag_cursor);
      }
    }
    
    private void updateDragCursor()
    {
      if (m_should_set_drag_cursor)
      {
      	m_should_set_drag_cursor = false;
        realSetDragCursor(m_new_drag_cursor);
        m_new_drag_cursor = null;
      }
      if (m_drag_cursor != null)
      {
      	// Keeps the cursor centered on the last mouse position seen by update.
      	m_drag_cursor.x = m_mouse_position.x - m_drag_cursor.width * 0.5f;
      	m_drag_cursor.y = m_mouse_position.y - m_drag_cursor.height * 0.5f;
      }
    }
  }
}
