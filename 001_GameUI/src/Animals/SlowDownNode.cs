/*
 * Brings a moving animal to rest by stepping the animator down from any other state to RUN_SLOW,
 * then WALK, then IDLE. It finishes once the animator reports IDLE. Animator playback speed is
 * doubled on start and set from two time-scale values on finish.
 */
using PathFinding;
using UnityEngine;

namespace Animals
{
	class SlowDownNode : Animals.ContinuousNode
	{
		public SlowDownNode ()
		{
		}

		protected override bool StartCondition ()
		{
			// Starts only if the animal is moving faster than 0.1.
			return owner.AnimalAnimator.moveSpeed > 0.1f;
		}

		protected override void Start ()
		{
			atFinish = false;
			owner.AnimalAnimator.Animator.speed *= 2.0f;
			base.Start ();
		}

		protected override void updateContinuous ()
		{
			// Decisions use the state the animator reports, so each step waits for the previous
			// transition to take effect.
			if (owner.AnimalAnimator.StateFromAnimator == AnimalAnimationState.RUN_SLOW) {
				owner.AnimalAnimator.State = AnimalAnimationState.WALK;
			}
			else if (owner.AnimalAnimator.StateFromAnimator == AnimalAnimationState.WALK) {
				owner.AnimalAnimator.State = AnimalAnimationState.IDLE;
			}
			else if (owner.AnimalAnimator.StateFromAnimator == AnimalAnimationState.IDLE) {
				atFinish = true;
			}
			else {
				owner.AnimalAnimator.State = AnimalAnimationState.RUN_SLOW;
			}
		}

		protected override bool FinishCondition ()
		{
			Log.Info("my speed is: " + owner.AnimalAnimator.moveSpeed, Log.ECategory.PATH_FINDING);
			return atFinish;
		}

		protected override void Finish ()
		{
			// Sets an absolute speed rather than halving it back; for example, scales 0.5 and 1
			// give speed 2.
			owner.AnimalAnimator.Animator.speed = 1.0f / (LetsHuntGUI.Get.slowTimeBuffTimeScale * LetsHuntGUI.Get.tutorialTimeScale);
			base.Finish ();
		}

		private bool atFinish;
	}
}
