using System;
using System.Collections.Generic;

namespace GameMessenger {
    /*
    This is a modified version of the C# messenger, adapted for the Unity3d environment; and using pascal-case keys to make it compliant with the other code in this repository.

    Implements a Messenger between classes and game objects that need to
    communicate with one another but want to stay decoupled.

    It uses a string key to trigger the events, and each key can invoke multiple
    Callbacks with the same signature. There's no compile time type safety for registering
    event handlers or for invoking events. For more information about the pattern
    see http://en.wikipedia.org/wiki/Publish%E2%80%93subscribe_pattern

    Internally the MessengerInternal class is used which does all the work.
    */

    /// <summary>
    /// Manager for various useful Event mechanics that the GameObject Messenger library supports with
    /// one argument.
    /// </summary>
    public static class Messenger<T> {

        /// registered handlers group according to type
        private static Dictionary<string, Delegate> eventTable = MessengerInternal.eventTable;

        /// <summary>
        /// Registers the specified handler to respond to event.
        /// </summary>
        /// <param name="eventType"> The event. </param>
        /// <param name="handler"> The callback. </param>
        static public void AddListener(String eventType, Callback<T> handler)
        {
            // The stored entry is read with the indexer, so the key must exist by the time the sum
            // below runs, and OnListenerAdding is called first. If the stored delegate has a different
            // signature, the cast throws InvalidCastException. A stored null casts to null, and
            // null + handler gives just the handler.
            MessengerInternal.OnListenerAdding(eventType, handler);
            // This table is shared by every Messenger arity, so one key holds exactly one
            // signature. Adding the same handler twice makes it run twice per broadcast.
            eventTable[eventType] = (Callback<T>)eventTable[eventType] + handler;
        }

        /// <summary>
        /// Removes the event handler.
        /// </summary>
        /// <param name="eventType"> The event. </param>
        /// <param name="handler"> The associated callback. </param>
        static public void RemoveListener(String eventType, Callback<T> handler)
        {
            MessengerInternal.OnListenerRemoving(eventType, handler);
            // Removing a handler that is not registered leaves the list unchanged. Removing the
            // last one leaves null stored under the key, and OnListenerRemoved is then handed that
            // key.
            eventTable[eventType] = (Callback<T>)eventTable[eventType] - handler;
            MessengerInternal.OnListenerRemoved(eventType);
        }

        /// <summary>
        /// Invoke the specified event and associated handlers with one arg and the default mode.
        /// </summary>
        static public void Broadcast(String eventType, T arg1)
        {
            Broadcast(eventType, arg1, MessengerInternal.DEFAULT_MODE);
        }

        /// <summary>
        /// Invoke the specified event and associated handlers with one arg and explicit mode.
        /// </summary>
        /// <param name="mode">A Messenger mode that determines the result when no handler is found for the event.</param>
        static public void Broadcast(String eventType, T arg1, MessengerMode mode)
        {
            // OnBroadcasting is called before the lookup even when the key has no entry. The mode
            // only goes there; this method never reads it.
            MessengerInternal.OnBroadcasting(eventType, mode);
            Delegate d;
            // A key that has no entry invokes nothing and throws nothing here.
            if (eventTable.TryGetValue(eventType, out d))
            {
                // `as` gives null both for a delegate of another signature and for a stored null.
                // Either way the exception below is thrown.
                var callback = d as Callback<T>;
                if (callback != null) {
                    // Handlers run in the order they were added. An exception from one stops the
                    // rest and goes up to the broadcaster.
                    callback(arg1);
                } else {
                    throw MessengerInternal.CreateBroadcastSignatureException(eventType);
                }
            }
        }
    }

    /// <summary>
    /// Manager for various useful Event mechanics that the GameObject Messenger library supports with 2
    /// arguments.
    /// </summary>
	public static class Messenger<T, U> {

        /// registered handlers group according to type
        private static Dictionary<string, Delegate> eventTable = MessengerInternal.eventTable;

        /// <summary>
        /// Registers the specified handler to respond to event.
        /// </summary>
        /// <param name="eventType"> The event. </param>
        /// <param name="handler"> The callback. </param>
        static public void AddListener(String eventType, Callback<T, U> handler)
        {
            MessengerInternal.OnListenerAdding(eventType, handler);
            // Same rules as the one-argument AddListener. A key first registered with another
            // arity fails the cast.
            eventTable[eventType] = (Callback<T, U>)eventTable[eventType] + handler;
        }

