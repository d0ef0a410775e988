/*
 * Centres a horizontal animated scroller in a relative layout, with a shift button on each edge.
 * Items go into the scroller's client box; when its child count changes, the buttons are shown
 * only if there are more items than max_visible_items and a scroll that way is possible. Otherwise
 * both buttons are hidden and the scroll is reset to the start. The left button moves the content
 * right, showing earlier items, and the right button moves it left; after each click both buttons
 * are updated again.
 */
using System;

namespace UGUI
{
	public class UGUI_HScrollerWithButtons : UGUI_RelativeLayout
	{
		/// <summary>
		/// Copied into the inner scroller in createChildren, so set this and max_visible_items
		/// before that runs.
		/// </summary>
		public float item_width;
		public int max_visible_items;


		//containment
		protected UGUI_HAnimatedScroller		    m_hscroller_items;
		public	UGUI_Button							m_button_shift_left;
		public	UGUI_Button							m_button_shift_right;

		public UGUI_HScrollerWithButtons() { }

		public UGUI_HBox getClientArea()
		{
			return m_hscroller_items.getClientArea();
		}

		public override void addChild (UGUI_Component child)
		{
			throw new Exception("To add child to UGUI_HScrollerWithButtons one need to use getClientArea().addChild()!");
		}

		/// <summary>
		/// Adds a direct child of the layout, beside the scroller and the buttons.
		/// </summary>
		public void addControl(UGUI_Component control)
		{
			base.addChild(control);
		}

		/// <summary>
		/// Called once, after both buttons are added and wired, so a subclass can give them looks
		/// or size.
		/// </summary>
		protected virtual void onDecorateButtons(UGUI_Button button_left, UGUI_Button button_right)
		{}

		public override void createChildren()
		{
			base.createChildren();
			mouse_opaque = true;

			m_hscroller_items 	= new UGUI_HAnimatedScroller() { width = max_visible_items * item_width, height_mode = ESizeMode.eWrap, max_visible_items = max_visible_items, item_width = item_width };
			base.addChild(m_hscroller_items);
			addRule(m_hscroller_items, new UGUI_RelativeLayout.RuleDescription() { h_rule = EPositioning.eCenter, h_param = 0, v_rule = EPositioning.eCenter, v_param = 0 });
			// The client box raises this event as items are added or removed, and that keeps the
			// button visibility current.
			m_hscroller_items.getClientArea().addEventListener(UGUI_Event.EType.eChildrenExistanceChanged, onItemsNumberChanged);

			addShiftButtons();
		}

		private void addShiftButtons()
		{
			//add shift buttons
			m_button_shift_left = new UGUI_Button() { visible = false };
			base.addChild(m_button_shift_left);
			addRule(m_button_shift_left, new UGUI_RelativeLayout.RuleDescription() { h_rule = EPositioning.eLeft, h_param = 0,  v_rule = EPositioning.eCenter, v_param = 0 });
			m_button_shift_left.addEventListener(UGUI_Event.EType.eClick, onClickShiftLeft);

			m_button_shift_right = new UGUI_Button() { visible = false };
			base.addChild(m_button_shift_right);
			addRule(m_button_shift_right, new UGUI_RelativeLayout.RuleDescription() { h_rule = EPositioning.eRight, h_param = 0, v_rule = EPositioning.eCenter, v_param = 0 });
			m_button_shift_right.addEventListener(UGUI_Event.EType.eClick, onClickShiftRight);

			onDecorateButtons(m_button_shift_left, m_button_shift_right);
		}

		private void onItemsNumberChanged(UGUI_Event ugui_event)
		{
			// instigator is the client box; e.g. with 3 visible, a 4th item lets the buttons show,
			// while 3 or fewer hide them and go back to offset 0.
			if (ugui_event.instigator.m_children.Count > max_visible_items)
			{
				m_button_shift_left.visible = m_hscroller_items.isScrollRightPossible();
				m_button_shift_right.visible = m_hscroller_items.isScrollLeftPossible();
			}
			else
			{
				m_button_shift_left.visible = false;
				m_button_shift_right.visible = false;
				m_hscroller_items.scrollReset();
			}
		}

		private void onClickShiftLeft(UGUI_Event ugui_event)
		{
			// The left button brings earlier items into view, so its own visibility follows
			// isScrollRightPossible.
			m_hscroller_items.scrollContentRight();
			m_button_shift_left.visible = m_hscroller_items.isScrollRightPossible();
			m_button_shift_right.visible = m_hscroller_items.isScrollLeftPossible();
		}

		private void onClickShiftRight(UGUI_Event ugui_event)
		{
			m_hscroller_items.scrollContentLeft();			
			m_button_shift_left.visible = m_hscroller_items.isScrollRightPossible();
			m_button_shift_right.visible = m_hscroller_items.isScrollLeftPossible();
		}
	}
}
