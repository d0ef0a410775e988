/*
 * Defines the UGUI_OnEvent callback type and a contract for adding and removing callbacks per
 * event type, dispatching events, and checking whether an event type can be handled before
 * handling it.
 */
namespace UGUI
{
	public delegate void UGUI_OnEvent (UGUI_Event ugui_event);
	
	public interface UGUI_IEventDispatcher
	{
		void addEventListener (UGUI_Event.EType event_type, UGUI_OnEvent event_callback);

		void removeEventListener (UGUI_Event.EType event_type, UGUI_OnEvent event_callback);
		
		void dispatchEvent (UGUI_Event ugui_event);
		
		bool canHandleEvent (UGUI_Event.EType event_type);
		
		void handleEvent (UGUI_Event ugui_event);
	}
}
