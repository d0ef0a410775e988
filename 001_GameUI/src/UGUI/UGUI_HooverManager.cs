/*
 * Tracks the mouse once per frame for the UI manager. It sends enter and leave events to
 * registered mouse-over components, finds the topmost mouse-opaque window for the hover callback,
 * and runs a tooltip state machine for each registered owner. That machine goes off, waits out a
 * delay, creates the tooltip in the manager's tooltip layer, fades it in, fades it out, then
 * queues it for removal. Tooltip registration and deregistration are queued and applied at the
 * start of the next update, and tooltip components are queued and taken out one update later.
 * update must be called with the mouse desktop position.
 */
using UnityEngine;
using System.Collections.Generic;
using MemoryProfiler;
using BasicTypes;
using EPositioning = UGUI.UGUI_Component.EPositioning;

namespace UGUI 
{
    public class UGUI_HooverManager
	{
		public delegate UGUI_ToolTip CreateDefaultTooltip(UGUI_Component.TooltipPositioning positioning);

		private UGUI_Manager														m_ugui_manager;
		public CreateDefaultTooltip													m_callbackOnCreateDefaultTooltip;
		private Vector3 															m_mouse_position;


		/// <summary>
		/// Called with an eHoover event each time the topmost opaque window under the mouse
		/// changes, including to null.
		/// </summary>
		public	UGUI_OnEvent														m_mouse_hoover_callback;
		public UGUI_Component														m_hoovered_window; 				//window hoovered by the mouse
		/// <summary>
		/// Scratch slot filled by findOpaqueWindowCallback during one search.
		/// </summary>
		private UGUI_Component														m_found_opaque_window;

		/// <summary>
		/// Value is true while the mouse is inside the component, so enter and leave each fire once
		/// per crossing.
		/// </summary>
		private SortedList<UGUI_Component, bool>									m_mouse_over_observers = new SortedList<UGUI_Component, bool>();

		/// <summary>
		/// Tooltip state for each owner. Changed only through the queue below or resetTooltips.
		/// </summary>
		private SortedList<UGUI_Component, ToolTipInfo>								m_tooltip_observers = new SortedList<UGUI_Component, ToolTipInfo>();			private class ToolTipInfo
		{
			public enum EState
			{
				eOff,
				eFadeIn,
				eOn,
				eFadeOut,
			}

			public EState state;
			/// <summary>
			/// realtimeSinceStartup, in seconds, at the last state change. Delay and fade timings
			/// are measured from it.
			/// </summary>
			public float start;
			public UGUI_ToolTip tooltip_component;
		};

		/// <summary>
		/// Seconds from hover until the tooltip is created, and the length of each fade.
		/// </summary>
		public float m_tooltip_delay = 0.2f;
		public float m_tooltip_fade_in_duration = 0.2f;
		public float m_tooltip_fade_out_duration = 0.2f;

		/// <summary>
		/// true means add the owner and false means remove it. Entries are applied in order, so a
		/// register followed by a deregister within one frame cancels out.
		/// </summary>
		private Queue<Pair<UGUI_Component, bool> >				m_queue_add_remove_tooltip_owners = new Queue<Pair<UGUI_Component, bool>>();
		/// <summary>
		/// Components shown by a tooltip that has left the on state; taken out of the manager at
		/// the next update.
		/// </summary>
		private Queue<UGUI_Component>							m_tooltips_components_to_remove = new Queue<UGUI_Component>();


		

		private List<UGUI_Component> m_enter_events_to_emit = new List<UGUI_Component>();

		public UGUI_HooverManager(UGUI_Manager ugui_manager)
		{
			m_ugui_manager = ugui_manager;
		}

		public void			registerTooltip(UGUI_Component component)																							
		{
			m_queue_add_remove_tooltip_owners.Enqueue(new Pair<UGUI_Component, bool>(component, true));	
		}

		public void			deregisterTooltip(UGUI_Component component)
		{
			m_queue_add_remove_tooltip_owners.Enqueue(new Pair<UGUI_Component, bool>(component, false));	
		}

		private void updateTooltipOwners()
		{
			while (m_queue_add_remove_tooltip_owners.Count > 0)
			{
				Pair<UGUI_Component, bool> pair = m_queue_add_remove_tooltip_owners.Dequeue();
				if (pair.second == true)
				{
					//add
					if (m_tooltip_observers.ContainsKey(pair.first) == false) 
					{
						// A duplicate add is ignored, and the owner starts off with no component.
						ToolTipInfo ttip = new ToolTipInfo() { state = ToolTipInfo.EState.eOff, start = Time.realtimeSinceStartup, tooltip_component = null };
						m_tooltip_observers.Add(pair.first, ttip);
					}
				}
				else
				{
					//remove
					if (m_tooltip_observers.ContainsKey(pair.first) == true)  {
				
						// Queues the owner's live tooltip component for removal before the owner
						// is forgotten.
						removeTooltipComponent(m_tooltip_observers[pair.first]);

						m_tooltip_observers.Remove(pair.first);
					}
				}
			}
		}

