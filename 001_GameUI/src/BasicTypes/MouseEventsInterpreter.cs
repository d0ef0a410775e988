/*
 * Queues every mouse event from the shared dispatcher and interprets the queue only when getEvent
 * is polled. Button-downs just record press times; a result is produced on a release, once both
 * buttons are up. A result is a quick left click, a quick right click, or a near-simultaneous
 * left-plus-right click. The constructor registers the listener, so dispose must be called to
 * detach it.
 */
using System.Collections.Generic;
using UnityEngine;

namespace BasicTypes
{
    public class MouseEventsInterpreter
    {
        public enum EMouseInputEvent
        {
            eNothing = 0,
            eClick_LMB = 1,
            eClick_RMB = 2,
            eClick_LRMBs = 3
        }

        private bool m_lmb_pressed = false;
        private float m_time_lmb_press_start = 0.0f;
        private float m_time_lmb_press_end = 0.0f;
        private bool m_rmb_pressed = false;
        private float m_time_rmb_press_start = 0.0f;
        private float m_time_rmb_press_end = 0.0f;

        /// <summary>
        /// Longest span in seconds, from the earlier press to the final release, that still counts
        /// as a combined click.
        /// </summary>
        public float m_max_time_between_lmb_and_rmb = 0.35f;
        /// <summary>
        /// Longest press in seconds that counts as a single-button click.
        /// </summary>
        public float m_max_time_for_click = 0.25f;

        /// <summary>
        /// Filled by the dispatcher callback and drained only by getEvent, so events are timed when
        /// they are read, not when they happened.
        /// </summary>
        private Queue<MouseInputDispatcher.MouseEvent> m_mouse_events = new Queue<MouseInputDispatcher.MouseEvent>();

        public MouseEventsInterpreter(int listener_level)
        {
            MouseInputDispatcher.dispatcher.addListener(onMouseEvent);
        }

        public void dispose()
        {
            MouseInputDispatcher.dispatcher.removeListener(onMouseEvent);
        }

        public bool hasEvent()
        { 
            return 0 < m_mouse_events.Count; 
        }

        /// <summary>
        /// Dequeues events until one gives a result other than eNothing and returns that result;
        /// later events stay queued for the next call. Every event consumed in one call is stamped
        /// with the same current_time.
        /// </summary>
        public EMouseInputEvent getEvent(float current_time)
        {
            while (0 < m_mouse_events.Count)
            {
                MouseInputDispatcher.MouseEvent mouse_event = m_mouse_events.Dequeue();
                EMouseInputEvent mie = interpretMouseEvent(current_time, mouse_event);

                if ( EMouseInputEvent.eNothing != mie )
                {
                    return mie;
                }
            }

            return EMouseInputEvent.eNothing;
        }

        private EMouseInputEvent interpretMouseEvent(float current_time, MouseInputDispatcher.MouseEvent mouse_event)
        {
            if (mouse_event.m_type == MouseInputDispatcher.MouseEvent.EType.eButtonDown)
            {
                if (mouse_event.m_button == 0)
                {
                    m_lmb_pressed = true;
                    m_time_lmb_press_start = current_time;
                }
                else if (mouse_event.m_button == 1)
                {
                    m_rmb_pressed = true;
                    m_time_rmb_press_start = current_time;
                }
                return EMouseInputEvent.eNothing;
            }
            else if (mouse_event.m_type == MouseInputDispatcher.MouseEvent.EType.eButtonUp)
            {
                if (mouse_event.m_button == 0)
                {
                    m_lmb_pressed = false;
                    m_time_lmb_press_end = current_time;

                    // While the other button is still down, nothing is reported; the result waits
                    // for the second release.
                    if (!m_rmb_pressed)
                    {
                        // The right button was released after this left press began, so the two
                        // presses overlapped. Example: left down 1.00, right down 1.05, right up
                        // 1.20, left up 1.25 gives 1.25 - 1.00 = 0.25 < 0.35, a combined click.
                        if (m_time_rmb_press_end >= m_time_lmb_press_start )
                        {
                            float time_presseds = current_time - Mathf.Min(m_time_rmb_press_start, m_time_lmb_press_start);
                            if (time_presseds < m_max_time_between_lmb_and_rmb)
                            {
                                return EMouseInputEvent.eClick_LRMBs;
                            }
                            // An overlapping gesture that took too long yields nothing, not a left
                            // click.
                            return EMouseInputEvent.eNothing;
                        }
                        else
                        {
                            // Example: a press at 2.00 and release at 2.20 lasts under 0.25 s and
                            // is reported as eClick_LMB.
                            if ((current_time - m_time_lmb_press_start) < m_max_time_for_click)
                            {
                                return EMouseInputEvent.eClick_LMB;
                            }
                        }
                    }
                }
                else if (mouse_event.m_button == 1)
                {
                    m_rmb_pressed = false;
                    m_time_rmb_press_end = current_time;

                    if (!m_lmb_pressed)
                    {
                        // Mirrors the left-button case with the roles swapped.
                        if (m_time_lmb_press_end >= m_time_rmb_press_start)
                        {
                            float time_presseds = current_time - Mathf.Min(m_time_rmb_press_start, m_time_lmb_press_start);
                            if (time_presseds < m_max_time_between_lmb_and_rmb)
                            {
                                return EMouseInputEvent.eClick_LRMBs;
                            }
                            return EMouseInputEvent.eNothing;
                        }
                        else
                        {
                            if ((current_time - m_time_rmb_press_start) < m_max_time_for_click)
                            {
                                return EMouseInputEvent.eClick_RMB;
                            }
                        }
                    }
                }
            }

            return EMouseInputEvent.eNothing;
        }

        /// <summary>
        /// Always returns true, so the event is never marked as handled and other listeners still
        /// get it.
        /// </summary>
        private bool onMouseEvent(MouseInputDispatcher.MouseEvent the_event)
        {
            m_mouse_events.Enqueue(the_event);
            return true;
        }
    }
}
