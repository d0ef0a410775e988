/*
 * Pairs tooltip components with the target components they describe, under ids that only increase,
 * and drives each through off, fade-in, on and fade-out states on real time. update first hands
 * components queued for removal to removeWindow, then advances the fades and places each visible
 * tooltip beside its target, kept inside the tooltips layer. removeTooltip drops an entry at once
 * but defers removing its component to the next update or disposeTooltips. A target's eOnDestroy
 * event removes all of its tooltips.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using UnityEngine;

namespace UGUI
{
    /// <summary>
    /// Manage tooltips timings and removal
    /// </summary>
    public class UGUI_TooltipsManager
    {
        /// <summary>
        /// Inner class to store tooltip Timing info
        /// </summary>
        class ToolTipInfo
        {
            public enum EState
            {
                eOff,
                eFadeIn,
                eOn,
                eFadeOut
            }

            public int id;
            public EState state;
            /// <summary>
            /// Real time at which the current state began; fades measure their progress from it.
            /// </summary>
            public float start;
            public UGUI_Component target;
            public UGUI_Component tooltip_component;

            /// <summary>
            /// Where the tooltip sits beside its target; addTooltip centres it on both axes until
            /// setTooltipPosition changes this.
            /// </summary>
            public UGUI_Component.EPositioning h_rule;
            public UGUI_Component.EPositioning v_rule;
        }

        private UGUI_Manager m_ugui_manager;

        /// <summary>
        /// Pre-incremented in addTooltip, so ids start at 1 and are never reused.
        /// </summary>
        private int m_last_tooltip_id = 0;

        public float m_tooltip_delay = 0.5f;
        public float m_tooltip_fade_in_duration = 0.2f;
        public float m_tooltip_fade_out_duration = 0.2f;

        public UGUI_TooltipsManager(UGUI_Manager ugui_manager)
        {
            m_ugui_manager = ugui_manager;
        }

        /// <summary>
        /// Sorted by id, so updates and disposeTooltips go through tooltips in creation order.
        /// </summary>
        private SortedList<int, ToolTipInfo> m_tooltips = new SortedList<int, ToolTipInfo>(); //crossplatform

        /// <summary>
        /// Update tooltips: fade in/out and time to show
        /// </summary>
        public void update()
        {
            MemoryProfiler.CpuProfiler.BeginSample("UGUI_TooltipsManager.update()");
            {
                // Components removed since the last update go to removeWindow before fades run.
                removePendingTooltips();
                updateTooltips();
            }
            MemoryProfiler.CpuProfiler.EndSample();
        }

        public void dispose()
        {
            disposeTooltips();
        }


        /// <summary>
        /// Registers tooltip for target and parents it to the tooltips layer or, with
        /// add_to_desktop, to the desktop, returning the new id. With show_at_start it starts
        /// fading in at once; otherwise it stays hidden until showTooltip.
        /// </summary>
        public int addTooltip(UGUI_Component tooltip, UGUI_Component target, bool show_at_start, bool add_to_desktop = false)
        {
            int id;
		    ++m_last_tooltip_id;
		    id = m_last_tooltip_id;

		    m_tooltips.Add(id, new ToolTipInfo
							    {
								    id = id,
								    target = target,
								    tooltip_component = tooltip,
								    state = show_at_start ? ToolTipInfo.EState.eFadeIn : ToolTipInfo.EState.eOff, 
								    start = Time.realtimeSinceStartup,
								    h_rule = UGUI_Component.EPositioning.eCenter,
								    v_rule = UGUI_Component.EPositioning.eCenter,
							    });

		    // The target's destruction removes this tooltip; removeTooltip detaches this listener
		    // again.
		    target.addEventListener(UGUI_Event.EType.eOnDestroy, onTargetDestroyed);
		    tooltip.visible = show_at_start;
		    // Alpha starts at 0 either way; updateTooltips raises it during fade-in.
		    tooltip.color.a = 0;

            if (add_to_desktop)
                UGUI_Manager.layout_manager.getDesktop().addChild(tooltip);
            else
                UGUI_Manager.layout_manager.getTooltips().addChild(tooltip);

            return id;
        }

        public UGUI_Component getTooltip(int id)
        {
            ToolTipInfo info;
            if (m_tooltips.TryGetValue(id, out info))
            {
                return info.tooltip_component;
            }
            return null;
        }

        void onTargetDestroyed(UGUI_Event ugui_event)
        {
            // The event's instigator is taken as the target being destroyed.
            removeTooltipsForTarget(ugui_event.instigator);
        }

        /// <summary>
        /// Unknown ids are ignored; the component is only queued here and leaves the UI at the next
        /// update or in disposeTooltips.
        /// </summary>
        public void removeTooltip(int id)
	    {
            ToolTipInfo info;
            if (m_tooltips.TryGetValue(id, out info))
            {
                removeTooltipComponent(info);
                m_tooltips.Remove(id);
                if (info.target != null)
                {
                    info.target.removeEventListener(UGUI_Event.EType.eOnDestroy, onTargetDestroyed);
                }
            }
	    }
	    
	    public void setTooltipPosition(int id, UGUI_Component.EPositioning h_rule, UGUI_Component.EPositioning v_rule)
        {
            ToolTipInfo info;
            if (m_tooltips.TryGetValue(id, out info))
            {
			    info.h_rule = h_rule;
			    info.v_rule = v_rule;
		    }
	    }

	    public void showTooltip(int id)
	    {
            ToolTipInfo info;
            if (m_tooltips.TryGetValue(id, out info))
            {
                // Only a hidden or fading-out tooltip restarts; a fade-out cut short here starts
                // the fade-in over from alpha 0, while a call during fade-in or eOn changes
                // nothing.
                if (info.state == ToolTipInfo.EState.eOff || info.state == ToolTipInfo.EState.eFadeOut)
                {
                    info.start = Time.realtimeSinceStartup;
                    info.state = ToolTipInfo.EState.eFadeIn;
                    info.tooltip_component.visible = true;
                    info.tooltip_component.color.a = 0;
                }
            }
	    }

        public void hideTooltip(int id)
        {
            ToolTipInfo info;
            if (m_tooltips.TryGetValue(id, out info))
            {
                // The fade-out alpha is computed from elapsed time alone, so a tooltip caught mid
                // fade-in starts fading out from alpha 1.
                if (info.state == ToolTipInfo.EState.eOn || info.state == ToolTipInfo.EState.eFadeIn)
                {
                    info.start = Time.realtimeSinceStartup;
                    info.state = ToolTipInfo.EState.eFadeOut;
                }
            }
        }

	    void removeTooltipsForTarget(UGUI_Component target)
	    {
            // Ids are collected first because removeTooltip deletes entries from m_tooltips, which
            // cannot change while being enumerated.
            List<int> id_to_remove = new List<int>();
            foreach(KeyValuePair<int, ToolTipInfo> entry in m_tooltips)
		    {
			    if(target == entry.Value.target)
			    {
                    id_to_remove.Add(entry.Key);
                    // Clearing target first means removeTooltip skips removeEventListener on the
                    // component being destroyed.
                    entry.Value.target = null;
			    }
		    }
            foreach (int id in id_to_remove)
            {
                removeTooltip(id);
            }
	    }

        void updateTooltips()
        {
            float now = Time.realtimeSinceStartup;

            // The tooltips layer's size bounds every tooltip placed below.
            float width = m_ugui_manager.getTooltips().width;
            float height = m_ugui_manager.getTooltips().height;

	        foreach(KeyValuePair<int, ToolTipInfo> entry in m_tooltips)
		    {
                ToolTipInfo info = entry.Value;

			    float dt = now - info.start;

			    switch(info.state)
			    {
				    case ToolTipInfo.EState.eOn:
					    break;
				    case ToolTipInfo.EState.eFadeIn:
					    if(dt >= m_tooltip_fade_in_duration)
					    {
							info.state = ToolTipInfo.EState.eOn;
							info.start = now;
							info.tooltip_component.color.a = 1;
					    }
					    else
					    {
							// With the default 0.2 s fade-in, dt 0.05 gives alpha 0.25; from dt
							// 0.2 the state becomes eOn at alpha 1.
							float t = dt / m_tooltip_fade_in_duration;
							info.tooltip_component.color.a = t;
						}
					    break;
				    case ToolTipInfo.EState.eFadeOut:
					    if(dt >= m_tooltip_fade_out_duration)
					    {
						    // Reaching eOff hides the component; only showTooltip brings it back.
						    info.state = ToolTipInfo.EState.eOff;
						    info.start = now;
						    info.tooltip_component.color.a = 0;
						    info.tooltip_component.visible = false;
					    }
					    else
					    {							
							float t = 1 - dt / m_tooltip_fade_out_duration;
							info.tooltip_component.color.a = t;
					    }
					    break;
				    case ToolTipInfo.EState.eOff:
					    break;
			    }

			    // The position is recomputed on every update while visible, so the tooltip follows
			    // a moving target.
			    if(info.tooltip_component != null && info.tooltip_component.visible && info.target != null)
			    {
				    {
					    // The target's origin in desktop coordinates; the rules below treat it as
					    // the top-left corner, with x growing right and y growing down.
					    Vector3 pos = info.target.transformWindowToDesktop(new Vector3(0, 0, 0));

					    switch(info.h_rule)
					    {
						    case UGUI_Component.EPositioning.eLeft:
							    info.tooltip_component.x = pos.x - info.tooltip_component.width;
							    break;
						    case UGUI_Component.EPositioning.eRight:
							    info.tooltip_component.x = pos.x + info.target.width;
							    break;
						    case UGUI_Component.EPositioning.eTop:
						    case UGUI_Component.EPositioning.eBottom:
						    case UGUI_Component.EPositioning.eCenter:
						    default:
							    // A target at x 100 and 80 wide with a tooltip 40 wide gives x =
							    // 100 + (80 - 40) * 0.5 = 120.
							    info.tooltip_component.x = pos.x + (info.target.width - info.tooltip_component.width) * 0.5f;
							    break;
					    }
					

					    switch(info.v_rule)
					    {
						    case UGUI_Component.EPositioning.eTop:
							    info.tooltip_component.y = pos.y - info.tooltip_component.height;
							    break;
						    case UGUI_Component.EPositioning.eBottom:
							    info.tooltip_component.y =  pos.y + info.target.height;
							    break;
						    case UGUI_Component.EPositioning.eCenter:
						    default:
							    info.tooltip_component.y = pos.y + (info.target.height - info.tooltip_component.height) * 0.5f;
							    break;
					    }

					    // shrink for screen
					    float tooltip_width = info.tooltip_component.width;
					    float tooltip_height = info.tooltip_component.height;
					    // The right edge is checked first, so a tooltip wider than the layer is
					    // placed flush with its right side, starting left of 0.
					    if(info.tooltip_component.x + tooltip_width > width)
					    {
						    info.tooltip_component.x = width - tooltip_width;
					    }
					    else if(0 > info.tooltip_component.x)
					    {
						    info.tooltip_component.x = 0;
					    }
					    if(info.tooltip_component.y + tooltip_height > height)
					    {
						    info.tooltip_component.y = height - tooltip_height;
					    }
					    else if(0 > info.tooltip_component.y)
					    {
						    info.tooltip_component.y = 0;
					    }
				    }
			    }

			    // Visibility follows the target: a missing or hidden target hides the tooltip, and
			    // a visible target shows every tooltip not in eOff, overriding what the fades set.
			    if(info.target == null || !info.target.visible)
			    {
				    if(info.tooltip_component != null)
				    {
					    info.tooltip_component.visible = false;
				    }
			    }
			    else if(info.tooltip_component != null && info.state != ToolTipInfo.EState.eOff)
			    {
				    info.tooltip_component.visible = true;
			    }
		    }
        }

        public void removeWindow(UGUI_Component component)
        {

        }

        ///<summary>
        /// removeTooltipComponent enqueues components; they are removed at the start of the next update()
        ///</summary>
        Queue<UGUI_Component> m_tooltips_components_to_remove = new Queue<UGUI_Component>();
        /// <summary>
        /// Nulling the reference keeps the same component from being queued twice.
        /// </summary>
        private void removeTooltipComponent(ToolTipInfo info)
        {
            if (info.tooltip_component != null)
            {
                m_tooltips_components_to_remove.Enqueue(info.tooltip_component);
                info.tooltip_component = null;
		    }
	    }
        void immediatelyRemoveTooltipComponent(UGUI_Component component)
        {
            if (component != null)
            {
                m_ugui_manager.removeWindow(component);
            }
        }

        void removePendingTooltips()
        {
            while (0 < m_tooltips_components_to_remove.Count)
            {
                immediatelyRemoveTooltipComponent(m_tooltips_components_to_remove.Dequeue());
            }
        }

	    public void disposeTooltips()
	    {
		    // Always takes the first entry, since removeTooltip shrinks the list, until the table
		    // is empty.
		    while(0 < m_tooltips.Count) {
				ToolTipInfo info = m_tooltips.Values[0];
			    removeTooltip(info.id);
		    }

            // Queued components are removed at once rather than on the next update.
            removePendingTooltips();
	    }
    }
}