        /// <summary>
        /// Removes the event handler.
        /// </summary>
        /// <param name="eventType"> The event. </param>
        /// <param name="handler"> The associated callback. </param>
        static public void RemoveListener(String eventType, Callback<T, U> handler)
        {
            MessengerInternal.OnListenerRemoving(eventType, handler);
            // Removing the last handler can leave null stored under the key.
            eventTable[eventType] = (Callback<T, U>)eventTable[eventType] - handler;
            MessengerInternal.OnListenerRemoved(eventType);
        }

        /// <summary>
        /// Invoke the specified event and associated handlers with two args and the default mode.
        /// </summary>
        static public void Broadcast(String eventType, T arg1, U arg2)
        {
            Broadcast(eventType, arg1, arg2, MessengerInternal.DEFAULT_MODE);
        }

        /// <summary>
        /// Invoke the specified event and associated handlers with two args and explicit mode.
        /// </summary>
        /// <param name="mode">A Messenger mode that determines the result when no handler is found for the event.</param>
        static public void Broadcast(String eventType, T arg1, U arg2, MessengerMode mode)
        {
            MessengerInternal.OnBroadcasting(eventType, mode);
            Delegate d;
            // As in the one-argument Broadcast, a missing key is silent, while a stored null or a
            // mismatched signature throws.
            if (eventTable.TryGetValue(eventType, out d))
            {
                var callback = d as Callback<T, U>;
                if (callback != null) {
                    callback(arg1, arg2);
                } else {
                    throw MessengerInternal.CreateBroadcastSignatureException(eventType);
                }
            }
        }
    }

    /// <summary>
    /// Manager for various useful Event mechanics that the GameObject Messenger library supports with 3
    /// arguments.
    /// </summary>
	public static class Messenger<T, U, V> {

        /// registered handlers group according to type
        private static Dictionary<string, Delegate> eventTable = MessengerInternal.eventTable;

        /// <summary>
        /// Registers the specified handler to respond to event.
        /// </summary>
        /// <param name="eventType"> The event. </param>
        /// <param name="handler"> The callback. </param>
        static public void AddListener(String eventType, Callback<T, U, V> handler)
        {
            MessengerInternal.OnListenerAdding(eventType, handler);
            // Same rules as the one-argument AddListener, using the three-argument signature.
            eventTable[eventType] = (Callback<T, U, V>)eventTable[eventType] + handler;
        }

        /// <summary>
        /// Removes the event handler.
        /// </summary>
        /// <param name="eventType"> The event. </param>
        /// <param name="handler"> The associated callback. </param>
        static public void RemoveListener(String eventType, Callback<T, U, V> handler)
        {
            MessengerInternal.OnListenerRemoving(eventType, handler);
            // Removing the last handler can leave null stored under the key.
            eventTable[eventType] = (Callback<T, U, V>)eventTable[eventType] - handler;
            MessengerInternal.OnListenerRemoved(eventType);
        }

        /// <summary>
        /// Invoke the specified event and associated handlers with three args and the default mode.
        /// </summary>
        static public void Broadcast(String eventType, T arg1, U arg2, V arg3)
        {
            Broadcast(eventType, arg1, arg2, arg3, MessengerInternal.DEFAULT_MODE);
        }

        /// <summary>
        /// Invoke the specified event and associated handlers with three args and explicit mode.
        /// </summary>
        /// <param name="mode">A Messenger mode that determines the result when no handler is found for the event.</param>
        static public void Broadcast(String eventType, T arg1, U arg2, V arg3, MessengerMode mode)
        {
            MessengerInternal.OnBroadcasting(eventType, mode);
            Delegate d;
            // As in the one-argument Broadcast, a missing key is silent, while a stored null or a
            // mismatched signature throws.
            if (eventTable.TryGetValue(eventType, out d))
            {
                var callback = d as Callback<T, U, V>;
                if (callback != null) {
                    callback(arg1, arg2, arg3);
                } else {
                    throw MessengerInternal.CreateBroadcastSignatureException(eventType);
                }
            }
        }
    }

}
