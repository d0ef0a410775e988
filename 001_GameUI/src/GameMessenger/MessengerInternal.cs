using System;
using System.Collections.Generic;

namespace GameMessenger
{
	public delegate void Callback();
	public delegate void Callback<T>(T arg1);
	public delegate void Callback<T, U>(T arg1, U arg2);
	public delegate void Callback<T, U, V>(T arg1, U arg2, V arg3);

	/// <summary>
	/// What a broadcast does when nobody listens to its event.
	/// </summary>
	public enum MessengerMode
	{
		DONT_REQUIRE_LISTENER,
		REQUIRE_LISTENER
	}

	/// <summary>
	/// The listener table shared by every Messenger arity, and its checks: one event name holds
	/// listeners of one signature.
	/// </summary>
	public static class MessengerInternal
	{
		public static readonly Dictionary<string, Delegate> eventTable = new Dictionary<string, Delegate>();
		public static readonly MessengerMode DEFAULT_MODE = MessengerMode.DONT_REQUIRE_LISTENER;

		public class BroadcastException : Exception
		{
			public BroadcastException(string msg) : base(msg) { }
		}

		public class ListenerException : Exception
		{
			public ListenerException(string msg) : base(msg) { }
		}

		/// <summary>
		/// Makes sure the event has an entry, and that its listeners have the handler's signature.
		/// </summary>
		public static void OnListenerAdding(string eventType, Delegate listenerBeingAdded)
		{
			if (!eventTable.ContainsKey(eventType))
			{
				eventTable.Add(eventType, null);
			}

			Delegate d = eventTable[eventType];
			if (d != null && d.GetType() != listenerBeingAdded.GetType())
			{
				throw new ListenerException(string.Format("Attempting to add listener with inconsistent signature for event type {0}. Current listeners have type {1} and listener being added has type {2}", eventType, d.GetType().Name, listenerBeingAdded.GetType().Name));
			}
		}

		/// <summary>
		/// The event must have listeners of the handler's signature.
		/// </summary>
		public static void OnListenerRemoving(string eventType, Delegate listenerBeingRemoved)
		{
			Delegate d;
			if (!eventTable.TryGetValue(eventType, out d))
			{
				throw new ListenerException(string.Format("Attempting to remove listener for type {0} but Messenger doesn't know about this event type.", eventType));
			}
			if (d == null)
			{
				throw new ListenerException(string.Format("Attempting to remove listener for type {0} but current listener is null.", eventType));
			}
			if (d.GetType() != listenerBeingRemoved.GetType())
			{
				throw new ListenerException(string.Format("Attempting to remove listener with inconsistent signature for event type {0}. Current listeners have type {1} and listener being removed has type {2}", eventType, d.GetType().Name, listenerBeingRemoved.GetType().Name));
			}
		}

		/// <summary>
		/// Drops the entry of an event left without listeners.
		/// </summary>
		public static void OnListenerRemoved(string eventType)
		{
			Delegate d;
			if (eventTable.TryGetValue(eventType, out d) && d == null)
			{
				eventTable.Remove(eventType);
			}
		}

		/// <summary>
		/// In REQUIRE_LISTENER mode an event without listeners throws.
		/// </summary>
		public static void OnBroadcasting(string eventType, MessengerMode mode)
		{
			if (mode == MessengerMode.REQUIRE_LISTENER && !eventTable.ContainsKey(eventType))
			{
				throw new BroadcastException(string.Format("Broadcasting message {0} but no listener found.", eventType));
			}
		}

		public static BroadcastException CreateBroadcastSignatureException(string eventType)
		{
			return new BroadcastException(string.Format("Broadcasting message {0} but listeners have a different signature than the broadcaster.", eventType));
		}
	}
}
