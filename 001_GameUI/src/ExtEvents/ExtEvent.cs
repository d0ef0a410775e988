/*
 * Holds one external event's definition (tasks, rewards and timing fields), with helpers that
 * split rewards into score and ranking lists sorted ascending, and that derive visibility and
 * activity from the current timestamp. The timing checks need visibleSince to be set, and
 * triggerable events have none.
 */
using System;
using System.Collections.Generic;
using BasicTypes;
using Missions;
using Model;
using UnityEngine;


namespace ExtEvents
{
	// "Model" part
	public class ExtEvent : CommonBundle
	{
		public Int32 eventId;
		public StartNewQuest.Requirements requirements;
		public Task[] tasks;
		public ExtEventReward[] rewards;
		public Int32 duration;                
		public Int32? visibleSince;  
		public Int32? preparationDuration;
		public Int32? period;

		public List<ExtEventReward> sortedScoreRewards()
		{
			// Score rewards are the non-ranking ones, ordered by points, so 50, 10, 30 become 10,
			// 30, 50.
			List<ExtEventReward> result = new List<ExtEventReward>(

				Array.FindAll(rewards, delegate(ExtEventReward a)
				{
					return ! a.isRankingReward();
				})
			);
	
			result.Sort(
				delegate(ExtEventReward a, ExtEventReward b)
				{
					return (Int32)a.points - (Int32)b.points;
				}
			);
	
			return result;
		}
	
		public List<ExtEventReward> sortedRankingRewards()
		{
			List<ExtEventReward> result = new List<ExtEventReward>(

				Array.FindAll(rewards, delegate(ExtEventReward a)
				{
					return a.isRankingReward();
				})
			);
	
			result.Sort(
				delegate(ExtEventReward a, ExtEventReward b)
				{
					return (Int32)a.position - (Int32)b.position;
				}
			);
	
			return result;
		}
		
		public Boolean isTriggerable()
		{
			// If visibleSince is not set, the event is triggerable
			return visibleSince == null;
		}
		public Boolean hasPeriod()
		{
			// A period of zero or less counts as no period.
			return period != null && period > 0;
		}
		public Boolean isVisible()
		{
			// Visible only strictly after visibleSince, and never when it is unset.
			return visibleSince.HasValue && TimeStamp.getNowUTS() > visibleSince.Value;
		}
		public string getName()
		{
			return Common.GetText("events.name." + Xmlid);
		}
		public string getDescription()
		{
			return Common.GetText("events.desc." + Xmlid);
		}
		public Boolean isActive()
		{
			if (isTriggerable())
				throw new Exception("Check instead ExtEventsState for triggerable events.");
			
			// Activity starts after visibleSince plus any preparationDuration and lasts duration,
			// with both ends excluded, so 1000, 200 and 600 are active strictly between 1200 and
			// 1800.
			Int32 b = visibleSince.Value;
			if (preparationDuration.HasValue) 
				b += preparationDuration.Value;
			
			return b < BasicTypes.TimeStamp.getNowUTS() && BasicTypes.TimeStamp.getNowUTS() < b + duration;
		}
		public PathInAssetBundle getPathToBgIcon()
		{
			return new PathInAssetBundle {
				m_bundle = iconBundleName,
				m_asset = "bg",
				m_localPath = string.Empty,
				m_localPrefix = string.Empty
			};
		}
	}
}
