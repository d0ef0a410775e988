/*
 * A check box drawn each paint with Unity's immediate-mode GUI.Toggle at the padded position. A
 * click flips current_value and dispatches a UGUI_EventValueBool carrying the new value, unless
 * read_only is set; setting current_value from code sends no event.
 */
using UnityEngine;

namespace UGUI
{
    public class UGUI_Toggle : UGUI_Component
    {
        private string m_text;

        public bool read_only = false;

        /// <summary>
        /// Text of the toggle
        /// </summary>
        public string text
        {
            get { return m_text; }
            set
            {
                if (m_text != value)
                {
                    m_text = value;
                    // The text feeds the measured size, so a change invalidates size rather than
                    // only repainting.
                    invalidateSize();
                }
            }
        }

        private bool m_current_value;

        public bool current_value
        {
            get { return m_current_value; }
            set
            {
                // Setting the value from code dispatches no event, so only clicks notify
                // listeners.
                if (m_current_value != value)
                {
                    m_current_value = value;
                }
            }
        }

        /// <summary>
        /// Create children
        /// </summary>
        public override void createChildren()
        {
            base.createChildren();


            addEventListener(UGUI_Event.EType.eClick, onClicked);
            generate_click = true;

            mouse_opaque = true;
        }

        /// <summary>
        /// Draws text
        /// </summary>
        public override void onPaint(Vector2 offset)
        {
            //Draw my stuff
            base.onPaint(offset);

            Rect rect = new Rect(offset.x + padding_left, offset.y + padding_top, m_active_rectangle.width, m_active_rectangle.height);

            // The return value of GUI.Toggle is ignored, so the value changes only through
            // onClicked and never through Unity's own toggle handling.
            GUI.Toggle(rect, current_value, text);
        }
    
        /// <summary>
        /// Inverts current value
        /// </summary>
        private void onClicked(UGUI_Event ugui_event)
        {
            // Propagation stops even when read_only is set, so a click on a locked toggle still
            // goes no further.
            ugui_event.stop_propagation = true;

            if(!read_only)
            {
                // The field is flipped directly and the new value travels in the dispatched event.
                m_current_value = !m_current_value;
                dispatchEvent(new UGUI_EventValueBool(this, m_current_value));
            }
        }
    }
}
