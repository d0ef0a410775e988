/*
 * Converts Unity IMGUI mouse events seen in OnGUI into MouseEvent objects and hands each one to
 * listeners grouped by integer level. The single instance is created on a new GameObject the first
 * time the dispatcher property is read, and Awake adds an ImmortalBehaviour to that object. Levels
 * run in ascending order. A listener that returns false marks the event as handled, which stops
 * delivery once its level is done.
 */
using UnityEngine;

namespace BasicTypes
{
    public class MouseInputDispatcher : MonoBehaviour
    {
        /// <summary>
        /// Type of the last IMGUI event OnGUI saw, recorded even when it is not a mouse event.
        /// </summary>
        public EventType m_recent_event_type = EventType.Ignore;

        // new class MouseEvent
        public class MouseEvent
        {
            public enum EType
            {
                eButtonDown = 0,
                eButtonUp = 1,
                eMouseMove = 2,
                eMouseDrag = 3,
                eMouseWheel = 4
            }

            public EType m_type;
            public int m_button;
            public Vector2 m_wheel_delta;
            /// <summary>
            /// Taken from Event.current, except when OnGUI falls back to Input.mousePosition.
            /// </summary>
            public Vector2 m_mouse_position;
        }

        /// <summary>
        /// Return false to mark the event as handled; return true to let it go on to later levels.
        /// </summary>
        public delegate bool OnEvent(MouseEvent the_event);

        /// <summary>
        /// One multicast delegate per level; SortedDictionary enumerates keys in ascending order,
        /// and that sets the dispatch order.
        /// </summary>
        private System.Collections.Generic.SortedDictionary<int, OnEvent> m_listeners = new System.Collections.Generic.SortedDictionary<int, OnEvent>();

        private static MouseInputDispatcher m_dispatcher = null;
        public static bool dispatcherCreated
        {
            get
            {
                return null != m_dispatcher;
            }
        }
        /// <summary>
        /// Reading this creates the dispatcher if none exists; isDispatcherReady and
        /// dispatcherCreated check without creating one.
        /// </summary>
        public static MouseInputDispatcher dispatcher
        {
            get
            {
                if (null == m_dispatcher)
                {
                    buildDispatcher();
                }

                return m_dispatcher;
            }
        }

        public static bool isDispatcherReady()
        {
            return (null != m_dispatcher);
        }

        // private methods and attributes hereBelow :
        private static void buildDispatcher()
        {
            // Build the dispatcher
            GameObject gameobj = new GameObject("MouseInputDispatcher");
            m_dispatcher = gameobj.AddComponent<MouseInputDispatcher>();
        }

        public void addListener(OnEvent listener, int level = 10 )
        {
            OnEvent outval;
            // A listener added to an existing level is combined into that level's delegate and
            // runs after the ones added before it.
            if (m_listeners.TryGetValue(level, out outval))
            {
                outval += listener;
                m_listeners[level] = outval;
            }
            else
            {
                m_listeners.Add(level, listener);
            }
        }

        /// <summary>
        /// level must match the one passed to addListener, or nothing is removed. Removing the last
        /// listener at a level deletes that level's entry.
        /// </summary>
        public void removeListener(OnEvent listener, int level = 10)
        {
            OnEvent outval;
            if (m_listeners.TryGetValue(level, out outval))
            {
                outval -= listener;
                if (outval == null)
                {
                    m_listeners.Remove(level);
                }
                else
                {
                    m_listeners[level] = outval;
                }
            }
        }

        public void Awake()
        {
            gameObject.AddComponent<ImmortalBehaviour>();
        }

        public void OnGUI()
        {
            if (!Utils.checkScreenSizeSensible()) 
            {
                return;
            }

            // Get the event position :
            Vector2 mp = Event.current.mousePosition;
            if (mp.x < 0f && mp.y < 0f) // This code is executed when the focus is lost.
            {
                mp = Input.mousePosition;
            }

            // Work on the event :
            MemoryProfiler.CpuProfiler.BeginSample("MouseInputDispatcher.OnGUI()");

            m_recent_event_type = Event.current.type;

            MouseEvent data = null;

            if (m_recent_event_type == EventType.MouseDown)
            {
                data = new MouseEvent()
                {
                    m_type = MouseEvent.EType.eButtonDown,
                    m_button = Event.current.button,
                    m_mouse_position = mp
                };
            }
            else if (m_recent_event_type == EventType.MouseUp)
            {
                data = new MouseEvent()
                {
                    m_type = MouseEvent.EType.eButtonUp,
                    m_button = Event.current.button,
                    m_mouse_position = mp
                };
            }
            else if (m_recent_event_type == EventType.MouseMove)
            {
                data = new MouseEvent()
                {
                    m_type = MouseEvent.EType.eMouseMove,
                    m_button = Event.current.button,
                    m_mouse_position = mp
                };
            }
            else if (m_recent_event_type == EventType.MouseDrag)
            {
                data = new MouseEvent()
                {
                    m_type = MouseEvent.EType.eMouseDrag,
                    m_button = Event.current.button,
                    m_mouse_position = mp
                };
            }
            else if (m_recent_event_type == EventType.ScrollWheel)
            {
                // Only wheel events carry a delta; other events leave m_wheel_delta at zero.
                data = new MouseEvent()
                {
                    m_type = MouseEvent.EType.eMouseWheel,
                    m_button = Event.current.button,
                    m_wheel_delta = Event.current.delta,
                    m_mouse_position = mp
                };
            }

            // Non-mouse IMGUI events such as layout and repaint are not broadcast.
            if ( null != data )
            {
                broadcastEvent(data);
            }

            MemoryProfiler.CpuProfiler.EndSample();
        }

        /// <summary>
        /// Every listener at a level is called, even after one has returned false; the stop applies
        /// only to the levels after it. Example: a false from a level-1 listener still lets the
        /// other level-1 listeners run, but level 10 is skipped.
        /// </summary>
        private void broadcastEvent(MouseEvent mouse_event)
        {
            bool is_processed = false;
            foreach (var o in m_listeners)
            {
                if (null != o.Value)
                {
                    foreach (OnEvent listener in o.Value.GetInvocationList())
                    {
                        if (!listener(mouse_event))
                        {
                            is_processed = true;
                        }
                    }
                }

                if (is_processed)
                {
                    break;
                }
            }
        }
    }
}
