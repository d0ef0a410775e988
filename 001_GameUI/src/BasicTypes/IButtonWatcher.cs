/*
 * Turns raw button state into pressed, hold and click states. Each concrete watcher feeds the
 * shared Watcher state machine from its update: keys and mouse buttons are polled from Unity, and
 * mouse-dispatcher events are recorded first. A release counts as a click only if the press was
 * not a hold, meaning it did not last past the minimum hold time or get forced into a hold.
 * MouseWatcher registers with the dispatcher in its constructor, so it must be disposed.
 */
using UnityEngine;

namespace BasicTypes
{
    public abstract class ButtonWatcher
    {
        /// <summary>
        /// Subclasses push button state into this state machine from update; the public queries
        /// only read it.
        /// </summary>
        protected Watcher m_watcher = new Watcher();

        protected ButtonWatcher()
        {
        }

        protected class Watcher
        {
            /// <summary>
            /// Seconds a press must last before it counts as a hold; a release before then is a
            /// click.
            /// </summary>
            public float m_min_hold_time = 0.2f;
            private bool m_button_pressed;
            private bool m_hold;
            private bool m_clicked;
            private float m_start_press_time;

            public Watcher()
            {
            }

            /// <summary>
            /// Call once per update with the current button state. clicked is cleared at the start
            /// of every call, so it is true only until the next feed after a release. Example with
            /// 0.2 s: press at 1.0, still pressed at 1.25 sets hold, and the release clears both
            /// flags with no click; a release at 1.15 instead sets clicked.
            /// </summary>
            public void feed(bool pressed, bool force_hold = false)
            {
                m_clicked = false;

                if (pressed)
                {
                    // Makes the press a hold at once, whatever the elapsed time, so its release
                    // will not be a click.
                    if (force_hold)
                    {
                        m_hold = true;
                    }

                    if (m_button_pressed)
                    {
                        float now = Time.realtimeSinceStartup;
                        float diff = now - m_start_press_time;
                        if (diff > m_min_hold_time)
                        {
                            m_hold = true;
                        }
                    }
                    else
                    {
                        m_button_pressed = true;
                        m_start_press_time = Time.realtimeSinceStartup;
                    }
                }
                else
                {
                    if (m_button_pressed)
                    {
                        if (m_hold)
                        {
                            m_button_pressed = false;
                            m_hold = false;
                        }
                        else
                        {
                            m_button_pressed = false;
                            m_clicked = true;
                        }
                    }
                }
            }

            public bool clicked()
            {
                return m_clicked;
            }

            public bool hold()
            {
                return m_hold;
            }

            public bool pressed()
            {
                return m_button_pressed;
            }

            /// <summary>
            /// Start time, in seconds since startup, of the current or most recent press.
            /// </summary>
            public float press_time()
            {
                return m_start_press_time;
            }
        }

        public bool clicked()
        {
            return m_watcher.clicked();
        }

        public bool hold()
        {
            return m_watcher.hold();
        }

        public bool pressed()
        {
            return m_watcher.pressed();
        }

        public float press_time()
        {
            return m_watcher.press_time();
        }

        public abstract void update();

        public abstract void dispose();
    }

    public class KeyboardWatcher : ButtonWatcher
    {
        private KeyCode m_keycode;

        public KeyboardWatcher(KeyCode keycode)
        {
            m_keycode = keycode;
        }

        public override void update()
        {
            m_watcher.feed( Input.GetKey( m_keycode ) );
        }

        public override void dispose()
        {
        }
    }

    public class BasicMouseWatcher : ButtonWatcher
    {
        private int m_button;

        public BasicMouseWatcher(int button)
        {
            m_button = button;
        }

        public override void update()
        {
            m_watcher.feed(Input.GetMouseButton(m_button));
        }

        public override void dispose()
        {
        }
    }

    public class MouseWatcher : ButtonWatcher
    {
        private int m_mouse_button;
        /// <summary>
        /// Button state as last reported by the dispatcher; update copies it into the watcher.
        /// </summary>
        bool m_recent_button_pressed = false;
        int m_priority;
        private Vector2 m_position_start_button_press = Vector2.zero;
        /// <summary>
        /// Drag distance in pixels for a 960-pixel-wide screen; it is scaled to the real width
        /// before the comparison.
        /// </summary>
        private float m_min_distance_to_force_hold = 35.0f;

        public MouseWatcher(int mouse_button, int priority = 10, float min_hold_time = 0.2f)
        {
            m_priority = priority;
            m_mouse_button = mouse_button;
            m_watcher.m_min_hold_time = min_hold_time;
            // Registers at the given priority level, and dispose removes the listener from that
            // same level.
            MouseInputDispatcher.dispatcher.addListener(onMouseEvent, m_priority);
        }

        public override void update()
        {
            m_watcher.feed(m_recent_button_pressed);
        }

        public override void dispose()
        {
            // Checks readiness first, because reading the dispatcher property would create a
            // dispatcher just to remove the listener.
            if (MouseInputDispatcher.isDispatcherReady())
            {
                MouseInputDispatcher.dispatcher.removeListener(onMouseEvent, m_priority);
            }
        }

        private bool onMouseEvent(MouseInputDispatcher.MouseEvent mouse_event)
        {
            if (mouse_event.m_type == MouseInputDispatcher.MouseEvent.EType.eButtonDown)
            {
                if (mouse_event.m_button == m_mouse_button)
                {
                    m_recent_button_pressed = true;
                    m_position_start_button_press = mouse_event.m_mouse_position;
                }
            }
            else if (mouse_event.m_type == MouseInputDispatcher.MouseEvent.EType.eButtonUp)
            {
                if (mouse_event.m_button == m_mouse_button)
                {
                    m_recent_button_pressed = false;
                }
            }
            else if (mouse_event.m_type == MouseInputDispatcher.MouseEvent.EType.eMouseDrag)
            {
                if (m_recent_button_pressed)
                {
                    Vector2 delta = (mouse_event.m_mouse_position - m_position_start_button_press);
                    float dist = delta.magnitude;
                    // Example: on a 1920-pixel-wide screen the limit is 1920 * 35 / 960 = 70
                    // pixels from the press point.
                    float screen_limit = Screen.width * m_min_distance_to_force_hold / 960.0f;
                    if (screen_limit < dist)
                    {
                        // Feeds the watcher at once, outside update, to force a hold so the coming
                        // release is not a click.
                        m_watcher.feed(m_recent_button_pressed, true);
                    }
                }
            }
            // Returning true leaves the event unconsumed, so the dispatcher still delivers it to
            // later levels.
            return true;
        }
    }
}
