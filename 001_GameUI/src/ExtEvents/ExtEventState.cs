using System;
using System.Collections.Generic;
using BasicTypes;
using Model;
using System.Linq;

namespace ExtEvents
{
	// "State" part
	public class ExtEventState
	{
		public Int32 eventId;  // ref
			
		public HashSet<Int32> receivedRewards;
		
		public Int32? startTime;  // null for triggerable events  			   			
		public UInt32 score;    			
		public Boolean highlighted;
		public Dictionary<Int32, UInt32> taskIdToSuccessCounter;  // counts how many times a task was successfully done
		public Dictionary<Int32, UInt32> taskIdToScore;

		public ExtEvent getModel()
		{
			return GameContext.Get.extEventsManager.idToModel[eventId];
		}
		
		public Boolean isTriggerable()
		{
			// If startTime is not set, the event is triggerable
			return startTime == null;
		}
		
		public Boolean isRewardReceived(ExtEventReward reward)
		{
			// Received rewards are keyed by points, so score rewards with equal points share one
			// entry.
			return receivedRewards.Contains((Int32)reward.points); 			
		}
			
		public Int32 numAvailableRewards()
		{
			ExtEvent model = getModel();
			
			// Reached score rewards minus received ones: thresholds 100, 200 and 500, score 250
			// and one received give 1.
			return (from r in model.rewards where !r.isRankingReward() && r.points.Value <= score select r).Count() -
				receivedRewards.Count;
		}
	}
}
