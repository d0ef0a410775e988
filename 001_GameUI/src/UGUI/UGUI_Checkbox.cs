/*
 * Turns a label into a checkbox. A click flips current_value, which sets window_state to checked
 * or unchecked, and dispatches an event with the new value; setting current_value from code sends
 * no event. Without display elements it draws a GUI.Toggle.
 */
using UnityEngine;

namespace UGUI
{
	public class UGUI_Checkbox: UGUI_Label
	{
		public bool read_only = false;
		public bool click_can_check_only = false;

		private bool m_current_value = false;

		public UGUI_Checkbox()
		{
			window_state="unchecked";
			generate_click=true;
			mouse_opaque=true;
			addEventListener(UGUI_Event.EType.eClick,new UGUI_OnEvent(onClicked));
		}

		public bool current_value
		{
			get{ return m_current_value; }
			set{
				if(m_current_value!=value){
					m_current_value=value;
					window_state=m_current_value?"checked":"unchecked";
				}
			}
		}

		public override void onPaint(Vector2 offset)
		{
			if(hasDisplayElements()){
				base.onPaint(offset);
			}else{
				Rect rect=new Rect(offset.x+padding_left,offset.y+padding_top, m_active_rectangle.width,m_active_rectangle.height);
				GUI.Toggle(rect,current_value,text);
			}
		}

		private void onClicked(UGUI_Event ugui_event)
		{
			ugui_event.stop_propagation=true;
			if(!read_only){
				// With click_can_check_only set, a click on a checked box does nothing, so the
				// user can check but not uncheck it.
				if(!click_can_check_only || !current_value){
					toggle();
					dispatchEvent(new UGUI_EventValueBool(this,m_current_value));
				}
			}
		}

		protected virtual void toggle()
		{
			current_value = !current_value;
		}
	}
}
