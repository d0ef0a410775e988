/*
 * Triggers "look around" whenever a random delay from the owner's LookAroundDelay range runs out
 * while the Animator's current state is IDLE. The countdown restarts after each trigger and
 * whenever State changes into IDLE.
 */
using UnityEngine;

namespace Animals
{
	public class LookAroundAnimator : AnimalAnimator
	{
		private float m_timeToLookAround;

		internal LookAroundAnimator (AnimalBehaviour an_owner) : base (an_owner)
		{
		}

		private void resetLookAroundAnimations ()
		{
			m_timeToLookAround = Random.Range (owner.LookAroundDelay [0], owner.LookAroundDelay [1]);
		}

		public override AnimalAnimationState State {
			get {
				return base.State;
			}

			set {
				// Compares against the previous state before the base assignment, so only a change
				// into IDLE restarts the timer.
				if (base.State != value && value == AnimalAnimationState.IDLE) {
					resetLookAroundAnimations ();
				}

				base.State = value;
			}
		}

		public override void update ()
		{
			base.update ();

			{
				var stateNullable = StateFromAnimator;
				if (stateNullable != null && stateNullable.Value == AnimalAnimationState.IDLE) {
					m_timeToLookAround -= Time.deltaTime;
					if (m_timeToLookAround < 0f) {
						Animator.SetTrigger ("look around");
						resetLookAroundAnimations ();
					}
				}
			}
		}
	}
}
