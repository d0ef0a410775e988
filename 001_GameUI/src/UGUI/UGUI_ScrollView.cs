/*
 * Scrollable container. A vertical client area holds the content and a vertical scrollbar sits
 * beside it, with children clipped to the view. Content must go through getClientArea(), because
 * addChild throws. When the client area resizes or autohide changes, commitProperties checks
 * whether the content is taller than the padded view. If it is, it shows the bar and sets its
 * range. Otherwise it hides the bar (when autohide is on) and resets the scroll to 0. Scrollbar
 * changes set scroll_value, and updateDisplayList shifts the client area up by that value snapped
 * to scroll_step.
 */
using UnityEngine;

namespace UGUI
{
	public class UGUI_ScrollView : UGUI_HBox
    {
		private bool m_autohide_scrollbar = true;
		private bool m_dirty_autohide_scrollbar = false;

		/// <summary>
		/// Read when createChildren builds the scrollbar and its bar.
		/// </summary>
		private float m_scrollbar_width = 20;

		private UGUI_Component.EPositioning m_auto_scroll_direction = EPositioning.eNone;
		private bool m_dirty_auto_scroll_command = false;

		private float m_scrollbar_height = 0;
		private float m_min_bar_height = 0;
		private bool m_dirty_min_bar_height = false;
		private bool m_dirty_scroll_step = false;
		private float m_scroll_step = 1;

		private UGUI_VBox m_client_area;
		public UGUI_VScrollBar m_vscrollbar;

		/// <summary>
		/// Wheel units are multiplied by this: a wheel delta of 3 moves the scrollbar value by 30.
		/// </summary>
		public float m_scroll_wheel_multiplier = 10;

		private bool m_dirty_scroll_value = false;
		private float m_scroll_value = 0;

		private bool m_dirty_scrollbar = false;

        public UGUI_ScrollView()
        {
            mouse_opaque = true;
            clip_children = true;
            auto_layout = EPositioning.eNone;
        }

		public bool autohide_scrollbar 
		{
			get { return m_autohide_scrollbar; }
			set 
			{
				if (m_autohide_scrollbar != value)
				{
					m_autohide_scrollbar = value;
					m_dirty_autohide_scrollbar = true;
					invalidateProperties();
				}
			}
		}

		public UGUI_Component.EPositioning auto_scroll_direction 
		{
			get { return m_auto_scroll_direction; }
		}

		public void forceAutoscroll(UGUI_Component.EPositioning auto_scroll_direction )
		{
			m_auto_scroll_direction = auto_scroll_direction;
			m_dirty_scrollbar = true;
			invalidateProperties();
			m_dirty_auto_scroll_command = true;
			invalidateDisplayList();
		}
		
		/// <summary>
		/// Returns false with no scrollbar and true when the bar is hidden. Otherwise it tests
		/// position plus visible height against bottom_value, e.g. 300 + 200 &gt;= 500.
		/// </summary>
		public bool isScrolledToBottom()
		{
			if (m_vscrollbar != null)
			{
				if (m_vscrollbar.visible)
				{
					return getScrollPosition() + getScrollHeight() >= m_vscrollbar.bottom_value;
				}
				return true;
			}
			return false;
		}

		public float scrollbar_width
		{
			get { return m_scrollbar_width; }
			set
			{
				if (m_scrollbar_width != value)
				{
					m_scrollbar_width = value;
					m_dirty_scroll_value = true;
					invalidateProperties();
				}
			}
		}

		public float min_bar_height
		{
			get { return m_min_bar_height; }
			set
			{
				if (m_min_bar_height != value)
				{
					m_min_bar_height = value;
					m_dirty_min_bar_height = true;
					invalidateProperties();
				}
			}
		}

		public float scroll_step 
		{
			get { return m_scroll_step; }
			set 
			{
				if (m_scroll_step != value)
				{
					m_scroll_step = value;
					m_dirty_scroll_step = true;
					invalidateProperties();
				}
			}
		}

		public UGUI_VBox getClientArea()
		{
			return m_client_area;
		}

		/// <summary>
		/// Changing it invalidates the display list, not the properties.
		/// </summary>
		private float scroll_value 
		{
			get { return m_scroll_value; }
			set
			{
				if (m_scroll_value != value)
				{
					m_scroll_value = value;
					m_dirty_scroll_value = true;
					invalidateDisplayList();

				}
			}
		}

