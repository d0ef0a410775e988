/*
 * Carries what the hunt-finished screen needs: location, records, quest state, reward lists,
 * spawned and hunted animal counts, display flags, and callbacks for continuing, returning and
 * after a video ad is shown.
 */
using System.Collections.Generic;
using System;
using Items;
using Missions;

namespace GameStates
{
    public class StartParameterUnifiedHuntFinished : SimpleStateMachine.StartParameter
    {
        public delegate void OnClick();

	    public Locations.Location location;
	    public Locations.LocationRecords records;
		public QuestState questState;
		public List<ItemRef> rewards = new List<ItemRef>();
        public List<QuestRewardWithType> rewardsWithType = new List<QuestRewardWithType>();
        public int totalSpawnedAnimals = 0;
        public List<HuntingInfo.HuntedAnimalForSummary> huntedAnimals = new List<HuntingInfo.HuntedAnimalForSummary>();

	    public bool playerSummary = false;
        public bool showVideoAds = false;
		public bool displayPlayButtonInRanking = true;
	    public Action onVideoAdShown;
        public OnClick onClickContinue;
        public OnClick onClickReturn;
    }
}
