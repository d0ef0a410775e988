/*
 * A clipped viewport max_visible_items rows of item_height tall over one wrap-sized VBox that
 * holds all the content. Each scroll step, from the mouse wheel or scrollUp and scrollDown, moves
 * the target offset by one item at once and dispatches a UGUI_EventScroll. An eEnterFrame listener
 * then slides the client area toward that target at m_shift_speed per unit of frame delta and
 * removes itself on arrival. Content must go through getClientArea, since addChild throws.
 */
using System;
using UnityEngine;
using UGUI;

namespace UGUI
{
    public class UGUI_VAnimatedScroller : UGUI_Group
    {
        private float m_item_height;
        private bool m_dirty_item_height = false;

        private int m_max_visible_items;
        private bool m_dirty_max_visible_items = false;

        private UGUI_VBox m_client_area = null;

        /// <summary>
        /// The target offset: 0 shows the first row and it grows more negative as content moves up;
        /// m_current_offset_y is where the animation has got to.
        /// </summary>
        private float m_scroll_offset_y = 0;
        /// <summary>
        /// Multiplied by each frame's delta to get that frame's step in pixels.
        /// </summary>
        private float m_shift_speed = 500;
        private bool m_do_animate = false;
        private float m_current_offset_y = 0;

        #region properties

        public float item_height { get { return m_item_height; } set { if (m_item_height != value) { m_item_height = value; m_dirty_item_height = true; invalidateProperties(); } } }
        public int max_visible_items { get { return m_max_visible_items; } set { if (m_max_visible_items != value) { m_max_visible_items = value; m_dirty_max_visible_items = true; invalidateProperties(); } } }

        #endregion

        public UGUI_VAnimatedScroller()
        {
            width_mode = ESizeMode.eWrap;
            clip_children = true;
        }

        /// <summary>
        /// You can only add child to client area!
        /// </summary>
        public UGUI_VBox getClientArea()
        {
            return m_client_area;
        }

        /// <summary>
        /// Override to prevent addChild call, add child to getClientArea() instead
        /// </summary>
        public override void addChild(UGUI_Component child)
        {
            throw new Exception("To add child to VAnimatedScroller one need to use getClientArea().addChild()!");
        }


        public override void createChildren()
        {
            base.createChildren();

            // Height is set from the item properties at creation, e.g. 5 visible items of 24
            // pixels gives 120; commitProperties recomputes it when either changes.
            height = max_visible_items * item_height;

            m_client_area = new UGUI_VBox()
            {
                width_mode = ESizeMode.eWrap,
                height_mode = ESizeMode.eWrap
            };

            // base.addChild is used because this class's own addChild throws.
            base.addChild(m_client_area);

            addEventListener(UGUI_Event.EType.eMouseWheel, onMouseWheel);
        }

        /// <summary>
        /// Detect changed properties and update component's look
        /// </summary>
        public override void commitProperties()
        {
            base.commitProperties();

            if (m_dirty_max_visible_items || m_dirty_item_height)
            {
                m_dirty_max_visible_items = false;
                m_dirty_item_height = false;

                height = max_visible_items * item_height;
            }
        }

        public override void updateDisplayList(float unscaled_width, float unscaled_height)
        {
            base.updateDisplayList(unscaled_width, unscaled_height);

            // Layout places the client area straight at the target offset, skipping any animation
            // still running.
            m_client_area.y = m_scroll_offset_y;
        }

        public void scrollReset(int index = 0)
        {
            // The index is the row to show at the top; index 2 with 24-pixel rows gives -48, with
            // two rows above to scroll back up to.
            m_scroll_offset_y = -index * m_item_height;
            invalidateDisplayList();
        }

        public void scrollUp()
        {
            if (isScrollUpPossible())
            {
                // Offsets move by whole items; scrolling up adds one item_height back toward 0.
                m_scroll_offset_y += item_height;
                startAnimator();
                dispatchEvent(new UGUI_EventScroll(this, UGUI_EventScroll.EScrollDirection.eScrollUp));
            }
        }

        public void scrollDown()
        {
            if (isScrollDownPossible())
            {
                m_scroll_offset_y -= item_height;
                startAnimator();
                dispatchEvent(new UGUI_EventScroll(this, UGUI_EventScroll.EScrollDirection.eScrollDown));
            }
        }

        public bool isScrollDownPossible()
        {
            // Down is possible while the content's bottom edge lies below the viewport's: 10 rows
            // of 24 in a 120-pixel view allow offsets down to -120, where -120 + 240 = 120 is no
            // longer greater than 120.
            if (m_scroll_offset_y + m_client_area.height > m_active_rectangle.height)
                return true;

            return false;
        }

        public bool isScrollUpPossible()
        {
            // Up is possible until the offset is back at 0.
            if (0 > m_scroll_offset_y)
                return true;

            return false;
        }

        private void startAnimator()
        {
            // The flag keeps a second listener from being added when scrolling again
            // mid-animation; the running one simply heads for the new target.
            if (!m_do_animate)
            {
                addEventListener(UGUI_Event.EType.eEnterFrame, onAnimateScroll);
                m_do_animate = true;
            }
        }

        private void onAnimateScroll(UGUI_Event ugui_event)
        {
            UGUI_EventEnterFrame enterframe_event = ugui_event as UGUI_EventEnterFrame;
            float delta = enterframe_event.m_frame_delta * m_shift_speed;

            float a = m_scroll_offset_y - m_current_offset_y;

            // When less than one step remains it snaps to the target and unhooks: at speed 500 and
            // delta 0.016 a step is 8, so a 24-pixel scroll moves 8 on each of three frames and a
            // fourth frame, with 0 left, removes the listener.
            if (Math.Abs(a) < delta)
            {
                m_current_offset_y = m_scroll_offset_y;
                m_client_area.y = m_current_offset_y;
                removeEventListener(UGUI_Event.EType.eEnterFrame, onAnimateScroll);
                m_do_animate = false;
            }
            else
            {
                if (0 > a)
                    m_current_offset_y -= delta; //up
                else
                    m_current_offset_y += delta; //down

                m_client_area.y = m_current_offset_y;
            }
        }

        private void onMouseWheel(UGUI_Event ugui_event)
        {
            ugui_event.stop_propagation = true;

            UGUI_EventMouseWheel mw = ugui_event as UGUI_EventMouseWheel;
            // Negative wheel y scrolls up, positive scrolls down, zero does nothing; propagation
            // stops in every case.
            if (0 > mw.wheel_delta.y)
            {
                scrollUp();
            }
            else if (0 < mw.wheel_delta.y)
            {
                scrollDown();
            }
        }

    }
}