		/// <summary>
		/// When the scrollbar exists, the value is written to it, and getScrollPosition reads it
		/// back from there.
		/// </summary>
		public void setScrollPosition(float v)
		{
			if (m_vscrollbar != null)
			{
				m_vscrollbar.current_value = v;
			}
			else 
			{
				scroll_value = v;
			}
		}

		private float getScrollPosition()
		{
			if (m_vscrollbar != null)
			{
				return m_vscrollbar.current_value;
			}
			else
			{
				return scroll_value;
			}
		}

		private float getScrollHeight()
		{
			if (m_vscrollbar != null)
			{
				return m_vscrollbar.visible_vertical_pixels;
			}
			else
			{
				return 0;
			}
		}

		public override void addChild(UGUI_Component child)
		{
			throw new System.Exception("You must add child to ScrollView by getClientArea().addChild() only!");
		}

		/// <summary>
		/// Indexes the client area's children directly, with no range check of its own.
		/// </summary>
		public UGUI_Component getScrolled(int i) 
		{
			return m_client_area.m_children[i];
		}

		public override void createChildren()
		{
			base.createChildren();

			// client area
			m_client_area = new UGUI_VBox()
			{
				m_name = "scrollview.m_client_area",
				percent_width = 100,
				width_mode = UGUI_Component.ESizeMode.ePercentage,
				height_mode = UGUI_Component.ESizeMode.eWrap
			};
			// base.addChild is used because this class's own addChild throws.
			base.addChild(m_client_area);

			if (width_mode == ESizeMode.eWrap)
			{
				// if scrollview wraps its content, client area should be wrap
				m_client_area.width_mode = ESizeMode.eWrap;
			}

			// A client area resize marks the scrollbar state for recomputation in
			// commitProperties.
			m_client_area.addEventListener(UGUI_Event.EType.eResize, onResizeClientArea);


            // scrollbar
            m_vscrollbar = new UGUI_VScrollBar()
                {
                    m_name = "scrollview_vscrollbar",
                    width = scrollbar_width,
                    percent_height = 100,
                    current_value = scroll_value,
                    visible = !autohide_scrollbar
                };
            base.addChild(m_vscrollbar);
            // The bar's width is set separately from the scrollbar's own width.
            m_vscrollbar.m_bar.width = scrollbar_width;
            m_vscrollbar.min_bar_height = min_bar_height;
            m_vscrollbar.addEventListener(UGUI_Event.EType.eValueFloat, onScrollbarChanged);

            addEventListener(UGUI_Event.EType.eMouseWheel, onMouseWheel);
		}


		/// <summary>
		/// Clones the view's own scrollbar_* decorations onto the scrollbar. The background goes on
		/// the scrollbar with an empty state. Up, down and hover go on its bar with the states up,
		/// down and over. The originals stay on the view.
		/// </summary>
		private void decorateScrollbar()
		{
			UGUI_DisplayElement background = this.findDecorationWithState("scrollbar_bg");
			UGUI_DisplayElement up = this.findDecorationWithState("scrollbar_up");
			UGUI_DisplayElement down = this.findDecorationWithState("scrollbar_down");
			UGUI_DisplayElement over = this.findDecorationWithState("scrollbar_hover");

			if (background != null)
			{
				UGUI_DisplayElement decoration = background.cloneMe();
				decoration.m_state = string.Empty;
				m_vscrollbar.addDisplayElement(decoration, false);
			}

			if (up != null)
			{
				UGUI_DisplayElement decoration_up = up.cloneMe();
				decoration_up.m_state = "up";
				m_vscrollbar.m_bar.addDisplayElement(decoration_up, false);
			}

			if (down != null)
			{
				UGUI_DisplayElement decoration_down = down.cloneMe();
				decoration_down.m_state = "down";
				m_vscrollbar.m_bar.addDisplayElement(decoration_down, false);
			}

			if (over != null)
			{
				UGUI_DisplayElement decoration_over = over.cloneMe();
				decoration_over.m_state = "over";
				m_vscrollbar.m_bar.addDisplayElement(decoration_over, false);
			}
		}

