/*
 * Turns mouse or touch input into selection and dragging of GUI entities in the editor. Each
 * update it finds the named window under the pointer and maps it back to an entity through a
 * window name of the form Entity_<id>. It then moves the GUIHighlighted marker to that entity. A
 * press and release within 0.1 seconds adds an EntityInspectorComponent, while holding longer
 * drags the entity by shifting its GUIPositionComponent and GUIRelativeLayoutRuleComponent by the
 * pointer movement. During a drag the highlight stays on the dragged entity even if the pointer
 * leaves it.
 */
using System;
using EntitySystem;

using UnityEngine;
using UGUI;
using EntityEditor;

namespace GUIEditor
{
	public class GUIMouseSystem : EntitySystem.SystemBase
	{
		private UGUI_WindowPicker m_picker;
		
		/// <summary>
		/// Entity that currently carries the GUIHighlighted marker added by this system, or null.
		/// </summary>
		public Entity m_current_highlighted = null;
		
		private Vector2 m_last_mouse_position = new Vector2(0,0);
		
		/// <summary>
		/// Toggled with the L key. While it is set, update does nothing, so the current highlight
		/// stays frozen.
		/// </summary>
		private bool m_locked = false;
		
		private bool m_dragging = false;
		
		private bool m_enabled = true;
		
		public GUIMouseSystem() : base()
		{
			m_picker = new UGUI_WindowPicker(UGUI_WindowPicker.EFilter.eNamedOnly);
		}
		
		/// <summary>
		/// Disabling clears the highlight, so no entity keeps its marker while the system is idle.
		/// </summary>
		public bool enabled
		{
			get { return m_enabled; }
			set
			{
				if(m_enabled != value)
				{
					m_enabled = value;
					if(!m_enabled)
					{
						removeSelection();
					}
				}
			}
		}
		
		Entity findWindowUnderMouse()
		{
			Vector2 pos = UGUI_Manager.layout_manager.getMousePosition();
			UGUI_Component window = m_picker.getWindowAtPosition(pos);
			if(window == null)
			{
				return null;
			}
			
			// For example, "Entity_42" splits into "Entity" and "42" and resolves to entity 42.
			// "Entity_a_b" splits into three parts and is ignored.
			if(window.m_name.Length < "Entity_".Length || window.m_name.Substring(0, "Entity_".Length) != "Entity_")
			{
				return null;
			}
			
			string[] components = window.m_name.Split(new char[]{'_'});
			if(components.Length != 2)
			{
				return null;
			}
			int id;
			if(!int.TryParse(components[1], out id))
			{
				return null;
			}
			Entity e = m_world.getEntityById(id);
			if(e.isDisposed())
			{
				return null;
			}
			return e;
			
		}
		
		void removeSelection()
		{
			m_dragging = false;
			if(m_current_highlighted != null)
			{
				m_current_highlighted.safeRemoveComponent<GUIHighlighted>();
				m_current_highlighted = null;
			}
		}
		
		public override void update(int current_tick) 
		{
			if(Input.GetKeyDown(KeyCode.L))
			{
				m_locked = !m_locked;
			}
			if(m_locked)
				return;
				
			if(!m_enabled)
				return;
			
			if(m_current_highlighted == null)
			{
				m_dragging = false;
			}
			// A highlighted entity that was disposed can no longer be dragged, so picking under
			// the pointer starts again below.
			if(m_current_highlighted != null && m_current_highlighted.isDisposed())
			{
				m_dragging = false;
			}
			
			if(!m_dragging)
			{
				Entity e = findWindowUnderMouse();
				
				if(e == null)
				{
					removeSelection();
				}
				else
				{
					int old_id = -1;
					if(m_current_highlighted != null)
						old_id = m_current_highlighted.getId();
					
					if(old_id != e.getId())
					{
						removeSelection();
						
						m_current_highlighted = e;
						if(m_current_highlighted.getComponent<GUIHighlighted>() == null)
						{
							m_current_highlighted.addComponent<GUIHighlighted>(new GUIHighlighted());
						}
					}
				}
			}
			if(m_current_highlighted != null)
			{
				GUIHighlighted highlighted = m_current_highlighted.getComponent<GUIHighlighted>();
				if(mouseOrTouchDown())
				{
					highlighted.mouse_clicked = true;
					highlighted.mouse_click_time = Time.realtimeSinceStartup;
				}
				if(mouseOrTouchUp())
				{
					// A release within 0.1 seconds of the press counts as a click and opens the
					// inspector, adding its component only if it is not already there.
					if(highlighted.mouse_clicked && Time.realtimeSinceStartup - highlighted.mouse_click_time < 0.1f)
					{
						if(m_current_highlighted.getComponent<EntityInspectorComponent>() == null)
						{
							m_current_highlighted.addComponent<EntityInspectorComponent>(new EntityInspectorComponent());
						}
					}
					highlighted.mouse_clicked = false;
				}
				if(!mouseOrTouchPressed())
				{
					highlighted.mouse_clicked = false;
				}
				// Holding past 0.1 seconds drags. The pointer movement since the previous update
				// is added each frame; for example, moving from (100,50) to (104,47) adds 4 to x
				// and -3 to y.
				if(highlighted.mouse_clicked && (Time.realtimeSinceStartup - highlighted.mouse_click_time) > 0.1f)
				{
					Vector2 pos = UGUI_Manager.layout_manager.getMousePosition();
					Vector2 displacement = pos - m_last_mouse_position;
					GUIPositionComponent position = m_current_highlighted.getComponent<GUIPositionComponent>();
					if(position != null && displacement != new Vector2(0, 0))
					{
						position.x += (int)displacement.x;
						position.y += (int)displacement.y;
						position.valueUpdated();
					}
					GUIRelativeLayoutRuleComponent rule = m_current_highlighted.getComponent<GUIRelativeLayoutRuleComponent>();
                    if (rule != null && displacement != new Vector2(0, 0))
                    {
                        rule.h_param += displacement.x;
                        rule.v_param += displacement.y;
                        rule.valueUpdated();
                    }
					m_dragging = true;
				}
				else
				{
					m_dragging = false;
				}
				highlighted.valueUpdated();
			}
			// Recorded on every update that gets this far, so the next drag step measures only the
			// movement since this frame.
			m_last_mouse_position = UGUI_Manager.layout_manager.getMousePosition();
		}
		
		bool mouseOrTouchDown()
		{
			if(Input.GetMouseButtonDown(0))
				return true;
			
			foreach(Touch t in Input.touches)
			{
				if(t.phase == TouchPhase.Began)
					return true;
			}
			return false;
		}

		bool mouseOrTouchUp()
		{
			if(Input.GetMouseButtonUp(0))
				return true;
			
			foreach(Touch t in Input.touches)
			{
				if(t.phase == TouchPhase.Ended || t.phase == TouchPhase.Canceled)
					return true;
			}
			return false;
		}

		bool mouseOrTouchPressed()
		{
			if(Input.GetMouseButton(0))
				return true;
			
			foreach(Touch t in Input.touches)
			{
				if(t.phase == TouchPhase.Moved || t.phase == TouchPhase.Stationary)
					return true;
			}
			return false;
		}
	}
}
