/*
 * Turns one button watcher's clicks into per-frame single-click and double-click flags, timed by
 * real time since startup. update must be called once per frame before the flags are read, because
 * it advances the watcher and resets both flags.
 */
using UnityEngine;

namespace BasicTypes
{
    public class DoubleClick
    {
        public static float m_delay_between_clicks = 0.3f;
        public static float m_delay_after_click = 0.5f;

        private ButtonWatcher m_watcher;
        private float m_last_click_time;
        private bool m_double_click;
        private bool m_single_click;

        public DoubleClick( ButtonWatcher watcher )
        {
            m_watcher = watcher;
        }

        public void update()
        {
            m_watcher.update();

            m_double_click = false;
            m_single_click = false;

            if (m_watcher.clicked())
            {
                float cur_time = Time.realtimeSinceStartup;
                float delta = cur_time - m_last_click_time;
                // A second click within 0.3 s of the first is a double click. Resetting the time
                // to 0 stops a third click from chaining into another double.
                if (delta < m_delay_between_clicks)
                {
                    m_double_click = true;
                    m_last_click_time = 0f;
                }
                else
                {
                    m_last_click_time = Time.realtimeSinceStartup;
                }
            }
            else
            {
                float cur_time = Time.realtimeSinceStartup;
                float delta = cur_time - m_last_click_time;
                // A single click is reported late, in a frame between 0.3 and 0.5 s after the
                // click. If no update falls inside that window, no single click is reported.
                if (delta > m_delay_between_clicks && delta < m_delay_after_click)
                {
                    m_single_click = true;
                    m_last_click_time = 0f;
                }
            }
        }

        public bool doubleClick()
        {
            return m_double_click;
        }

        public bool singleClick()
        {
            return m_single_click;
        }

        public void dispose()
        {
            m_watcher.dispose();
        }
    }
}