		public void			registerMouseOver(UGUI_Component component)
		{
			// SortedList.Add throws on a duplicate key, so a component may be registered only
			// once.
			m_mouse_over_observers.Add(component, false);
		}

		public void			deregisterMouseOver(UGUI_Component component)
		{
			int position_index = m_mouse_over_observers.IndexOfKey(component);
			if (position_index != -1)
			{
				m_mouse_over_observers.RemoveAt(position_index);
				SortedList<UGUI_Component, bool> m_mouse_over_observers_copy = new SortedList<UGUI_Component, bool>(m_mouse_over_observers);
				m_mouse_over_observers = m_mouse_over_observers_copy;
			}
		}

		public void resetObservers()
		{
			// Clears only the mouse-over list; tooltips are handled by resetTooltips.
			m_mouse_over_observers.Clear();
		}

		public void resetTooltips()
		{
			// Removes tooltip windows at once instead of queueing them, and drops pending
			// registrations.
			while (m_tooltip_observers.Count > 0)
			{
				UGUI_Component owner = m_tooltip_observers.Keys[0];
				immediatelyRemoveTooltipComponent(m_tooltip_observers[owner].tooltip_component);
				m_tooltip_observers.Remove(owner);
			}
			m_queue_add_remove_tooltip_owners.Clear();
		}

		public void reset()
		{
		}

		public void removeWindow(UGUI_Component component)
		{
			deregisterMouseOver(component);
			// The tooltip part is queued, so it takes effect at the next update.
			deregisterTooltip(component);

			if (m_hoovered_window == component)
			{
				changeHooverWindow(null);
			}
		}

		private void removeTooltipComponent(ToolTipInfo info)
		{
			if (info.tooltip_component != null)
			{
				// Nulling the field keeps the same component from being queued twice.
				m_tooltips_components_to_remove.Enqueue(info.tooltip_component);
				info.tooltip_component = null;
			}		
		}

		private void immediatelyRemoveTooltipComponent(UGUI_Component component)
		{
			if (component != null)
			{
				m_ugui_manager.removeWindow(component);
			}
		}

		public void update(Vector3 position)
		{			
			CpuProfiler.BeginSample("UGUI_HooverManager.update()");
			m_mouse_position = position;

			// Queued owner changes are applied first. Then components queued since the last update
			// are removed, before new ones can be created below.
			updateTooltipOwners();

			while(m_tooltips_components_to_remove.Count > 0)
			{
				UGUI_Component component = m_tooltips_components_to_remove.Dequeue();
				immediatelyRemoveTooltipComponent(component);
			}

			m_enter_events_to_emit.Clear();

			// A copy is walked, since the loop sets the flags in the list itself.
			foreach (KeyValuePair<UGUI_Component, bool> pair in new List<KeyValuePair<UGUI_Component, bool>>(m_mouse_over_observers))
			{
				UGUI_Component component = pair.Key;
				// Components hidden in their hierarchy are skipped, so their flag keeps its value
				// until they show again.
				if (component.isVisibleInHierarchy())
				{
					Vector3 local = (Vector3)component.transformDesktopToWindow(m_mouse_position);
					if (component.isLocalPositionInWindow(local))
					{
						if (pair.Value == false)
						{
							m_mouse_over_observers[pair.Key] = true;
							// Enter events are collected and sent after the loop, so within one
							// update every leave event goes out before any enter event.
							m_enter_events_to_emit.Add(pair.Key);
						}
					}
					else
					{
						if (pair.Value == true)
						{
							m_mouse_over_observers[pair.Key] = false;
							component.dispatchEvent(new UGUI_EventMouse(UGUI_Event.EType.eMouseLeave, component, m_mouse_position));
						}
					}
				}
			}

			for(int i = 0; i < m_enter_events_to_emit.Count; ++i)
			{
				m_enter_events_to_emit[i].dispatchEvent(new UGUI_EventMouse(UGUI_Event.EType.eMouseEnter, m_enter_events_to_emit[i], m_mouse_position));
			}

			m_enter_events_to_emit.Clear();

			// Search from the top that stops at the first mouse-opaque window.
			UGUI_Component hovered_window = findOpaqueWindowAt(position);
			if (hovered_window != m_hoovered_window)
			{
				changeHooverWindow(hovered_window);
			}

			updateTooltips();
			CpuProfiler.EndSample();
		}

