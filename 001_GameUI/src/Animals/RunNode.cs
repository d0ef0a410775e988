/*
 * Base for running actions: subclasses move the owner in Run, and this class picks the animation
 * each frame. It shows DAMAGED once per damage event and otherwise RUN or RUN_SLOW, inserting
 * jumps after random run distances. Finishing requests a forward walk next and delays the next
 * detection.
 */
using System;
using UnityEngine;
using PathFinding;

namespace Animals
{
	abstract class RunNode : Animals.ContinuousNode
	{
		/// <summary>
		/// Set by subclasses when the real destination is reached; it also finishes the node.
		/// </summary>
		protected bool isAtRealTarget;

		public enum JumpState
		{
			None,
			WaitingForJump,
			Jumping
		}

		protected RunNode ()
			: base()
		{
		}

		protected override void Start ()
		{
			// Reset on every start, so a new run is not finished by the previous run's arrival.
			isAtRealTarget = false;
			base.Start ();
			m_distanceToJump = owner.DistanceToJump.Random ();
			m_scheduledJump = JumpState.None;
		}

		protected abstract void Run ();

		protected override void updateContinuous ()
		{
			base.updateContinuous ();
			Run ();

			// The damage event is consumed here, so DAMAGED is requested for one frame only.
			if (context.damaged) {
				owner.AnimalAnimator.State = AnimalAnimationState.DAMAGED;
				context.damaged = false;
			} else if (owner.AnimalAnimator.State != AnimalAnimationState.NONE) {
				// WaitingForJump holds until the animator targets JUMP, and Jumping holds until it
				// leaves JUMP; only then does the distance countdown resume.
				switch (m_scheduledJump) {
				case JumpState.WaitingForJump:
					if (owner.AnimalAnimator.TargetStateFromAnimator == Animals.AnimalAnimationState.JUMP) {
						m_scheduledJump = JumpState.Jumping;
					}
					break;
				case JumpState.Jumping:
					if (owner.AnimalAnimator.TargetStateFromAnimator != Animals.AnimalAnimationState.JUMP) {
						m_scheduledJump = JumpState.None;
					}
					break;
				case JumpState.None:
					if (m_distanceToJump <= 0.0f) {
						owner.AnimalAnimator.State = AnimalAnimationState.JUMP;
						m_scheduledJump = JumpState.WaitingForJump;
						// Redrawn right after scheduling; for example, a DistanceToJump range of 5
						// to 10 means another jump after 5 to 10 more units of running.
						m_distanceToJump = owner.DistanceToJump.Random ();	
					} else {
						owner.AnimalAnimator.State = (owner.Bleeding && owner.canRunSlow)
						? AnimalAnimationState.RUN_SLOW : AnimalAnimationState.RUN;
						m_distanceToJump -= owner.moveDistance;
					}
					break;
				default:
					throw new Exception ("JumpState?");
				}
			}
		}

		protected override bool FinishCondition ()
		{
			return base.FinishCondition () || isAtRealTarget;
		}

		protected override void Finish ()
		{
			base.Finish ();
			context.nextWalkForward = true;
			context.nextDetectedTime = owner.LifeTime + owner.DetectionStateDelay.Random ();
		}
		
		private float m_distanceToJump;
		private JumpState m_scheduledJump;
	}
}
