/*
 * Shows one event card in the events list: name, background, status marks, new ribbon,
 * reward-count badge and a countdown. refresh rebuilds all of this from the events manager; update
 * only advances the timer and calls refresh when the countdown reaches zero, which moves the card
 * from preparing to active to closed. Clicking the show button reports an OPEN_EVENT action with
 * the event's id to the callback passed in by the list.
 */
using Model;
using System;
using UnityEngine;
using UnityEngine.UI;
using ExtEvents;

#pragma warning disable 109
namespace Gui {
    /// <summary>
    /// prefabs\GUI\ExtEvents\extEventSlot.prefab
    /// </summary>
    public class ViewExtEventSlot : ViewBase<ConnectorExtEventSlot> {
        private System.Action<ViewExtEventsList.UserAction> onUserAction;
        private ExtEvent eventModel;
        private ViewTimer timer;
        private ExtEventsManager eventsManager;
        /// <summary>
        /// Set by refresh; once true, update returns at once and the timer stops moving.
        /// </summary>
        private bool isClosed;

        public ViewExtEventSlot(ExtEvent ev, RectTransform parent,  Action<ViewExtEventsList.UserAction> onUserAction) :
            base("GUI/ExtEvents/extEventSlot", GuiUtils.SortLayer.MAIN, parent ) {
            eventModel = ev;
            this.onUserAction = onUserAction;
            connector.xmlId = ev.Xmlid;

            eventsManager = GameContext.Get.extEventsManager;
            
            timer  = new ViewTimer(connector.timer);
            refresh();
        }

        public void update(){
            if(isClosed)
                return;

            // Counts down to the start first; a negative value means the event has started, so the
            // time to its end is used instead. With -1 to start and 300 to end the timer shows
            // 300; reaching 0 either way calls refresh to switch the card's state.
            int sec = eventsManager.secondsToStart(eventModel.Id);
            if (sec < 0)
                sec = eventsManager.secondsToEnd(eventModel.Id);
           
            if (sec <= 0)
                refresh();
            else
                timer.seconds = sec;
        }

        public void refresh(){
            connector.eventName.text = eventModel.getName();
            connector.bg.path = eventModel.getPathToBgIcon();
            
            // Removing the listener before adding it keeps repeated refresh calls from stacking
            // duplicate click handlers.
            connector.showBtn.onClick.RemoveListener( onJoinClick );
            connector.showBtn.onClick.AddListener(onJoinClick);

            isClosed = eventsManager.isClosed(eventModel.Id);

            connector.timerPanel.SetActive(!isClosed);
            connector.closedText.SetActive(isClosed);
            connector.gradient.SetActive(isClosed);
            connector.blend.SetActive(isClosed);
            if(isClosed)                 
                connector.eventName.color = Color.white;
            
            // Both open-state marks are cleared here and at most one is turned back on below, so a
            // closed card shows neither and an open card shows exactly one.
            connector.preparingMark.SetActive(false);
            connector.activeMark.SetActive(false);
            connector.closedMark.SetActive(isClosed);

            ExtEventState stateMaybe = eventsManager.getState(eventModel.eventId);
            connector.newRibbon.SetActive( stateMaybe != null && stateMaybe.highlighted);

            int rewardsCounter = stateMaybe == null ? 0 : stateMaybe.numAvailableRewards();
            connector.notification.SetActive(rewardsCounter > 0);
            connector.notificationText.text = rewardsCounter.ToString();

            if (!isClosed)
            {
                if (eventsManager.secondsToStart(eventModel.Id) > 0)
                {
                    connector.timerText.text = Model.Common.GetText("ext.event.starts.in");
                    connector.preparingMark.SetActive(true);
                }
                else
                    {
                        connector.timerText.text = Model.Common.GetText("ext.event.ends.in");
                        connector.activeMark.SetActive(true);
                    }
            }

        }

        void onJoinClick(){
            onUserAction(new ViewExtEventsList.UserAction(ViewExtEventsList.UserAction.EAction.OPEN_EVENT) { eventId = eventModel.eventId });
        }

    }
}
#pragma warning restore 109
