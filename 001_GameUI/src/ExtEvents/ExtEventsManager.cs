/*
 * Keeps the client's view of external events: static models by id, per-player state from the
 * server and unlock flags. onStateUpdateMsg replaces state and unlock data wholesale, while
 * onEventUpdate and onEventJoin patch single entries. Timing helpers derive start and end from the
 * model's visibleSince plus preparationDuration, or from the player's state for triggerable
 * events, and periodic events get a "real" start rolled forward by whole periods. update() and
 * readMailIfNecessary are polled to highlight the icon, re-query state and fetch mail. idToState
 * stays null until the first state message.
 */
using System.Collections.Generic;
using System.Linq;
using ClientConnection;
using ClientConnection.Extensions;
using Model;
using Locations;

namespace ExtEvents {
    public class ExtEventsManager {
        public Dictionary<int, ExtEvent> idToModel = new Dictionary<int, ExtEvent>();
        /// <summary>
        /// Null until the first onStateUpdateMsg, which replaces the whole dictionary;
        /// onEventUpdate and readMailIfNecessary return early while it is null.
        /// </summary>
        public Dictionary<int, ExtEventState> idToState;
        /// <summary>
        /// An id that is missing here counts as locked in getVisibleSortedEvents.
        /// </summary>
        public Dictionary<int, bool> unlocked = new Dictionary<int, bool>();
        public bool isIconHighlighted;

        /// <summary>
        /// Starts at 0 and is set to -1 while the tutorial region is still locked; update()
        /// compares it with the fresh count.
        /// </summary>
        private int visibleEventsNum;
        private Region europeRegion;
        private int lastMailCheckTime;

        private const int CHECK_MAIL_INTERVAL = 30;

        /// <summary>
        /// The region is looked up once and cached; the tutorial counts as done when its licence is
        /// unlocked.
        /// </summary>
        private bool isTutorialAccomplished() {
            if (europeRegion == null) {
                europeRegion = Region.findByXMLID("region.central.europe");
            }
            return !europeRegion.licenceState.isLocked();
        }

        /// <summary>
        /// Negative once the event has started.
        /// </summary>
        public int secondsToStart(int eventId) {
            return getStartTime(eventId) - BasicTypes.TimeStamp.getNowUTS();
        }

        public int secondsToEnd(int eventId) {
            return endTime(eventId) - BasicTypes.TimeStamp.getNowUTS();
        }

        public bool isParticipating(int eventId) {
            return idToState.ContainsKey(eventId);
        }

        public uint getScore(int eventId) {
            if (idToState.ContainsKey(eventId)) {
                return idToState[eventId].score;
            }
            return 0;
        }

        public ExtEvent getModel(int eventId) {
            return idToModel[eventId];
        }

        public ExtEventState getState(int eventId) {
            ExtEventState extEventState;
            idToState.TryGetValue(eventId, out extEventState);
            return extEventState;
        }

        /// <summary>
        /// Triggerable events take their start from the player's state, so that state and its
        /// startTime must exist. Others use visibleSince plus preparation, e.g. 1000 + 600 = 1600,
        /// and endTime adds duration: 1600 + 3600 = 5200.
        /// </summary>
        public int getStartTime(int eventId) {
            var model = idToModel[eventId];
            if (model.isTriggerable()) {
                return getState(eventId).startTime.Value;
            }

            var startTime = model.visibleSince.Value;
            if (model.preparationDuration.HasValue) {
                startTime += model.preparationDuration.Value;
            }
            return startTime;
        }

        public bool isClosed(int eventId) {
            return endTime(eventId) < BasicTypes.TimeStamp.getNowUTS();
        }

        public int endTime(int eventId) {
            var model = idToModel[eventId];
            return getStartTime(eventId) + model.duration;
        }

        private int oldEventLifetimeSeconds() {
            // Defaults to 86400 seconds when the setting is absent.
            return ModelSettings.get.getInt("oldEventLifetime", 60*60*24);
        }

        /// <summary>
        /// Triggerable events are always listed; others only when not invisible and flagged
        /// unlocked true.
        /// </summary>
        public List<ExtEvent> getVisibleSortedEvents() {
            List<ExtEvent> result = new List<ExtEvent>();
            foreach (var evnt in idToModel.Values) {
                bool unlocked1 = !isInvisible(evnt.eventId) && unlocked.ContainsKey(evnt.eventId) && unlocked[evnt.eventId];
                if (evnt.isTriggerable() || unlocked1) {
                    result.Add(evnt);
                }
            }
            result.Sort(comparer);
            return result;
        }

