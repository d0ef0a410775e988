/*
 * Queues UI events and delivers them in one pass. Each dequeued event climbs from its instigator
 * through the parents, then goes to any global listener for its type. Components can be marked so
 * that their pending events are dropped; the marks are cleared once the queue is empty.
 */
using System;
using System.Collections.Generic;

namespace UGUI
{
	public class UGUI_EventsManager
	{
		protected Dictionary< int, UGUI_OnEvent > m_global_events_listeners = new Dictionary<int, UGUI_OnEvent >();
		public Queue< UGUI_Event > m_events_queue = new Queue<UGUI_Event>();
		List< int > m_components_to_remove = new List<int>();

		public UGUI_EventsManager()
		{
		}

		public void addEvent( UGUI_Event ugui_event )
		{
			m_events_queue.Enqueue( ugui_event );
		}

		public void removeEventsForInstigator( UGUI_Component instigator )
		{
			// Marked by window id. The mark applies to every event still queued until
			// processEvents ends.
			m_components_to_remove.Add( instigator.window_id );
		}

		public void addGlobalEventListener( UGUI_Event.EType event_type, UGUI_OnEvent event_callback )
		{
			UGUI_OnEvent existing_callback;
			if ( m_global_events_listeners.TryGetValue( (int)event_type, out existing_callback ) )
			{
				// Listeners for one type are combined into one multicast delegate, so adding the
				// same callback twice makes it run twice.
				m_global_events_listeners[(int)event_type] = existing_callback + event_callback;
			}
			else
			{
				m_global_events_listeners.Add( (int)event_type, event_callback );
			}
		}

		public void removeGlobalEventListener( UGUI_Event.EType event_type, UGUI_OnEvent event_callback )
		{
			UGUI_OnEvent existing_callback;
			if ( m_global_events_listeners.TryGetValue( (int)event_type, out existing_callback ) )
			{
				// Removes one registration of the callback. When none remain, the key is dropped,
				// so the lookup in processEvents misses.
				existing_callback -= event_callback;
				if( null != existing_callback )
				{
					m_global_events_listeners[(int)event_type] = existing_callback;
				}
				else
				{
					m_global_events_listeners.Remove( (int)event_type );
				}
			}
		}

		public void processEvents()
		{
			// Events queued by handlers during this loop are processed in the same call, because
			// the count is checked on each pass.
			while( 0 < m_events_queue.Count )
			{
				UGUI_Event ugui_event = m_events_queue.Dequeue();
				bool events_should_be_removed = null == ugui_event.instigator ? false : m_components_to_remove.Contains( ugui_event.instigator.window_id );
				if ( !events_should_be_removed )
				{
					if ( null != ugui_event.instigator )
					{
						// Events without an instigator skip propagation but still reach global
						// listeners.
						propagateEvent( ugui_event.instigator, ugui_event );
					}
					UGUI_OnEvent global_callback;
					if ( m_global_events_listeners.TryGetValue( (int)ugui_event.type, out global_callback ) )
					{
						// Global listeners run even when propagation was stopped.
						global_callback.Invoke( ugui_event );
					}
				}
			}
			m_components_to_remove.Clear();
		}

		public void propagateEvent( UGUI_Component current_instigator, UGUI_Event ugui_event )
		{
			if ( current_instigator.canHandleEvent( ugui_event.type ) )
			{
				ugui_event.current_instigator = current_instigator;
				current_instigator.handleEvent( ugui_event );
			}
			if ( !ugui_event.stop_propagation )
			{
				if ( null != current_instigator.m_parent )
				{
					propagateEvent( current_instigator.m_parent, ugui_event );
				}
			}
		}
	}
}
