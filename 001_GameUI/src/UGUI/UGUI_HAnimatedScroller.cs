/*
 * Shows a horizontal strip of max_visible_items cells, each item_width wide, clips what lies
 * outside it, and slides one inner HBox left or right by one item or by one page. The scroll
 * methods first check the bounds against the box width, then change the target offset at once,
 * start a per-frame listener and dispatch a scroll event. Each frame the listener moves the drawn
 * offset toward the target by m_frame_delta times m_shift_speed, and detaches once it arrives. A
 * layout pass puts the box straight at the target offset. Items go into the box through
 * getClientArea.
 */
using MemoryProfiler;
using System;

namespace UGUI 
{
	public class UGUI_HAnimatedScroller : UGUI_Group
	{
		public enum EScrollMode
		{
			eByItem = 0,
			eByPage = 1,
		}

		public float 			item_width;
		public int 				max_visible_items;
		public EScrollMode		scroll_mode;	

		public float			m_shift_speed = 500.0f;

		private UGUI_HBox		m_hbox_client_area;
		/// <summary>
		/// Target x of the client box. Scrolling left lowers it, so after left scrolls it is
		/// negative, and 0 shows the first item.
		/// </summary>
		private float			m_scroll_offset_x;	

		/// <summary>
		/// Keeps the enter-frame listener from being registered twice while an animation is already
		/// running.
		/// </summary>
		bool 					m_do_animate = false;
		/// <summary>
		/// The x the box is actually drawn at during an animation. It trails m_scroll_offset_x
		/// until the two meet.
		/// </summary>
		private float			m_current_offset_x;


		public UGUI_HAnimatedScroller()
		{
			height_mode = ESizeMode.eWrap;
			clip_children = true;
		}

		public UGUI_HBox getClientArea()
		{
			return m_hbox_client_area;
		}

		public override void addChild (UGUI_Component child)
		{
			// The scroller's only direct child is the HBox, and that box alone is moved by the
			// offset.
			throw new System.Exception("To add child to HAnimatedScroller one need to use getClientArea().addChild()!");
		}

		public override void createChildren ()
		{
			base.createChildren();
			// Width comes from the item settings, e.g. 3 items of 100 give 300. This method must
			// run before any scroll check, because those checks read the box.
			width = max_visible_items * item_width;
			m_hbox_client_area = new UGUI_HBox() { width_mode = ESizeMode.eWrap, height_mode = ESizeMode.eWrap };
			base.addChild(m_hbox_client_area);
		}

		public override void updateDisplayList (float unscaled_width, float unscaled_height)
		{
			base.updateDisplayList (unscaled_width, unscaled_height);
			// Layout places the box at the target offset directly, with no animation step.
			m_hbox_client_area.x = m_scroll_offset_x;
		}

		public int current_item
		{
			get
			{
				// Truncates toward zero: an offset of -200 with item_width 100 gives -2, and -150
				// gives -1.
				return (int)(m_scroll_offset_x / item_width);
			}
			set	
			{
				// Sets the index only when it differs, and jumps there without animation through
				// scrollReset.
				if ((int)(m_scroll_offset_x / item_width) != value)
				{
					scrollReset(value);
				}
			}
		}

		public void scrollReset(int index = 0)
		{
			// Index 2 with item_width 100 gives an offset of 200. The box moves on the next layout
			// pass.
			m_scroll_offset_x = index * item_width;
			invalidateDisplayList();
		}

		public void scrollContentLeft()
		{
			if (isScrollLeftPossible())
			{
				if (scroll_mode == EScrollMode.eByItem)
				{
					m_scroll_offset_x -= item_width;
				}
				else if (scroll_mode == EScrollMode.eByPage)
				{
					// Page mode moves a whole visible width, e.g. 3 * 100 = 300.
					m_scroll_offset_x -= item_width * max_visible_items;
				}
				startAnimator();
				dispatchEvent(new UGUI_EventScroll(this, UGUI_EventScroll.EScrollDirection.eScrollLeft));
			}
		}

		public void scrollContentRight()
		{
			if (isScrollRightPossible())
			{
				if (scroll_mode == EScrollMode.eByItem)
				{
					m_scroll_offset_x += item_width;
				}
				else if (scroll_mode == EScrollMode.eByPage)
				{
					m_scroll_offset_x += item_width * max_visible_items;
				}
				startAnimator();
				dispatchEvent(new UGUI_EventScroll(this, UGUI_EventScroll.EScrollDirection.eScrollRight));
			}
		}

		public bool isScrollLeftPossible()
		{
			if (scroll_mode == EScrollMode.eByItem)
			{
				// Left is possible while the content still reaches past the right edge: content
				// 600, view 300, offset 0 gives 600 > 300, true; offset -300 gives 300 > 300,
				// false.
				if ((m_scroll_offset_x + m_hbox_client_area.width) > m_active_rectangle.width)
				{
					return true;
				}
			}
			else if (scroll_mode == EScrollMode.eByPage)
			{
				if ((m_scroll_offset_x + m_hbox_client_area.width) > m_active_rectangle.width)
				{
					return true;
				}
			}
			return false;
		}

		public bool isScrollRightPossible()
		{
			if (scroll_mode == EScrollMode.eByItem)
			{
				// Right is possible only while the content has been pushed left, that is, while
				// the offset is below zero.
				if (0.0f > m_scroll_offset_x)
				{
					return true;
				}
				return false;
			}
			else if (scroll_mode == EScrollMode.eByPage)
			{
				if(0.0f > m_scroll_offset_x)
				{
					return true;
				}
				return false;
			}
			return false;
		}

		private void startAnimator()
		{
			if (m_do_animate == false)
			{
				addEventListener(UGUI_Event.EType.eEnterFrame, onAnimateScroll);
				m_do_animate = true;
			}
		}

		private void onAnimateScroll(UGUI_Event ugui_event)
		{
			UGUI_EventEnterFrame eef = ugui_event as UGUI_EventEnterFrame;
			// With m_frame_delta 0.02 and the default speed of 500, the box moves 10 per frame.
			float speed = eef.m_frame_delta * m_shift_speed;
			float diff = m_scroll_offset_x - m_current_offset_x;
			// When the remaining distance is less than one frame's step, the box snaps to the
			// target, the listener is removed and the flag is cleared, so the next scroll
			// registers it again.
			if (System.Math.Abs(diff) < speed)
			{
				m_current_offset_x = m_scroll_offset_x;
				m_hbox_client_area.x = m_current_offset_x;
				removeEventListener(UGUI_Event.EType.eEnterFrame, onAnimateScroll);
				m_do_animate = false;
			}
			else
			{
				if (diff < 0.0f)
					m_current_offset_x -= speed;
				else
					m_current_offset_x += speed;
				m_hbox_client_area.x = m_current_offset_x;
			}
		}
	}
}
