/*
 * Queues mission invasive-notification events in arrival order, stamped with real time, so each
 * can be shown once its delay has passed. Unlike the invasive queue, it is not a singleton and has
 * no lock. Each instance subscribes to local game events when constructed and must call dispose to
 * unsubscribe. Consumers call needToShow, may inspect the head with peekOldest, and remove it with
 * popOldest. clear empties the queue but keeps listening.
 */
using UnityEngine;
using System.Collections.Generic;

using Model;


namespace InvasiveNotifications
{
	public class QuestFinishedNotificationsQueue
	{

		private List<Notification> m_notificationsQueue = new List<Notification>();


		public class Notification
		{
			public float time;
			public float delay;
			public GameEvent_MissionInvasiveNotification notificationEvent;
		}


		public QuestFinishedNotificationsQueue() {
			GameContext.Get.localGameEvents.addListener( onGameEvent );
		}


		public bool needToShow() {
			if ( m_notificationsQueue.Count > 0 ) {
				float currentTimeInNotification = Time.realtimeSinceStartup - m_notificationsQueue[0].time;
				// The elapsed time must strictly exceed the delay, so an exactly equal value does
				// not count yet.
				if (currentTimeInNotification > m_notificationsQueue[0].delay) {
					return true;
				}
			}
			return false;
		}


		public Notification peekOldest() {
			if (m_notificationsQueue.Count > 0) {
				Notification retVal = m_notificationsQueue[0];
				return retVal;
			}
			return null;
		}


		public Notification popOldest() {
			if (m_notificationsQueue.Count > 0) {
				Notification retVal = m_notificationsQueue[0];
				m_notificationsQueue.RemoveAt(0);
				return retVal;
			}
			return null;
		}


		public void clear() {
			m_notificationsQueue.Clear();
		}


		public void dispose() {
			m_notificationsQueue.Clear();
			GameContext.Get.localGameEvents.removeListener( onGameEvent );
		}

		
		void onGameEvent(GameEvent ev) {
			GameEvent_MissionInvasiveNotification notificationEvent = ev as GameEvent_MissionInvasiveNotification;
			if (notificationEvent != null) {
				m_notificationsQueue.Add( new Notification {
					time = Time.realtimeSinceStartup,
					delay = notificationEvent.delay,
					notificationEvent = notificationEvent
				});
			}
		}

	}

}
