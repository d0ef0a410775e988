/*
 * Lazily created singleton that collects invasive-notification game events into a first-in,
 * first-out queue, each stamped with real time since startup. Its constructor subscribes to local
 * game events, so the first call to Get starts collecting. dispose clears the queue, unsubscribes
 * and drops the instance, so the next Get creates a fresh one. Callers poll needToShowNotification
 * and then call popOldestNotification. Both depend on notificationLock being zero, and popping
 * while it is nonzero throws.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

using Model;


namespace InvasiveNotifications
{
	public class InvasiveNotificationsQueue
	{

		private static InvasiveNotificationsQueue m_instance;

		private List<InvasiveNotification> m_notificationsQueue = new List<InvasiveNotification>();

		/// <summary>
		/// A counter rather than a flag: any nonzero value blocks showing, and makes popping throw.
		/// </summary>
		public int notificationLock = 0;


		public class InvasiveNotification
		{
			public float time;
			public float delay;
			public GameEvent_InvasiveNotification notificationEvent;
		}


		private InvasiveNotificationsQueue() {
			GameContext.Get.localGameEvents.addListener( onGameEvent );
		}
		

		public static InvasiveNotificationsQueue Get
		{
			get {
				if (m_instance == null) {
					m_instance = new InvasiveNotificationsQueue();
				}
				return m_instance;
			} 
		}


		public bool needToShowNotification() {
			if (notificationLock == 0 && m_notificationsQueue.Count > 0) {
				// Only the oldest entry is checked. Example: queued at 10.0 s with delay 2.0, at
				// 12.5 s the elapsed 2.5 exceeds 2.0, so this returns true.
				float currentTimeInNotification = Time.realtimeSinceStartup - m_notificationsQueue[0].time;
				if (currentTimeInNotification > m_notificationsQueue[0].delay) {
					return true;
				}
			}
			return false;
		}


		public void dispose() {
			m_notificationsQueue.Clear();
			GameContext.Get.localGameEvents.removeListener( onGameEvent );
			m_instance = null;
		}


		public InvasiveNotification popOldestNotification() {
			if (notificationLock != 0) {
				throw new Exception("Take notification lock first: " + notificationLock);
			}
			if (m_notificationsQueue.Count > 0) {
				InvasiveNotification retVal = m_notificationsQueue[0];
				m_notificationsQueue.RemoveAt(0);
				return retVal;
			}
			// An empty queue returns null rather than throwing.
			return null;
		}


		private void onGameEvent(GameEvent ev) {
			GameEvent_InvasiveNotification notificationEvent = ev as GameEvent_InvasiveNotification;
			if (notificationEvent != null) {
				m_notificationsQueue.Add( new InvasiveNotification {
					time = Time.realtimeSinceStartup,
					delay = notificationEvent.delay,
					notificationEvent = notificationEvent
				});
			}
		}

	}

}
