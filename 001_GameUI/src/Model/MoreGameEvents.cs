/*
 * Declares GameEvent subclasses used as typed messages. Each carries only public fields, such as a
 * location id, an opened chest with its item references, or a region, and some carry nothing.
 */
using UnityEngine;
using System.Collections.Generic;

using Locations;
using Items;

namespace Model {
    public class GameEvent_TopBarClick : GameEvent {
    }

    public class GameEvent_ChestOpened : GameEvent {
        public Chest chest;
        public List<ItemRef> items;
    }

    public class GameEvent_AdventureUpdate : GameEvent {
        public int locationId;
    }

    public class GameEvent_ChallengeUpdate : GameEvent {
        public int locationId;
    }

    public class GameEvent_ChangeLicenceRegion : GameEvent {
        public Region region;
        public bool hideToolbar;
        /// <summary>
        /// Both arguments are optional, so the event can be raised with a null region and
        /// hideToolbar false.
        /// </summary>
        public GameEvent_ChangeLicenceRegion(Region region = null, bool hideToolbar = false) {
            this.region = region;
            this.hideToolbar = hideToolbar;
        }
    }

    public class GameEvent_ChallengeMilestoneRewardReceived : GameEvent {
        public int locationId;
    }

    public class AdRewardEvent : GameEvent {
        public AdRewardEvent() {
        }
    }
}
