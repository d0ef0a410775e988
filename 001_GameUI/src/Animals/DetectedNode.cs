/*
 * Plays the DETECTED animation while an enemy warning is active and the detection cooldown in
 * owner life time has passed. It finishes once the animator has entered and then left that state,
 * and sets the next allowed detection time. An optional stay point makes the animator idle
 * afterwards when the animal starts near it.
 */
using System;
using UnityEngine;

namespace Animals
{
	class DetectedNode : ContinuousNode
	{
		public DetectedNode (Vector3? stayPoint = null)
			: base()
		{
			m_stayPoint = stayPoint;
		}

		protected override bool StartCondition ()
		{
			return context.enemyDetection == DetectType.Warning && owner.LifeTime > context.nextDetectedTime;
		}

		protected override void Start ()
		{
			base.Start ();
			m_animatorStarted = false;
			if (m_stayPoint.HasValue && CloseTo (m_stayPoint.Value)) {
				owner.AnimalAnimator.IdleAfterDetected = true;
			}
		}
		
		/// <summary>
		/// Checks both the current and the next animator state, so a transition into DETECTED
		/// already counts as entered.
		/// </summary>
		private bool animatorInDetected ()
		{
			return (owner.AnimalAnimator.NextStateFromAnimator == AnimalAnimationState.DETECTED
				|| owner.AnimalAnimator.StateFromAnimator == AnimalAnimationState.DETECTED);
		}

		protected override void updateContinuous ()
		{
			base.updateContinuous ();
			owner.AnimalAnimator.State = AnimalAnimationState.DETECTED;
			// Latches true once the animator has reached DETECTED, so FinishCondition cannot fire
			// before the animation has begun.
			m_animatorStarted = m_animatorStarted || animatorInDetected ();
		}

		protected override bool FinishCondition ()
		{
			return running && m_animatorStarted && !animatorInDetected ();
		}

		protected override void Finish ()
		{
			base.Finish ();
			context.nextDetectedTime = owner.LifeTime + owner.DetectionStateDelay.Random ();
		}
		
		private Vector3? m_stayPoint;
		private bool m_animatorStarted;
	}
}