		private void changeHooverWindow(UGUI_Component new_hoover)
		{
			m_hoovered_window = new_hoover;
			
			if (m_mouse_hoover_callback != null)
			{
				m_mouse_hoover_callback(new UGUI_Event(UGUI_Event.EType.eHoover, m_hoovered_window));
			}
		}

		private bool	findOpaqueWindowCallback(UGUI_Component window)
		{
			if (window.mouse_opaque)
			{
				m_found_opaque_window = window;
				// Returning false ends the search, so only the topmost opaque window is kept.
				return false;
			}
			return true;
		}

		public UGUI_Component findOpaqueWindowAt(Vector3 mouse_pos)
		{
			m_found_opaque_window = null;
			m_ugui_manager.findWindowAtPositionTopFirst(mouse_pos, findOpaqueWindowCallback);
			UGUI_Component found_window = m_found_opaque_window;
			// Cleared so the field holds nothing between searches.
			m_found_opaque_window = null;

			return found_window;
		}


		private void updateTooltips()
		{
			float time = Time.realtimeSinceStartup;

			foreach(KeyValuePair<UGUI_Component, ToolTipInfo> pair in m_tooltip_observers)
			{
				ToolTipInfo ttip = pair.Value;
				bool should_be_on = false; 

				Vector2 local = pair.Key.transformDesktopToWindow(m_mouse_position);
				if (pair.Key.permanent_tooltip)
				{
					// A permanent tooltip stays wanted whatever the mouse or the visibility.
					should_be_on = true;
				}
				else if (pair.Key.testPointVisibility(local) && pair.Key.isVisibleInHierarchy() && pair.Key.isEnabledInHierarchy())
				{
					// Shown when nothing opaque is hovered, or when the hovered window and the
					// owner share a parent-child chain; an unrelated window on top hides it.
					if (m_hoovered_window == null || m_hoovered_window.isChildOf(pair.Key) || pair.Key.isChildOf(m_hoovered_window))
					{
						should_be_on = true;
					}
				}

				switch(ttip.state)
				{
					case ToolTipInfo.EState.eOff:
					{
						if (should_be_on)
						{
							ttip.state = ToolTipInfo.EState.eFadeIn;
							ttip.start = time;
						}
					}
					break;
					case ToolTipInfo.EState.eFadeIn:
					{
						if (should_be_on)
						{
							// The tooltip is built only after the mouse has stayed for
							// m_tooltip_delay, e.g. 0.2 s. Leaving sooner returns to off with no
							// component.
							if (time - ttip.start >= m_tooltip_delay)
							{
								ttip.state = ToolTipInfo.EState.eOn;
								ttip.start = time;
								//create tooltip
								ttip.tooltip_component = pair.Key.BuildTooltipComponent(pair.Key.tooltip_positioning);
								m_ugui_manager.getTooltips().addChild(ttip.tooltip_component);
								ttip.tooltip_component.text_to_show = pair.Key.tooltip_text;
								ttip.tooltip_component.visible = true;
								// Starts transparent; the eOn branch raises alpha from here.
								ttip.tooltip_component.color.a = 0.0f;
								pair.Key.dispatchEvent(new UGUI_EventTooltip(UGUI_Event.EType.eTooltipShow, pair.Key, ttip.tooltip_component));
							}
						}
						else
						{
							ttip.state = ToolTipInfo.EState.eOff;
							ttip.start = time;
							if (ttip.tooltip_component != null)
							{
								ttip.tooltip_component.visible = false;
								pair.Key.dispatchEvent(new UGUI_EventTooltip(UGUI_Event.EType.eTooltipHide, pair.Key, ttip.tooltip_component));
								removeTooltipComponent(ttip);
							}
						}				
					}
					break;
					case ToolTipInfo.EState.eFadeOut:
					{
						if (should_be_on)
						{
							// Going back to on resets start, so alpha starts again from 0 and
							// fades in over the fade-in time.
							ttip.state = ToolTipInfo.EState.eOn;
							ttip.start = time;
						}
						else 
						{
							float diff = time - ttip.start;
							if (diff >= m_tooltip_fade_out_duration)
							{
								ttip.state = ToolTipInfo.EState.eOff;
								ttip.start = time;
								ttip.tooltip_component.visible = false;
								pair.Key.dispatchEvent(new UGUI_EventTooltip(UGUI_Event.EType.eTooltipHide, pair.Key, ttip.tooltip_component));
								removeTooltipComponent(ttip);
							}
							else
							{
								//continue to decrement alpha of window
								if (ttip.tooltip_component != null)
								{
									float target_alpha = 0.0f;
									if (m_tooltip_fade_out_duration > diff)
									{
										// At diff 0.05 with a duration of 0.2, alpha is 1 - 0.25 =
										// 0.75.
										target_alpha = 1.0f - (diff / m_tooltip_fade_out_duration);
									}
									ttip.tooltip_component.color.a = target_alpha;
								}
							}
						}
					}
					break;
					case ToolTipInfo.EState.eOn:
					{
						if (! should_be_on)
						{
							ttip.state = ToolTipInfo.EState.eFadeOut;
							ttip.start = time;
						}
						else 
						{
							if (ttip.tooltip_component != null)
							{
								float diff = time - ttip.start;
								float target_alpha = 1.0f;
								if (m_tooltip_fade_in_duration > diff)
								{
									// At diff 0.1 with a duration of 0.2, alpha is 0.5; at or past
									// 0.2 it stays 1.
									target_alpha = diff / m_tooltip_fade_in_duration;
								}
								ttip.tooltip_component.color.a = target_alpha;
							}
						}
					}
					break;
				}

				//update tooltip if any
				if (ttip.tooltip_component != null && ttip.tooltip_component.visible)
				{
					ttip.tooltip_component.text_to_show = pair.Key.tooltip_text;
					// Text, owner rectangle and positioning are refreshed every frame while the
					// tooltip is visible, so changes on the owner show at once.
					ttip.tooltip_component.tooltip_owner_rect = pair.Key.transformWindowToDesktop(new Rect(0.0f, 0.0f, pair.Key.rectangle.width, pair.Key.rectangle.height));
					ttip.tooltip_component.tooltip_owner_positioning = pair.Key.tooltip_positioning;

					// The owner's local tooltip offset, turned into desktop space, is the anchor
					// for both axes.
					Vector3 global_decorator = (Vector3)pair.Key.transformWindowToDesktop(new Vector2(pair.Key.tooltip_positioning.offset_h, pair.Key.tooltip_positioning.offset_v));
					switch (pair.Key.tooltip_positioning.rule_h)
					{
						case EPositioning.eLeft:
						case EPositioning.eTop:
							// eLeft places the tooltip so it ends at the anchor. eRight places it
							// past the owner's width, and center centres it on the owner.
							ttip.tooltip_component.x = global_decorator.x - ttip.tooltip_component.width;
							break;
						case EPositioning.eRight:
						case EPositioning.eBottom:
							ttip.tooltip_component.x = global_decorator.x + pair.Key.width;
							break;
						case EPositioning.eCenter:
						default:
							ttip.tooltip_component.x = global_decorator.x + (pair.Key.width - ttip.tooltip_component.width) * 0.5f;
							break;
					}

					switch (pair.Key.tooltip_positioning.rule_v)
					{
						case EPositioning.eLeft:
						case EPositioning.eTop:
							ttip.tooltip_component.y = global_decorator.y - ttip.tooltip_component.height;
							break;
						case EPositioning.eRight:
						case EPositioning.eBottom:
							ttip.tooltip_component.y = global_decorator.y + pair.Key.height;
							break;
						case EPositioning.eCenter:
						default:
							ttip.tooltip_component.y = global_decorator.y + (pair.Key.height - ttip.tooltip_component.height) * 0.5f;
							break;
					}

					//constrain tooltip in screen
					float tooltip_width = ttip.tooltip_component.width;
					float tooltip_height = ttip.tooltip_component.height;
					float max_width = m_ugui_manager.getTooltips().width;
					float max_height = m_ugui_manager.getTooltips().height;

					// Keeps the tooltip inside the tooltip layer. When it is wider than the layer,
					// only the first branch runs, so x ends negative.
					if (ttip.tooltip_component.x + tooltip_width > max_width)
					{
						ttip.tooltip_component.x = max_width - tooltip_width;
					}
					else if (0.0f > ttip.tooltip_component.x)
					{
						ttip.tooltip_component.x = 0.0f;
					}

					if (ttip.tooltip_component.y + tooltip_height > max_height)
					{
						ttip.tooltip_component.y = max_height - tooltip_height;
					}
					else if (0.0f > ttip.tooltip_component.y)
					{
						ttip.tooltip_component.y = 0.0f;
					}
				}
			}
		}
	}
}
