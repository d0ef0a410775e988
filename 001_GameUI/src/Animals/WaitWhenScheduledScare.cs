/*
 * When a scare is scheduled, waits a random delay in real time and then applies the scheduled
 * scare at once. Unlike LookAroundWhenScheduledScare, it plays no animation during the wait.
 */
using System;
using UnityEngine;

namespace Animals
{
	class WaitWhenScheduledScare : Animals.ContinuousNode
	{
		public WaitWhenScheduledScare ()
		{
		}

		private float m_scareDelay;
		private float m_start;
		
		protected override bool StartCondition ()
		{
			return context.scheduledScare != null;
		}

		protected override void Start ()
		{
			base.Start ();
			m_scareDelay = owner.scareDelay.Random () + owner.scareDelayAdd.Random ();
			m_start = Time.realtimeSinceStartup;
		}

		protected override void updateContinuous ()
		{
			base.updateContinuous ();
		}

		protected override bool FinishCondition ()
		{
			// realtimeSinceStartup ignores the time scale, so the delay elapses even while game
			// time is slowed or stopped.
			return Time.realtimeSinceStartup - m_start > m_scareDelay;
		}
		
		protected override void Finish ()
		{
			// If the scheduled scare was cleared during the wait, nothing is scared.
			if (context.scheduledScare != null)
			{
				context.terrifyImmediately (context.scheduledScare.scarePoint, context.scheduledScare.reason);
			}
			base.Finish ();
		}
	}
}
