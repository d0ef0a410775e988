/*
 * Turns a label into a button whose window_state moves between up, over and down on mouse enter,
 * leave, down and up. It draws a plain GUI.Button when there are no display elements. Turning on
 * is_repeat, which is stored in accept_drag, adds handlers: mouse down registers a timer with the
 * layout manager, and that timer sends extra clicks while the pointer stays over the button. Mouse
 * up, turning repeat off and destroy all unregister the timer.
 */
using UnityEngine;

namespace UGUI
{
	public class UGUI_Button: UGUI_Label
	{
		public bool m_is_mouse_over = false;
		public bool m_is_button_down = false;
		
		public float repeat_delay = 0.1f;
		
		UGUI_TimersManager.Timer m_timer_repeat_click;

		public UGUI_Button()
		{
			mouse_opaque=true;
			generate_click=true;
			report_mouse_over=true;
			window_state="up";
		}

		public bool is_repeat{
			get{ return accept_drag; }
			set{
				if(accept_drag!=value){
					accept_drag=value;
					if(accept_drag){
						addEventListener(UGUI_Event.EType.eMouseDown,new UGUI_OnEvent(onStartRepeat));
						addEventListener(UGUI_Event.EType.eMouseUp,new UGUI_OnEvent(onEndRepeat));
					}else{
						// Stops a running repeat before the handlers go, so no timer is left
						// ticking; null is passed because there is no event.
						if(m_timer_repeat_click!=null) onEndRepeat(null);
						removeEventListener(UGUI_Event.EType.eMouseDown,new UGUI_OnEvent(onStartRepeat));
						removeEventListener(UGUI_Event.EType.eMouseUp,new UGUI_OnEvent(onEndRepeat));
					}
				}
			}
		}

		void onStartRepeat(UGUI_Event ugui_event)
		{
			// Drops any timer left from an earlier press so only one runs at a time.
			removeRepeatTimer();
			ugui_event.stop_propagation=true;
			// The first tick waits twice the period: with the default 0.1, the first repeated
			// click comes at 0.2 and then every 0.1.
			m_timer_repeat_click=new UGUI_TimersManager.Timer(){
				due_time=repeat_delay*2.0f,
				repeat=true,
				period=repeat_delay,
				callback=onDragOverRepeatButton
			};
			m_layout_manager.m_timers_manager.registerTimer(m_timer_repeat_click);
		}

		void onEndRepeat(UGUI_Event ugui_event)
		{
			if(ugui_event!=null)
				ugui_event.stop_propagation=true;
			removeRepeatTimer();
		}

		void removeRepeatTimer()
		{
			if(m_timer_repeat_click!=null){
				m_layout_manager.m_timers_manager.unregisterTimer(m_timer_repeat_click);
				m_timer_repeat_click=null;
			}
		}

		public override void onDestroy ()
		{
			removeRepeatTimer();
			base.onDestroy ();
		}
		
		/// <summary>
		/// Each tick sends one more click while the pointer is over the button. Returning true
		/// keeps the timer alive only while the button is enabled in the hierarchy; false ends the
		/// repeat.
		/// </summary>
		bool onDragOverRepeatButton(UGUI_TimersManager.Timer timer)
		{
			if(isEnabledInHierarchy()){
				if(m_is_mouse_over)
					dispatchEvent(new UGUI_EventMouseButton(UGUI_Event.EType.eClick, this, m_layout_manager.getMousePosition(), 0));
				return true;
			}
			return false;
		}
			
		public override void createChildren()
		{
			base.createChildren();
			// Clears the hover flag so a rebuilt button starts out not hovered.
			m_is_mouse_over=false;
			addEventListener(UGUI_Event.EType.eMouseEnter,new UGUI_OnEvent(onMouseEnter));
			addEventListener(UGUI_Event.EType.eMouseLeave,new UGUI_OnEvent(onMouseLeave));
			addEventListener(UGUI_Event.EType.eMouseDown,new UGUI_OnEvent(onMouseDown));
			addEventListener(UGUI_Event.EType.eMouseUp,new UGUI_OnEvent(onMouseUp));
		}		

		public override void onPaint(Vector2 offset)
		{
			Rect rect=new Rect(offset.x+padding_left,offset.y+padding_top, m_active_rectangle.width,m_active_rectangle.height);
			if(hasDisplayElements()){
				base.onPaint(offset);
			}else{
				GUI.Button(rect,text);
			}
		}

		void onMouseEnter(UGUI_Event ugui_event)
		{
			m_is_mouse_over=true;
			if("up"==window_state)
				window_state="over";
		}

		void onMouseLeave(UGUI_Event ugui_event)
		{
			m_is_mouse_over=false;
			m_is_button_down=false;
			// A disabled button keeps its current state when the pointer leaves.
			if(isEnabledInHierarchy())
				window_state="up";
		}

		void onMouseDown(UGUI_Event ev)
		{
			if(isEnabledInHierarchy()){
				window_state="down";
				m_is_button_down=true;
			}
		}

		void onMouseUp(UGUI_Event ev)
		{
			// Only a release that follows a press on this button returns it to over.
			if(m_is_button_down){
				m_is_button_down=false;
				if(isEnabledInHierarchy())
					window_state="over";
			}
		}
	}
}
