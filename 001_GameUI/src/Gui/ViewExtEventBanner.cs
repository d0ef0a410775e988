/*
 * Banner showing an event's name, its background, the current score and state markers: preparing
 * before the start, active while running, and closed after the end. The name and the background
 * path are set once in the constructor. refresh() re-reads the score and state from the events
 * manager, so it can be called again as the event moves on.
 */
using System;
using UnityEngine;
using Model;

namespace Gui
{
    public class ViewExtEventBanner : ViewBase<ConnectorExtEventBanner>
    {
        private Action<ViewExtEvent.UserAction> onUserAction;
        private ExtEvents.ExtEvent eventModel;

        public ViewExtEventBanner(ConnectorExtEventBanner connector, ExtEvents.ExtEvent ev, Action<ViewExtEvent.UserAction> onUserAction)
            : base(connector)
        {
            this.onUserAction = onUserAction;
            connector.eventName.text = ev.getName();
			connector.bg.path = ev.getPathToBgIcon();
			refresh(ev);
        }


		public void refresh(ExtEvents.ExtEvent ev)
		{
			eventModel = ev;
			var eventsManager = GameContext.Get.extEventsManager;
			// A positive time to start means the event has not begun yet.
			var isComing = eventsManager.secondsToStart(ev.eventId) > 0;
			connector.score.text = eventsManager.getScore(ev.eventId).ToString();
			var isClosed = eventsManager.isClosed(ev.eventId);
			connector.closed.SetActive(isClosed);
			connector.active.SetActive(!isComing && !isClosed);
			connector.preparing.SetActive(isComing);
			connector.blende.SetActive(isClosed);
			if (isClosed)
			{
				connector.eventName.color = Color.white;
			}
		}
    }
}
