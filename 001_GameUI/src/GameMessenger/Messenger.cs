/*
 * Broadcasts parameterless callbacks keyed by string event names through a dictionary shared with
 * MessengerInternal. AddListener and RemoveListener combine or remove one handler in that name's
 * entry, calling MessengerInternal hooks around the change. Broadcast does nothing for a name with
 * no entry and otherwise invokes the stored delegate, which runs every combined handler in the
 * order added.
 */
using System;
using System.Collections.Generic;

namespace GameMessenger
{
    // Broadcaster
    public static class Messenger
    {
        private static Dictionary<string, Delegate> eventTable = MessengerInternal.eventTable;


        // Add function to observer
        public static void AddListener(string eventType, Callback handler)
        {
            MessengerInternal.OnListenerAdding(eventType, handler);
            // The indexer read throws KeyNotFoundException if the name has no entry at this point;
            // adding to a null entry simply yields the handler.
            eventTable[eventType] = (Callback)eventTable[eventType] + handler; // add function as a "combine" with existing function for this event type
        }


        // Remove it
        public static void RemoveListener(string eventType, Callback handler)
        {
            MessengerInternal.OnListenerRemoving(eventType, handler);
            eventTable[eventType] = (Callback)eventTable[eventType] - handler;
            MessengerInternal.OnListenerRemoved(eventType);
        }


        // Broadcast the signal
        public static void Broadcast(string eventType)
        {
            Broadcast(eventType, MessengerInternal.DEFAULT_MODE);
        }

        public static void Broadcast(string eventType, MessengerMode mode)
        {
            MessengerInternal.OnBroadcasting(eventType, mode);
            Delegate del;
            if (eventTable.TryGetValue(eventType, out del))
            {
                // A null entry fails this cast as well and reaches the throw.
                Callback callback = del as Callback;
                if (callback != null)
                {
                    // invoke callback functions
                    callback();
                }
                else
                {
                    throw MessengerInternal.CreateBroadcastSignatureException(eventType);
                }
            }
        }
    }
}
