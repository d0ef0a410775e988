/*
 * Buffers score changes per event id and amounts per licence item, then shows them together in one
 * notification view once a collection window has passed. Each add call merges into its buffer and
 * stamps the time of the first add in a batch. Update, called every frame, waits for that window,
 * for the manager to be enabled and for any running view animation to end, and then calls show.
 * Show replaces the old view and empties both buffers.
 */
using System.Collections.Generic;
using BasicTypes;
using Gui;
using Items;
using Model;
using UnityEngine;

namespace ExtEvents {
    public class SideNotificationManager {
        /// <summary>
        /// Length in seconds of both the re-enable delay and the collection window; both are
        /// measured in real time, so Time.timeScale does not affect them.
        /// </summary>
        private const float TIME_TO_COLLECT = 1.0f;
        private int lastSeenTS = 0;
        Dictionary<int, int> idToDeltaScore = new Dictionary<int, int>();
        Dictionary<LicenceItem, int> pointItemToAmount = new Dictionary<LicenceItem, int>();

        ViewNotifications view;

        float timeToEnable = 0;
        /// <summary>
        /// Zero means no add has happened since the last show; show resets it to zero.
        /// </summary>
        float timeofFirstAdd = 0;

        bool mEnabled = true;
        /// <summary>
        /// Turning on is delayed, while turning off is not. Setting true while off starts a
        /// one-window countdown that update runs down, and the getter already reports true during
        /// it. Setting false takes effect at once and cancels any pending countdown by making
        /// timeToEnable negative.
        /// </summary>
        public bool enabled {
            set {
                if (value == true) {
                    if (mEnabled == false && timeToEnable <= 0) {
                        timeToEnable = TIME_TO_COLLECT;
                    }
                }
                else {
                    mEnabled = false;
                    timeToEnable = -1;
                }
            }
            get {
                return mEnabled || timeToEnable > 0;
            }
        }

        /// <summary>
        /// Ignores zero deltas and sums the rest per event, e.g. add(5, 10) then add(5, -3) leaves
        /// 7 for event 5. The entry stays even if the running sum comes back to zero.
        /// </summary>
        public void add(int eventId, int deltaScore) {
            if (deltaScore == 0) {
                return;
            }
            int oldDelta = 0;
            if (idToDeltaScore.ContainsKey(eventId)) {
                oldDelta = idToDeltaScore[eventId];
            }
            idToDeltaScore[eventId] = oldDelta + deltaScore;
            if (timeofFirstAdd == 0) {
                timeofFirstAdd = Time.realtimeSinceStartup;
            }
        }

        /// <summary>
        /// Same merging as the event overload, keyed on the licence item itself.
        /// </summary>
        public void add(LicenceItem pointItem, int amount) {
            if (amount == 0) {
                return;
            }
            if (pointItemToAmount.ContainsKey(pointItem)) {
                pointItemToAmount[pointItem] = amount + pointItemToAmount[pointItem];
            }
            else {
                pointItemToAmount.Add(pointItem, amount);
            }
            if (timeofFirstAdd == 0) {
                timeofFirstAdd = Time.realtimeSinceStartup;
            }
        }

        /// <summary>
        /// The previous view is disposed before a new one is built, so only one is open. Clearing
        /// the buffers and the first-add time afterwards starts a fresh batch.
        /// </summary>
        public void show() {
            if (view != null) {
                view.dispose();
                view = null;
            }
            List<ViewNotifications.ExtEventNotificationDescription> eventsD =
                 new List<ViewNotifications.ExtEventNotificationDescription>();
            foreach (int eventId in idToDeltaScore.Keys) {
                // Names are resolved at display time through the event manager model for each id.
                string name = GameContext.Get.extEventsManager.getModel(eventId).getName();
                var desc = new ViewNotifications.ExtEventNotificationDescription() {
                    name = name,
                    score = idToDeltaScore[eventId]
                };
                eventsD.Add(desc);
            }
            List<ViewNotifications.LicenceNotificationDescription> pointsD =
                 new List<ViewNotifications.LicenceNotificationDescription>();
            foreach (LicenceItem pointItem in pointItemToAmount.Keys) {
                var desc = new ViewNotifications.LicenceNotificationDescription() {
                    name = pointItem.Name,
                    score = pointItemToAmount[pointItem],
                    bundle = pointItem
                };
                pointsD.Add(desc);
            }
            view = new ViewNotifications(eventsD, pointsD);
            idToDeltaScore.Clear();
            pointItemToAmount.Clear();
            timeofFirstAdd = 0;
        }

        public void update() {
            // While the view animates, nothing below runs, so the enable countdown also pauses.
            if (view != null && view.animating) {
                return;
            }

            if (timeToEnable > 0) {
                timeToEnable -= Time.unscaledDeltaTime;
                if (timeToEnable <= 0) {
                    mEnabled = true;
                }
            }
            // Waits until TIME_TO_COLLECT seconds have passed since the first add, so adds at 10.0
            // and 10.4 appear together once real time passes 11.0.
            if (mEnabled == false || (idToDeltaScore.Count == 0 && pointItemToAmount.Count == 0) || timeofFirstAdd + TIME_TO_COLLECT > Time.realtimeSinceStartup) {
                return;
            }
            if (TimeStamp.getNowUTS() - lastSeenTS > 2) {
                show();
            }
        }
    }
}
