/*
 * When a scare is scheduled, the animal idles for a random delay and then plays the DETECTED
 * animation. Once the animator leaves DETECTED, it applies the scheduled scare immediately.
 * DetectedState drives this as a small state machine that advances at most one phase per update.
 */
using System;
using UnityEngine;

namespace Animals
{
	class LookAroundWhenScheduledScare : Animals.ContinuousNode
	{
		public LookAroundWhenScheduledScare ()
		{
			
		}
		
		/// <summary>
		/// Phases run in declared order; reaching Finished makes FinishCondition true.
		/// </summary>
		public enum DetectedState
		{
			WaitBefore,
			DetectedStartScheduled,
			DetectedStarted,
			Finished
		}
		
		protected override bool StartCondition ()
		{
			return context.scheduledScare != null;
		}

		protected override void Start ()
		{
			base.Start ();
			// The delay is the sum of two random draws from the owner's scare delay ranges.
			m_scareDelay = owner.scareDelay.Random () + owner.scareDelayAdd.Random ();
			m_delayState = DetectedState.WaitBefore;
		}

		protected override void updateContinuous ()
		{	
			base.updateContinuous ();
			switch (m_delayState) {
			case DetectedState.WaitBefore:
				owner.AnimalAnimator.State = AnimalAnimationState.IDLE;
				// Counts down with scaled deltaTime, so a zero time scale holds the wait.
				m_scareDelay -= Time.deltaTime;
				if (m_scareDelay <= 0.0f) {
					m_delayState = DetectedState.DetectedStartScheduled;
				}
				break;
			case DetectedState.DetectedStartScheduled:
				owner.AnimalAnimator.IdleAfterDetected = true;
				owner.AnimalAnimator.State = AnimalAnimationState.DETECTED;
				// Advances only once the animator's target state is DETECTED, so the next phase
				// cannot see the earlier state and finish early.
				if (owner.AnimalAnimator.TargetStateFromAnimator == Animals.AnimalAnimationState.DETECTED)
					m_delayState = DetectedState.DetectedStarted;
				break;
			case DetectedState.DetectedStarted:
				if (owner.AnimalAnimator.TargetStateFromAnimator != Animals.AnimalAnimationState.DETECTED)
					m_delayState = DetectedState.Finished;				
				break;
			}
			
		}

		protected override bool FinishCondition ()
		{
			return m_delayState == DetectedState.Finished;
		}
		
		protected override void Finish ()
		{
			// The scheduled scare may have been cleared meanwhile; in that case finishing scares
			// nothing.
			if (context.scheduledScare != null)
			{
				context.terrifyImmediately (context.scheduledScare.scarePoint, context.scheduledScare.reason);
			}
			base.Finish ();
		}
		
		private float m_scareDelay;
		
		private DetectedState m_delayState;
	}
}
