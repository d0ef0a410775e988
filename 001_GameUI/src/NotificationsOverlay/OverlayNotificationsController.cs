/*
 * Queues non-invasive notification events from the local game event stream and shows a limited
 * number of them at once, each for a set duration. The constructor subscribes onNotification,
 * which only appends matching events to m_eventsQueue, so nothing is displayed until update runs.
 * Each update first drops displayed entries whose time has run out. It then moves queued events
 * into the displayed list while there is room, discarding events that carry none of the recognised
 * payloads. dispose must be called to unsubscribe the listener.
 */
using System.Collections.Generic;
using Model;
using UnityEngine;

namespace NotificationsOverlay 
{
	public class OverlayNotificationsController 
	{
		public static OverlayNotificationsController m_instance = null;
		/// <summary>
		/// Created lazily on first access, which also registers the event listener through the
		/// constructor.
		/// </summary>
		public static OverlayNotificationsController Get {	get {	if (m_instance == null) m_instance = new OverlayNotificationsController();	return m_instance;}}
		
		/// <summary>
		/// Pairs a shown event with the realtimeSinceStartup value at which it went on display,
		/// which update uses to time it out.
		/// </summary>
		private class DisplayedNotification 
		{
			public float m_start;
			public GameEvent_NotInvasiveNotification m_event;
		}

		public OverlayNotificationsController() 
		{
			GameContext.Get.localGameEvents.addListener(onNotification);
		}

		public void dispose()
		{
			GameContext.Get.localGameEvents.removeListener(onNotification);
		}

		List<GameEvent_NotInvasiveNotification> m_eventsQueue = new List<GameEvent_NotInvasiveNotification>();
		List<DisplayedNotification> m_displayedNotification = new List<DisplayedNotification>();

		public void show() 
		{
		}

		public void hide() 
		{ 
		}
		
		public void clear() 
		{
			// Queued events are dropped and displayed ones are removed, but the listener stays
			// subscribed, so new events keep arriving.
			m_eventsQueue.Clear();
			// Walks backwards so RemoveAt does not shift entries that are still to be visited.
			for (int i = m_displayedNotification.Count - 1; i >= 0; --i) 
			{
				removeNotificationFromDisplay(m_displayedNotification[i]);
				m_displayedNotification.RemoveAt(i);
			}
		}

		public void update() 
		{
			// Unscaled real time, so changing Time.timeScale does not change how long a
			// notification stays.
			float now = Time.realtimeSinceStartup;
			// A setting of 0 or below becomes 0.1 seconds.
			float duration = Mathf.Max(0.1f, ModelSettings.get.getFloat("overlayNotificationDuration"));

			// 1. first unspawn notifications who has reached its timeout
			for (int i = 0; i < m_displayedNotification.Count;) 
			{
				float delta = now - m_displayedNotification[i].m_start;
				// The comparison is strict: with duration 3 and m_start 10, an entry survives at
				// now 13 and is removed at 13.5.
				if (delta > duration) 
				{
					removeNotificationFromDisplay(m_displayedNotification[i]);
					m_displayedNotification.RemoveAt(i);
				}
				else 
				{
					++i;
				}
			}
			
			// 2. depile queue notifications to fill empty space
			int max = (int)ModelSettings.get.getFloat("overlayNotificationsMax");
			// max comes from truncating a float setting, so 2.9 allows two entries, and a value of
			// 0 or less keeps everything queued.
			while (m_eventsQueue.Count > 0 && m_displayedNotification.Count < max)
			{
				GameEvent_NotInvasiveNotification valueInvasive = m_eventsQueue[0];
				m_eventsQueue.RemoveAt(0);
				// A non-displayable event has already been dequeued here, so it is dropped rather
				// than retried.
				if (!isDisplayableGameEvent( valueInvasive ))
					continue;
				DisplayedNotification notif = new DisplayedNotification() { m_event = valueInvasive, m_start = now };
				m_displayedNotification.Add(notif);
				addNotificationToDisplay(notif);
			}
		}

		void removeNotificationFromDisplay(DisplayedNotification notification)
		{
		}

		bool isDisplayableGameEvent(GameEvent_NotInvasiveNotification gameEvent)
		{
			if (gameEvent.hunt != null) return true;
			if (gameEvent.ranking != null) return true;
			if (gameEvent.mission != null) return true;
			else if (gameEvent.championshipAdvancement != null) return true;
			return false;
		}

		void addNotificationToDisplay(DisplayedNotification notification)
		{
			// Hunt is checked first, so an event carrying both hunt and championship data gets the
			// hunt overlay.
			if (notification.m_event.hunt != null)
			{
				addOverlayWithHuntNotification(notification);
			}
			else if (notification.m_event.ranking != null || notification.m_event.mission != null)
			{
			}
			else if (notification.m_event.championshipAdvancement != null)
			{
				addOverlayWithChampionshipNotification(notification);
			}
		}

		void addOverlayWithHuntNotification(DisplayedNotification notification)
		{
		}

		void addOverlayWithChampionshipNotification(DisplayedNotification notification)
		{
		}

		void onNotification(GameEvent gev) 
		{
			// Every local game event reaches this listener. Only GameEvent_NotInvasiveNotification
			// instances are kept, and duplicates are queued as they come.
			GameEvent_NotInvasiveNotification notification = gev as GameEvent_NotInvasiveNotification;
			if (notification != null)
				m_eventsQueue.Add(notification);
		 }
	}
}
