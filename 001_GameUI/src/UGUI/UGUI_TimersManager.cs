/*
 * Runs polled timers against Time.realtimeSinceStartup, which keeps counting while the game is
 * paused. registerTimer sets the first firing time; update, when its owner calls it, fires every
 * timer whose time has come, then either drops it or schedules it period seconds later. A timer is
 * dropped when its callback returns false or when repeat is false. Timers compare by an id taken
 * from a static counter, so List.Remove finds a timer by that id.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace UGUI
{
    /// <summary>
    /// Simple timers
    /// </summary>
    public class UGUI_TimersManager
    {
        private List<Timer> m_timers = new List<Timer>();

        public delegate bool OnTimer(Timer timer);

        public class Timer
        {
            public OnTimer callback;
            public float due_time;
            public bool repeat;
            public float period;
            public float next_start;

            /// <summary>
            /// Shared by all Timer instances; each constructor takes the next value, so ids rise in
            /// creation order.
            /// </summary>
            private static Int32 m_num_timers = 0;

            private int m_id = -1;

            public Timer()
            {
                m_id = m_num_timers++;
            }

            public int id { get { return m_id; } }

            public int CompareTo(Timer other)
            {
                if (this.id > other.id)
                {
                    return 1;
                }
                else if (this.id < other.id)
                {
                    return -1;
                }
                else
                {
                    return 0;
                }
            }

            /// <summary>
            /// Equality by id is what List.Remove relies on in unregisterTimer and update.
            /// </summary>
            public override bool Equals(System.Object obj)
            {
                if (obj == null || GetType() != obj.GetType())
                {
                    return false;
                }

                Timer p = obj as Timer;

                return (id == p.id);
            }
        }

        /// <summary>
        /// Register new timer
        /// </summary>
        public void registerTimer(Timer timer)
        {
            // due_time is the delay to the first firing, counted from registration; period applies
            // only to later firings.
            timer.next_start = Time.realtimeSinceStartup + timer.due_time;
            m_timers.Add(timer);
        }

        /// <summary>
        /// Unregister timer
        /// </summary>
        public void unregisterTimer(Timer timer)
        {
            m_timers.Remove(timer);
        }

        /// <summary>
        /// Update timers
        /// </summary>
        public void update()
        {
            MemoryProfiler.CpuProfiler.BeginSample("UGUI_TimersManager.update()");

            float now = Time.realtimeSinceStartup;

            List<Timer> toupdate = new List<Timer>();

            foreach (Timer t in m_timers)
            {
                toupdate.Add(t); //need new list because Windows.Create for example can remove/add windows directly
            }

            foreach (Timer t in toupdate)
            {
                // Timers are polled, so a timer fires at most once per update however late it is.
                if (t.next_start <= now)
                {
                    bool to_remove = false;

                    // A timer with no callback still fires, doing nothing, and repeats if repeat
                    // is set.
                    if (t.callback != null)
                    {
                        if (!t.callback(t)) //if callback returns false - do not repeat anymore
                            to_remove = true;
                    }


                    // A non-repeating timer is dropped after its first firing even if its callback
                    // returned true.
                    if (!t.repeat)
                        to_remove = true;

                    if (to_remove)
                    {
                        m_timers.Remove(t);
                    }
                    else
                    {
                        // The next firing counts from now, not from next_start, so lost time is
                        // not made up: with period 1, a timer due at 2.0 but updated at 2.3 next
                        // fires at 3.3.
                        t.next_start = now + t.period;
                    }
                }
            }

            MemoryProfiler.CpuProfiler.EndSample();
        }
    }
}
