/*
 * Lays out a vertical strip of tab buttons, held in a scroller, beside a relative layout that
 * holds the pages. addPage appends a button and a page together, so index i in m_vbox_buttons_bar
 * and index i in m_pages_layout always refer to the same tab. Setting active_page hides the old
 * page, marks its button "inactive", shows the new page, marks its button "active" and sends an
 * int event. Drop, mouse-enter and mouse-leave callbacks receive the button's index.
 * buttons_on_left and the tab sizes take effect in commitProperties.
 */
using System;
using System.Linq;
using UnityEngine;

namespace UGUI
{
    public class UGUI_VTabLayout :
        UGUI_HBox
    {
        public delegate void OnDropOnPageButton(int page);
        /// <summary>
        /// The drop callback receives the value from findChildIndex without any check, so it can be
        /// -1.
        /// </summary>
        public OnDropOnPageButton m_callback_on_drop_on_pagebutton;

        public delegate void OnPageButton(int page);
        public OnPageButton m_callback_on_mouse_enter_page_button;

        public OnPageButton m_callback_on_mouse_leave_page_button;

        private UGUI_VScrollerWithButtons m_scroller_buttons;

        public UGUI_VBox              m_vbox_buttons_bar;
        public UGUI_RelativeLayout    m_pages_layout;


        private bool  m_buttons_on_left                      = true;
        private bool  m_dirty_buttons_on_left                = false;

        private float m_tab_button_width                     = 40;
        private float m_tab_button_height                    = 40;
        private bool  m_dirty_tab_button_size                = false;

        /// <summary>
        /// -1 means no page is active.
        /// </summary>
        private int m_active_page                            = -1;

        public UGUI_VTabLayout()
        {
        }

        public bool buttons_on_left
        {
            set
            {
                if (m_buttons_on_left != value)
                {
                    m_buttons_on_left = value;
                    m_dirty_buttons_on_left = true;
                    invalidateProperties();
                }
            }
            get
            {
                return m_buttons_on_left;
            }
        }

        public float tab_button_width
        {
            set
            {
                if (m_tab_button_width != value)
                {
                    m_tab_button_width = value;
                    m_dirty_tab_button_size = true;
                    invalidateProperties();
                }
            }
            get
            {
                return m_tab_button_width;
            }
        }

        public float tab_button_height
        {
            set
            {
                if (m_tab_button_height != value)
                {
                    m_tab_button_height = value;
                    m_dirty_tab_button_size = true;
                    invalidateProperties();
                }
            }
            get
            {
                return m_tab_button_height;
            }
        }

        public override void createChildren()
        {
            base.createChildren();

            this.auto_layout = EPositioning.eTop;

            m_scroller_buttons = new UGUI_VScrollerWithButtons
            {
                m_name = "vtab_scroller_buttons",
                width_mode = ESizeMode.eWrap,
                percent_height = 100,
                padding_left = 5,
                padding_right = 5

            };

            m_pages_layout      = new UGUI_RelativeLayout
                                    {
                                        m_name = "vtab_pages_layout",
                                        percent_width = 100,
                                        percent_height = 100,
                                        clip_children = true
                                    };

            // This creates the initial order of the two children directly, so the dirty flag is
            // cleared just afterwards.
            if (buttons_on_left == true)
            {
                addChild(m_scroller_buttons);
                addChild(m_pages_layout);
            }
            else
            {
                addChild(m_pages_layout);
                addChild(m_scroller_buttons);
            }
            m_dirty_buttons_on_left = false;
            m_vbox_buttons_bar = new UGUI_VBox
            {
                m_name                      = "vtab_buttons_vbox",
                x                           = 0,
                padding_left                = 1,
                padding_right               = 1,
                padding_bottom              = 1,
                padding_top                 = 1,
                width_mode                  = ESizeMode.eWrap,
                height_mode                 = ESizeMode.eWrap
            };

            // The button bar is added through getClientArea() because the scroller's own addChild
            // throws.
            m_scroller_buttons.getClientArea().addChild(m_vbox_buttons_bar);
        }

        public virtual void decoratePageButton(UGUI_VTabPageButton page_button)
        {
        }

        public int addPage(string name,
                           UGUI_Component page)
        {
            UGUI_VTabPageButton         tab_button;

            // page_number is taken from the page count before the new page is added, so it equals
            // the index returned. For example, with two pages already present, both are 2.
            tab_button  = new UGUI_VTabPageButton
            {
                m_name             = "vtab_page_button "+ page.m_name,
                title             = name,
                width             = tab_button_width,
                height            = tab_button_height,
                accept_drop       = true,
                page_number = m_pages_layout.m_children.Count,
                window_state = "inactive",
                report_mouse_over = true
            };
            // The button is added to the bar before decoratePageButton runs, so the hook sees it
            // in place.
            m_vbox_buttons_bar.addChild(tab_button);

            decoratePageButton(tab_button);

            tab_button.addEventListener(UGUI_Event.EType.eClick,
                                        onPageButton);
            tab_button.addEventListener(UGUI_Event.EType.eDrop,
                                        onDropOnPageButton);

            tab_button.addEventListener(UGUI_Event.EType.eMouseEnter,
                                        onMouseEnterPageButton);
            tab_button.addEventListener(UGUI_Event.EType.eMouseLeave,
                                        onMouseLeavePageButton);

            m_pages_layout.addChild(page);
            m_pages_layout.addRule(page,
                    new UGUI_RelativeLayout.RuleDescription
                    {
                        h_rule = EPositioning.eLeft,
                        v_rule = EPositioning.eTop
                    });

            // Every new page starts hidden. Only the first page added to an empty layout is
            // activated, which makes it visible.
            page.visible = false;
            if (active_page == -1)
            {
                active_page = (m_pages_layout.m_children.Count - 1);
            }

            invalidateDisplayList();
            return m_pages_layout.m_children.Count - 1;
        }

        public void setPageTooltip(int index, string tooltip)
        {
            // A null or empty tooltip only hides the tooltip. The old tooltip text stays on the
            // button.
            if (string.IsNullOrEmpty(tooltip) == true)
            {
                m_vbox_buttons_bar.m_children[index].show_tooltip = false;
            }
            else
            {
                m_vbox_buttons_bar.m_children[index].tooltip_text = tooltip;
                m_vbox_buttons_bar.m_children[index].show_tooltip = true;
            }
        }

        public void setPageIcons(int index,
                                 SimpleGraphics.IconData active_icon,
                                 SimpleGraphics.IconData inactive_icon)
        {
            UGUI_VTabPageButton tab_button  = m_vbox_buttons_bar.m_children[index] as UGUI_VTabPageButton;

            tab_button.active_icon   = active_icon;
            tab_button.inactive_icon = inactive_icon;
            // A non-null active icon clears the title, so the tab shows only its icons.
            if (null != active_icon)
            {
                tab_button.title     = string.Empty;
            }
        }

        public void removePages()
        {
            // Pairs are detached from the front until none remain. The active index is then reset
            // without deactivation calls or an event.
            while (numPages() > 0)
            {
                UGUI_Component  comp    = m_vbox_buttons_bar.m_children[0];

                m_vbox_buttons_bar.detachChild(comp);

                UGUI_Component  comp2    = m_pages_layout.m_children[0];

                m_pages_layout.detachChild(comp2);
            }
            m_active_page = -1;
        }

        public void removePage(int index)
        {
            if (m_vbox_buttons_bar.m_children.Count <= index)
            {
                throw new System.Exception("removePage: index out of range " + index);
            }
            UGUI_Component page = m_vbox_buttons_bar.m_children[index];
            m_vbox_buttons_bar.detachChild(page);

            UGUI_Component page2 = m_pages_layout.m_children[index];
            m_pages_layout.detachChild(page2);

            // Example: with pages 0 to 3 and page 2 active, removing page 0 makes the active index
            // 1. Removing page 2 itself activates index min(2, 2) = 2, which is the old page 3.
            if (index < m_active_page)
            {
                m_active_page--;
            }
            else if (index == m_active_page)
            {
                // Setting -1 first makes the setter's deactivatePage call do nothing, because the
                // old index now points at a different page.
                m_active_page = -1;
                if (numPages() > 0)
                {
                    active_page = Mathf.Min(index, numPages() - 1);
                }
            }
        }

        private void onPageButton(UGUI_Event ugui_event)
        {
            // The page is identified by which button raised the click. A button that is not in the
            // bar throws.
            int index   = m_vbox_buttons_bar.findChildIndex(ugui_event.current_instigator);

            if (index == -1)
            {
                throw new System.Exception("unknown page button");
            }

            active_page = index;
        }

        private void onDropOnPageButton(UGUI_Event ugui_event)
        {
            ugui_event.stop_propagation = true;

            int index   = m_vbox_buttons_bar.findChildIndex(ugui_event.current_instigator);

            if (m_callback_on_drop_on_pagebutton != null)
            {
                Log.Info("callback on drop on page!");
                m_callback_on_drop_on_pagebutton(index);
            }
        }

        public int numPages()
        {
            return m_pages_layout.m_children.Count;
        }

        public UGUI_Component getPage(int index)
        {
            if (index < m_pages_layout.m_children.Count)
            {
                return m_pages_layout.m_children[index];
            }

            return null;
        }

        public int active_page
        {
            get
            {
                return m_active_page;
            }
            set
            {
                if (m_active_page != value)
                {
                    deactivatePage(m_active_page);

                    // The stored value is clamped to 0..numPages(), and activatePage ignores
                    // out-of-range values. Example: with 3 pages, setting 7 stores 3 and shows no
                    // page, while setting -1 stores 0.
                    m_active_page = Mathf.Max(0,
                                              Mathf.Min(value,
                                                        numPages()));
                    activatePage(m_active_page);
                }
            }
        }

        private void activatePage(int page)
        {
            if ((0 > page) ||
                (numPages() <= page))
                return;

            m_pages_layout.m_children[page].visible = true;
            m_vbox_buttons_bar.m_children[page].window_state = "active";

            onActivatePage(page);
            // The event is sent after the onActivatePage hook and carries the new page index.
            dispatchEvent(new UGUI_EventValueInt(this, page));
        }
        private void deactivatePage(int page)
        {
            if ((0 > page) ||
                (numPages() <= page))
                return;

            m_pages_layout.m_children[page].visible = false;
            m_vbox_buttons_bar.m_children[page].window_state = "inactive";

            onDeactivatePage(page);
        }

        public virtual void onActivatePage(int page)
        {
        }

        public virtual void onDeactivatePage(int page)
        {
        }

        public override void commitProperties()
        {
            base.commitProperties();

            if (m_dirty_buttons_on_left == true)
            {
                m_dirty_buttons_on_left = false;

                // Both children are added again in the new order.
                if (buttons_on_left == true)
                {
                    addChild(m_scroller_buttons);
                    addChild(m_pages_layout);
                }
                else
                {
                    addChild(m_pages_layout);
                    addChild(m_scroller_buttons);
                }
            }
            if (m_dirty_tab_button_size == true)
            {
                m_dirty_tab_button_size = false;

                // The new size goes to every existing button. Buttons created later take the size
                // in addPage.
                foreach (UGUI_Component component in m_vbox_buttons_bar.m_children)
                {
                    component.width = tab_button_width;
                    component.height = tab_button_height;
                }
            }
        }

        private void onMouseEnterPageButton(UGUI_Event ugui_event)
        {
            if (m_callback_on_mouse_enter_page_button != null)
            {
                m_callback_on_mouse_enter_page_button(m_vbox_buttons_bar.findChildIndex(ugui_event.current_instigator));
            }
        }

        private void onMouseLeavePageButton(UGUI_Event ugui_event)
        {
            if (m_callback_on_mouse_leave_page_button != null)
            {
                m_callback_on_mouse_leave_page_button(m_vbox_buttons_bar.findChildIndex(ugui_event.current_instigator));
            }
        }

    }
}
