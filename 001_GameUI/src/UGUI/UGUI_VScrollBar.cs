/*
 * Implements a vertical scrollbar. A draggable bar child is sized in proportion to
 * visible_vertical_pixels out of the value range top_value to bottom_value. Each property setter
 * only stores its value, sets a dirty flag and invalidates; the actual work happens in the
 * deferred passes. updateDisplayList clamps current_value, sends a float value event when the bar
 * is dirty, then sizes and places the bar. Clicking the track jumps to the clicked point, and
 * dragging the bar moves the value by the mouse offset since the drag began. Both paths convert
 * pixels into value units through calculateNewDragValue.
 */
using System.Linq;

using UnityEngine;

namespace UGUI
{
    public class UGUI_VScrollBar: UGUI_Group
    {
        private const float DEF_BAR_SIZE = 100.0f;
        private const float DEF_BOTTOM = 100.0f;
        private const float DEF_MIN_BAR_HEIGHT = 10.0f;
        /// <summary>
        /// This is the scroll position in value units. It is clamped into [top_value, bottom_value
        /// - visible_vertical_pixels] only when updateDisplayList runs.
        /// </summary>
        private float m_current_value = 0;
        /// <summary>
        /// Set by every setter that changes the bar geometry or the value. It is cleared in
        /// updateDisplayList once the value event has been sent.
        /// </summary>
        private bool m_dirty_bar = false;
        private float m_bar_size   = DEF_BAR_SIZE;
        private float m_top_value  = 0;
        private float m_bottom_value = DEF_BOTTOM;
        private float m_min_bar_height = DEF_MIN_BAR_HEIGHT;
        private bool m_dirty_min_bar_height = false;
        public UGUI_Group m_bar;
        /// <summary>
        /// m_backup_current_value and m_drag_start_mouse are captured at drag start. Each drag
        /// update is computed from them and not added step by step, so per-frame rounding does not
        /// build up.
        /// </summary>
        private float m_backup_current_value = 0;
        private Vector2 m_drag_start_mouse = new Vector2(0,0);