        /// <summary>
        /// Builds a numeric key per event, and higher keys sort first. Running events get +1e9 and
        /// preparing ones +1e8, then each adds 1e8 minus seconds to start, or minus the absolute
        /// seconds to end. eventId/1e15 is a tiny tie-breaker. Example: running with 100s left
        /// gives 1.1e9-100, preparing with 50s to start gives 2e8-50, so running comes first.
        /// Different ids never compare equal.
        /// </summary>
        int comparer(ExtEvent a, ExtEvent b) {
            if (a.eventId == b.eventId){
                return 0;
            }
            double aKey = a.eventId / 1000000000000000.0;
            double bKey = b.eventId / 1000000000000000.0;
            var aClosed = isClosed(a.eventId);
            var bClosed = isClosed(b.eventId);
            var aPreparing = isPreparing(a.eventId);
            var bPreparing = isPreparing(b.eventId);
            aKey += aPreparing ? 100000000 - secondsToStart(a.eventId) : 100000000 - System.Math.Abs(secondsToEnd(a.eventId));
            bKey += bPreparing ? 100000000 - secondsToStart(b.eventId) : 100000000 - System.Math.Abs(secondsToEnd(b.eventId));
            aKey += !aClosed && !aPreparing ? 1000000000 : 0;
            bKey += !bClosed && !bPreparing ? 1000000000 : 0;
            aKey += aPreparing ? 100000000 : 0;
            bKey += bPreparing ? 100000000 : 0;
            return aKey < bKey ? 1 : -1;
        }

        public bool isPreparing(int eventId) {
            return secondsToStart(eventId) > 0;
        }
        
        /// <summary>
        /// Recomputes the reward count and icon highlight from the new states alone. Each unlocked
        /// entry also resets the model's visibleSince to now plus timeToVisible, so its eventId
        /// must already be in idToModel.
        /// </summary>
        public void onStateUpdateMsg(ExtEventsStateResponse msg) {
            if (msg.states == null) {
                idToState = new Dictionary<int, ExtEventState>();
            } else {
                idToState = msg.states.ToDictionary(s => s.eventId, s => s.ToModel());
            }
            int rewardsNum = 0;
            isIconHighlighted = false;
            foreach (var state in idToState.Values) {
                rewardsNum += state.numAvailableRewards();
                if (state.highlighted) {
                    isIconHighlighted = true;
                }
            }
            if (msg.unlocked != null) {
                foreach (var unblocked in msg.unlocked) {
                    idToModel[unblocked.eventId].visibleSince = BasicTypes.TimeStamp.getNowUTS() + unblocked.timeToVisible;
                }
            }
            PlayerInfo.Get.extEventsRewardsNum = rewardsNum;
            if (msg.unlocked == null) {
                unlocked = new Dictionary<int, bool>();
            } else {
                unlocked = msg.unlocked.ToDictionary(s => s.eventId, s => s.unlocked);
            }
        }

        /// <summary>
        /// Values are cast to int before subtracting, so a lower score gives a negative delta
        /// instead of a uint wraparound. Only gains are notified, e.g. 120 to 150 notifies 30.
        /// </summary>
        public void onEventUpdate(ClientConnection.ExtEventState msg) {
            if (idToState == null) {
                return;
            }
            var state = getState(msg.eventId);
            if (state != null) {
                int scoreDelta = (int)msg.score - (int)state.score;
                if (scoreDelta > 0) {
                    GameContext.Get.notificationManager.add(msg.eventId, scoreDelta);
                }
            }
            if (msg.highlighted) {
                isIconHighlighted = true;
            }
            var newState = msg.ToModel();
            // An event with no prior state contributes 0, so its rewards are not counted until the
            // next full state message.
            var rewardsDelta = idToState.ContainsKey(msg.eventId) ? (newState.numAvailableRewards() - idToState[msg.eventId].numAvailableRewards()) : 0;
            idToState[msg.eventId] = newState;
            PlayerInfo.Get.extEventsRewardsNum += rewardsDelta;
        }

        /// <summary>
        /// Writes straight into idToState, so a state message must already have arrived.
        /// </summary>
        public void onEventJoin(ClientConnection.ExtEventState msg) {
            idToState[msg.eventId] = msg.ToModel();
        }