		private void onResizeClientArea(UGUI_Event ugui_event)
		{
			m_dirty_scrollbar = true;
			invalidateProperties();
		}

		public override void commitProperties()
		{
			// Scrollbar decorations are re-cloned only when this view's display elements are
			// dirty.
			if (m_dirty_display_elements)
			{
				decorateScrollbar();
			}

			base.commitProperties();
			if (m_dirty_min_bar_height)
			{
				m_dirty_min_bar_height = false;
				m_vscrollbar.min_bar_height = min_bar_height;
			}

			if (m_dirty_autohide_scrollbar)
			{
				m_dirty_autohide_scrollbar = false;
				// An autohide change is routed through the same visibility recomputation below.
				m_dirty_scrollbar = true;
			}
			if (m_dirty_scrollbar)
			{
				m_dirty_scrollbar = false;

				// Padded view height. For example, height 300 with padding 10+10 gives 280, so 500
				// pixels of content shows 280 at a time.
				float desired_height = height - (padding_top + padding_bottom);
				if (m_client_area.height > desired_height)
				{
					m_vscrollbar.visible_vertical_pixels = desired_height;
					m_vscrollbar.bottom_value = m_client_area.height;
					m_vscrollbar.visible = true;
				}
				else
				{
					m_vscrollbar.visible = !autohide_scrollbar;
					// When the content fits, the scroll resets to the top.
					scroll_value = 0;
				}
			}
		}

		public override void updateDisplayList(float unscaled_width, float unscaled_height)
		{
			// Only logs a non-positive size; the layout continues anyway.
			if (unscaled_width <= 0 || unscaled_height <= 0)
			{
				Log.Info("unscaled_width: " + unscaled_width + "unscaled_height: " + unscaled_height + ":\n" + ToString());
			}

			if (m_dirty_auto_scroll_command)
			{
				m_dirty_auto_scroll_command = false;
				// Only eTop and eBottom move the scroll; any other direction leaves it unchanged.
				switch (auto_scroll_direction)
				{
					case EPositioning.eTop:
						{
							setScrollPosition(0);
						}
						break;
					case EPositioning.eBottom:
						{
							setScrollPosition(m_vscrollbar.bottom_value);
						}
						break;
					default:
						{
							// do nothing
						}
						break;
				}
			}

			// update children location
			base.updateDisplayList(unscaled_width, unscaled_height);

			// check if we need scrollbar
			float desired_height = unscaled_height - (padding_bottom + padding_top);
			float client_height = m_client_area.height;
			// Compares against the unscaled height passed in, not the height used in
			// commitProperties.
			if (client_height <= desired_height)
			{
				if (m_vscrollbar.visible)
				{
					// if scrollbar visible, but shouldn't, make it hidden
					m_dirty_scrollbar = true;
					invalidateProperties();
				}
			}
			else 
			{
				if (m_vscrollbar.visible == false)
				{
					// if scrollbar hidden, but should be visible, make it visible
					m_dirty_scrollbar = true;
					invalidateProperties();
					// When the content starts to overflow, the last autoscroll direction is
					// applied again, so a view set to eBottom jumps to the end.
					forceAutoscroll(m_auto_scroll_direction);
				}
			}

			// scroll the content
			if (m_dirty_scroll_value)
			{
				m_dirty_scroll_value = false;

				// Snaps to whole steps. A value of 37 with step 10 rounds 3.7 to 4, so the client
				// area moves to y = -40. A step of 1 just rounds to whole pixels.
				float snap_value = Mathf.RoundToInt(scroll_value / scroll_step) * scroll_step;
				m_client_area.move(m_client_area.x, -snap_value);
			}
		}

		private void onScrollbarChanged(UGUI_Event ugui_event)
		{
			
			scroll_value = m_vscrollbar.current_value;
			m_dirty_scroll_value = true;
			invalidateDisplayList();
		}

		private void onMouseWheel(UGUI_Event ugui_event)
		{
			ugui_event.stop_propagation = true;
			UGUI_EventMouseWheel wheelevent = ugui_event as UGUI_EventMouseWheel;
            // The wheel changes the scrollbar's value rather than scroll_value directly. The event
            // is assumed to be a mouse-wheel event.
            m_vscrollbar.current_value += m_scroll_wheel_multiplier * wheelevent.wheel_delta.y;
		}
	}
}
