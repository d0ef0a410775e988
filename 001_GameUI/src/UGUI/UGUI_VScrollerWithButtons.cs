/*
 * Wraps a UGUI_VAnimatedScroller between an up and a down button, and items go into the scroller's
 * client area. The buttons are shown only while the client area holds more children than
 * max_visible_items. Each button is enabled and fully opaque, or disabled and dimmed, according to
 * the scroller's isScrollUpPossible and isScrollDownPossible. Scroll events from the inner
 * scroller shift m_first_item by one and are sent again with this component as their source.
 * max_visible_items and first_item are passed to the scroller only in commitProperties.
 */
using System;
using UnityEngine;

namespace UGUI
{
    public class UGUI_VScrollerWithButtons :
        UGUI_VBox
    {
        private const int DEF_MAX_ITEMS = 5;

        private int m_max_visible_items = DEF_MAX_ITEMS;
        private bool m_dirty_items_size = false;

        /// <summary>
        /// This is the index of the first shown item. onScrollEvent changes it directly without the
        /// dirty flag, so that path never calls scrollReset.
        /// </summary>
        private int m_first_item;
        private bool m_dirty_first_item;

        public UGUI_Button m_button_scroll_up;
        private UGUI_VAnimatedScroller m_scroll_view;
        public UGUI_Button m_button_scroll_down;

        /// <summary>
        /// A plain field read only in createChildren. A value set after the children exist does not
        /// reach the scroller.
        /// </summary>
        public float item_height = 85;

        public UGUI_VScrollerWithButtons()
        {
            this.auto_layout = EPositioning.eNone;
            this.width_mode = ESizeMode.eWrap;
            this.height_mode = ESizeMode.eWrap;
        }

        public int max_visible_items
        {
            get
            {
                return m_max_visible_items;
            }

            set
            {
                if (m_max_visible_items != value)
                {
                    m_max_visible_items = value;
                    m_dirty_items_size = true;

                    invalidateProperties();
                }
            }
        }

        /// <summary>
        /// Through this setter, setting the index it already holds does nothing and the scroller is
        /// not reset.
        /// </summary>
        public int first_item
        {
            get
            {
                return m_first_item;
            }
            set
            {
                if (m_first_item != value)
                {
                    m_first_item = value;
                    m_dirty_first_item = true;

                    invalidateProperties();
                }
            }
        }

        public UGUI_VBox getClientArea()
        {
            return m_scroll_view.getClientArea();
        }

        public void scrollUp()
        {
            m_scroll_view.scrollUp();
        }

        public void scrollDown()
        {
            m_scroll_view.scrollDown();
        }

        /// <summary>
        /// Because this goes through first_item, calling it with the current index leaves the
        /// scroller where it is.
        /// </summary>
        public void scrollReset(int index)
        {
            first_item = index;
        }

        public override void addChild(UGUI_Component child)
        {
            // Children go into getClientArea(). Inside this class, base.addChild is used to get
            // past this override.
            throw new System.Exception("To add child to UGUI_VScrollerWithButtons one need to use getClientArea().addChild()!");
        }

        /// <summary>
        /// A hook called once from createChildren after both buttons exist. Subclasses style the
        /// buttons here.
        /// </summary>
        protected virtual void onDecorateButtons(UGUI_Button button_up, UGUI_Button button_bottom)
        {
        }

        public override void commitProperties()
        {
            if (m_dirty_items_size == true)
            {
                m_dirty_items_size = false;
                m_scroll_view.max_visible_items = max_visible_items;
            }

            if (m_dirty_first_item == true)
            {
                m_dirty_first_item = false;
                m_scroll_view.scrollReset(first_item);

                // A reset can change which directions are possible, so the button states are
                // refreshed right after it.
                setStateOfButtons();
            }
        }

        public override void createChildren()
        {
            // Children are added in the order up button, scroller, down button.
            addUpButton();

            m_scroll_view = new UGUI_VAnimatedScroller
            {
                m_name                      = "scroll_view",
                width_mode                  = ESizeMode.eWrap,
                item_height                 = item_height,
                max_visible_items           = max_visible_items,
                always_on_top               = true
            };
            base.addChild(m_scroll_view);
            m_scroll_view.getClientArea().auto_layout = EPositioning.eLeft;
            // Adding or removing client-area items triggers onItemsNumberChanged, which shows or
            // hides the buttons.
            m_scroll_view.getClientArea().addEventListener(UGUI_Event.EType.eChildrenExistanceChanged, onItemsNumberChanged);

            m_scroll_view.addEventListener(UGUI_Event.EType.eScrollEvent, onScrollEvent);

            addDownButton();
            onDecorateButtons(m_button_scroll_up, m_button_scroll_down);
        }

        private void addUpButton()
        {
            // The button starts hidden and stays hidden until the item count exceeds
            // max_visible_items. is_repeat with a 0.15 s repeat_delay lets a held press keep
            // scrolling.
            m_button_scroll_up = new UGUI_Button
            {
                m_name = "button_scroll_up",
                width = 54,
                height = 25,
                x = 5,

                report_mouse_over = true,

                visible = false,

                is_repeat = true,
                repeat_delay = 0.15f
            };
            base.addChild(m_button_scroll_up);

            m_button_scroll_up.addEventListener(UGUI_Event.EType.eClick, onClickArrowUp);
        }

        private void addDownButton()
        {
            m_button_scroll_down = new UGUI_Button
            {
                m_name = "button_scroll_down",
                width = 54,
                height = 25,
                x = 5,

                report_mouse_over = true,

                visible = false,

                is_repeat = true,
                repeat_delay = 0.15f
            };
            base.addChild(m_button_scroll_down);

            m_button_scroll_down.addEventListener(UGUI_Event.EType.eClick, onClickArrowDown);
        }

        private void onItemsNumberChanged(UGUI_Event ugui_event)
        {
            // The instigator is the client area that raised the event. For example, with max 5,
            // six children show both buttons and five hide them.
            if (ugui_event.instigator.m_children.Count > max_visible_items)
            {
                m_button_scroll_down.visible = true;
                m_button_scroll_up.visible = true;
            }
            else
            {
                m_button_scroll_down.visible = false;
                m_button_scroll_up.visible = false;
            }

            setStateOfButtons();
        }

        public virtual void onScrollUp()
        { }
        public virtual void onScrollDown()
        { }

        private void onClickArrowUp(UGUI_Event ugui_event)
        {
            scrollUp();
        }

        private void onClickArrowDown(UGUI_Event ugui_event)
        {
            scrollDown();
        }

        /// <summary>
        /// A button that cannot scroll stays visible but is disabled and drawn at alpha 0.7.
        /// </summary>
        private void setStateOfButtons()
        {

            if (!m_scroll_view.isScrollUpPossible())
            {
                m_button_scroll_up.enabled = false;
                m_button_scroll_up.color = new Color(1, 1, 1, 0.7f);
            }
            else
            {
                m_button_scroll_up.enabled = true;
                m_button_scroll_up.color = new Color(1, 1, 1);
            }

            if (!m_scroll_view.isScrollDownPossible())
            {
                m_button_scroll_down.enabled = false;
                m_button_scroll_down.color = new Color(1, 1, 1, 0.7f);

            }
            else
            {
                m_button_scroll_down.enabled = true;
                m_button_scroll_down.color = new Color(1, 1, 1);
            }
        }

        private void onScrollEvent(UGUI_Event ugui_event)
        {
            UGUI_EventScroll evt = ugui_event as UGUI_EventScroll;

            if (evt.m_scroll_direction == UGUI_EventScroll.EScrollDirection.eScrollUp)
            {
                // The index and the button states are updated before the onScrollUp hook runs. The
                // inner event is then stopped and a fresh one is sent, so listeners see this
                // component as its source.
                m_first_item--;
                setStateOfButtons();
                onScrollUp();

                ugui_event.stop_propagation = true;
                dispatchEvent(new UGUI_EventScroll(this,
                                                   UGUI_EventScroll.EScrollDirection.eScrollUp));
            }
            else
            {
                // Any direction other than up is handled as down.
                m_first_item++;
                setStateOfButtons();
                onScrollDown();

                ugui_event.stop_propagation = true;
                dispatchEvent(new UGUI_EventScroll(this,
                                                   UGUI_EventScroll.EScrollDirection.eScrollDown));
            }
        }
    }
}