        public UGUI_VScrollBar()
        {
            this.padding_left     = 1.0f;
            this.padding_right    = 1.0f;
            this.padding_top      = 1.0f;
            this.padding_bottom   = 1.0f;
            this.show_box         = false;
            this.mouse_opaque     = true;
            this.generate_click   = true;
        }
        public float current_value
        { 
            get
            {
                return m_current_value;
            }
            // The setter does nothing when the value is unchanged. It does not clamp, so a read
            // made before the next layout pass can return a value outside the range.
            set
            {
                if (m_current_value != value)
                {
                    m_current_value = value;
                    m_dirty_bar = true;

                    this.invalidateDisplayList();
                }
            }
        }
        public float visible_vertical_pixels
        {
            get
            {
                return m_bar_size;
            }
            set
            {
                if (m_bar_size != value)
                {
                    m_bar_size = value;
                    m_dirty_bar = true;
                    this.invalidateDisplayList();
                }
            }
        }
        public float top_value
        {
            get
            {
                return m_top_value;
            }
            set
            {
                if (m_top_value != value)
                {
                    m_top_value = value;
                    m_dirty_bar = true;
                    this.invalidateDisplayList();
                }
            }
        }
        public float bottom_value
        {
            get
            {
                return m_bottom_value;
            }
            set
            {
                if (m_bottom_value != value)
                {
                    m_bottom_value = value;
                    m_dirty_bar = true;
                    this.invalidateDisplayList();
                }
            }
        }
        public float min_bar_height
        {
            get
            {
                return m_min_bar_height;
            }
            // The minimum height is applied to m_bar in commitProperties, which is why this setter
            // invalidates properties rather than the display list.
            set
            {
                if (m_min_bar_height != value)
                {
                    m_min_bar_height = value;
                    m_dirty_min_bar_height = true;
                    this.invalidateProperties();
                }
            }
        }
        public override void createChildren()
        {
            base.createChildren();

            addEventListener(UGUI_Event.EType.eClick, onClick);

            // The bar starts with visible_vertical_pixels as its height and min_bar_height as its
            // minimum. percent_width 100 makes it fill the width between the paddings.
            m_bar               = new UGUI_Group { m_name = "vscrollbar_button",
                                                   percent_width = 100.0f,
                                                   height        = visible_vertical_pixels,
                                                   show_box      = false,
                                                   accept_drag   = true,
                                                   mouse_opaque  = true,
                                                   window_state  = "up",
                                                   report_mouse_over = true,
                                                   min_height    = min_bar_height };
            this.addChild(m_bar);
            m_bar.addEventListener(UGUI_Event.EType.eDragStart, onDragStart);
            m_bar.addEventListener(UGUI_Event.EType.eDragContinue, onDragContinue);
            m_bar.addEventListener(UGUI_Event.EType.eDragEnd, onDragEnd);
            m_bar.addEventListener(UGUI_Event.EType.eMouseEnter, onMouseEnter);
            m_bar.addEventListener(UGUI_Event.EType.eMouseLeave, onMouseLeave);
        }
        public override void commitProperties()
        {
            base.commitProperties();
            // Besides copying the new minimum onto the bar, this marks the bar dirty and
            // invalidates the display list, so the bar is resized and a value event is sent.
            if (m_dirty_min_bar_height == true)
            {
                m_dirty_min_bar_height = false;
                m_bar.min_height = min_bar_height;
                m_dirty_bar = true;
                this.invalidateDisplayList();
            }
        }
        public override void updateDisplayList(float unscaled_width, float unscaled_height)
        {
            if ((unscaled_width <= 0) || (unscaled_height <= 0))
                Log.Info("unscaled_width: " + unscaled_width + "unscaled_height: " + unscaled_height + ":\n" + ToString());

            float effective_width = unscaled_width - (padding_left + padding_right);

            // Example: top 0, bottom 100, visible 30 and a value of 90 become min(90, 70) = 70,
            // then max(70, 0) = 70. When the visible part is larger than the range, the max makes
            // the result top_value.
            m_current_value = Mathf.Max(Mathf.Min(m_current_value, bottom_value - visible_vertical_pixels),
                                        top_value);

            // The event carries the value after clamping. The clamp itself writes the field
            // directly and does not set the dirty flag.
            if (m_dirty_bar == true)
            {
                m_dirty_bar = false;

                UGUI_EventValueFloat evt = new UGUI_EventValueFloat(this, current_value);
                dispatchEvent(evt);
            }
            // center bar according to value
            float effective_height= (unscaled_height - (padding_top + padding_bottom));

            // The bar height follows the visible share of the whole range. With a 200 px track
            // (198 after 1 px top and bottom padding), visible 30 and range 100, the height is 198
            // * 30 / 100 = 59.4 before m_bar.constraintHeight adjusts it.
            float rounded_height= m_bar.constraintHeight(effective_height * visible_vertical_pixels /
                                                         (bottom_value-top_value));

            float pos_y     = 0;
            float range     = (bottom_value-visible_vertical_pixels-top_value);

            // When everything fits (range not positive), the bar stays at the top. Example: (198 -
            // 59.4) * (35 - 0) / 70 = 69.3 px.
            if (range > 0)
            {
                pos_y = (effective_height - rounded_height) * (current_value-top_value) / range;
            }

            float final_bar_width   = m_bar.getExplicitOrMeasuredWidth();

            // In percentage mode the bar width is taken from the padded width and not from the
            // bar's own measured width.
            if (m_bar.width_mode == ESizeMode.ePercentage)
            {
                final_bar_width     = effective_width * m_bar.percent_width*0.01f;
            }

            m_bar.setActualSize(final_bar_width,
                            rounded_height);
            // Only the vertical position changes; the bar keeps its current x.
            m_bar.move(m_bar.x, pos_y);
        }
        protected void onClick(UGUI_Event ugui_event)
        {
            // Stopping propagation keeps the click from also reaching the components that enclose
            // the scrollbar.
            ugui_event.stop_propagation = true;

            UGUI_EventMouse evt = ugui_event as UGUI_EventMouse;

            // The top of the padded track is converted to desktop coordinates so it can be
            // compared with the mouse position in the event.
            Vector2 screen_pos  = transformWindowToDesktop(new Vector2(0,rectangle.y + padding_top)); // vertical only

            float value         = evt.mouse_position.y - screen_pos.y;

            value               = calculateNewDragValue(value);

            // The clicked point is treated as the centre of the bar by subtracting half the
            // visible span. For example, a converted value of 50 with visible 30 gives 35.
            current_value       = value - visible_vertical_pixels*0.5f;
        }
        private void onDragStart(UGUI_Event ugui_event)
        {
            ugui_event.stop_propagation = true;

            UGUI_EventMouse evt = ugui_event as UGUI_EventMouse;

            m_drag_start_mouse  = evt.mouse_position;

            m_backup_current_value = current_value;
        }
        private void onDragContinue(UGUI_Event ugui_event)
        {
            ugui_event.stop_propagation = true;

            UGUI_EventMouse evt = ugui_event as UGUI_EventMouse;

            float new_current   = evt.mouse_position.y - m_drag_start_mouse.y;

            new_current         = calculateNewDragValue(new_current);

            // Example: a 69.3 px drag on a 138.6 px track with a value range of 70 adds 35 to the
            // value held at drag start.
            current_value       = m_backup_current_value + new_current;
        }
        private void onDragEnd(UGUI_Event ugui_event)
        {
            ugui_event.stop_propagation = true;

            UGUI_EventMouse evt = ugui_event as UGUI_EventMouse;

            // This repeats the last drag step's calculation, so the value at release matches the
            // final mouse position.
            float new_current   = evt.mouse_position.y - m_drag_start_mouse.y;

            new_current         = calculateNewDragValue(new_current);

            current_value       = m_backup_current_value + new_current;
        }

        private void onMouseEnter(UGUI_Event ugui_event)
        {
            ugui_event.stop_propagation = true;

            // Only the "up" state changes to "over". Any other state the bar is in at that moment
            // stays as it is.
            if (m_bar != null && "up" == m_bar.window_state)
            {
                m_bar.window_state = "over";
            }
        }

        private void onMouseLeave(UGUI_Event ugui_event)
        {
            ugui_event.stop_propagation = true;

            // Only "over" returns to "up", matching the change made in onMouseEnter.
            if (m_bar != null && "over" == m_bar.window_state)
            {
                m_bar.window_state = "up";
            }
        }

        /// <summary>
        /// Scales a pixel offset by the scrollable value span divided by the pixel travel available
        /// to the bar, which is the padded track minus the bar height. Example: rectangle 200 px,
        /// paddings 2 and bar 59.4 leave 138.6 px, and a value span of 70 turns a 69.3 px offset
        /// into 35. It uses the current rectangle and bar height, not the sizes passed to
        /// updateDisplayList.
        /// </summary>
        private float calculateNewDragValue(float mouse_y_delta)
        {
            float range = rectangle.height - (padding_top + padding_bottom) - m_bar.height;

            return (bottom_value - top_value - visible_vertical_pixels)*
                    mouse_y_delta / range;
        }
    }
}