        public void update() {
            if (!isTutorialAccomplished()){
                visibleEventsNum = -1;
                return;
            }

            int eventsNum = countVisibleEvents();
            // From 0 the first count neither highlights nor queries. From -1 after the tutorial,
            // any count highlights but does not query. From a positive count, a rise highlights
            // and any change re-requests all states.
            if (visibleEventsNum != eventsNum) {
                if (eventsNum > visibleEventsNum && visibleEventsNum != 0) {
                    isIconHighlighted = true;
                }
                if (eventsNum != visibleEventsNum && visibleEventsNum > 0) {
                    Network.AskQuery(new MessageExtEventsState());
                }
                visibleEventsNum = eventsNum;
            }
        }

        /// <summary>
        /// Throttled to one check per 30 seconds. The timestamp moves only when mail is read, so
        /// until then every call scans the states.
        /// </summary>
        public void readMailIfNecessary() {
            if (idToState == null || BasicTypes.TimeStamp.getNowUTS() - lastMailCheckTime < CHECK_MAIL_INTERVAL) {
                return;
            }
            var states = idToState.Values;
            foreach (var state in states) {
                var secondsToEnd = this.secondsToEnd(state.eventId);
                // Fires for an event that ended between 3 and 30 seconds ago, reading mail once
                // per check.
                if (-30 < secondsToEnd && secondsToEnd < -3) {
                    lastMailCheckTime = BasicTypes.TimeStamp.getNowUTS();
                    GameContext.Get.mailbox.readMail();
                    return;
                }
            }
        }

        /// <summary>
        /// Clears the per-state flags only; isIconHighlighted keeps its value.
        /// </summary>
        public void markAllAsSeen() {
            var states = idToState.Values;
            foreach (var state in states) {
                state.highlighted = false;
            }
        }

        /// <summary>
        /// For periodic events, counts whole periods elapsed since the start. Example: start 1000,
        /// period 600, now 2300 gives 2 periods. The current run starts at 2200 unless now is past
        /// 2200 plus duration plus lifetime, in which case the next run at 2800 is returned.
        /// Otherwise it falls back to visibleSince plus preparation.
        /// </summary>
        private int getRealStartTime(int eventId) {
            var ev = idToModel[eventId];
            if (ev.hasPeriod()) {
                int nowStartTime = getStartTime(eventId);
                int passedPeriodCount = (BasicTypes.TimeStamp.getNowUTS() - nowStartTime) / ev.period.Value;
                if (passedPeriodCount > 0) {
                    int nowEndTime = nowStartTime + passedPeriodCount * ev.period.Value + ev.duration + oldEventLifetimeSeconds();
                    return BasicTypes.TimeStamp.getNowUTS() > nowEndTime ? (nowStartTime + (passedPeriodCount + 1) * ev.period.Value) : (nowStartTime + passedPeriodCount * ev.period.Value);
                }
            }
            return ev.visibleSince.Value + (ev.preparationDuration.HasValue ? ev.preparationDuration.Value : 0);
        }

        /// <summary>
        /// A periodic event is hidden only in the gap between the previous run's end plus lifetime
        /// and the next run's start minus preparation, so it needs a preparationDuration. A one-off
        /// event is hidden before its visible time or after end plus lifetime.
        /// </summary>
        public bool isInvisible(int eventId) {
            var ev = idToModel[eventId];
            if (ev.hasPeriod()) {
                int realEndTime = (getRealEndTime(ev.eventId)) + oldEventLifetimeSeconds() - (ev.period.Value);
                return realEndTime < BasicTypes.TimeStamp.getNowUTS() && BasicTypes.TimeStamp.getNowUTS() < getRealStartTime(ev.eventId) - ev.preparationDuration.Value;
            }

            return getRealEndTime(ev.eventId) + oldEventLifetimeSeconds() < BasicTypes.TimeStamp.getNowUTS() ||
                    getRealVisibleSince(ev.eventId) > BasicTypes.TimeStamp.getNowUTS();
        }

        private int getRealVisibleSince(int eventId) {
            int startTime = getRealStartTime(eventId);
            var ev = idToModel[eventId];
            return ev.preparationDuration.HasValue ? (startTime - ev.preparationDuration.Value) : startTime;
        }

        private int getRealEndTime(int eventId) {
            var ev = idToModel[eventId];
            return getRealStartTime(eventId) + ev.duration;
        }

        /// <summary>
        /// Counts only events strictly between their real start and end, which excludes preparing
        /// and finished ones.
        /// </summary>
        private int countVisibleEvents() {
            int now = BasicTypes.TimeStamp.getNowUTS();
            int result = 0;
            foreach (var ev in idToModel.Values) {
                var startTime = getRealStartTime(ev.eventId);
                var endTime = getRealEndTime(ev.eventId);
                if (startTime < now && now < endTime) {
                    ++result;
                }
            }
            return result;
        }
    }
}
