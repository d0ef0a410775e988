/*
 * Adds dog-like extras to the base animator. Three LayerWeightAnimators fade the ears, tail and
 * walking-head layers, and while the Animator sits in IDLE a countdown alternately triggers "howl"
 * and "look around". The State setter restarts the countdown when entering IDLE, and update ticks
 * every layer before setting which layers the target state allows.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Animals
{
	public class CanineAnimator : AnimalAnimator
	{
		private float m_timeToSpecialIdle;
		private bool m_specialIdleHowl;
	
		private Dictionary<int, LayerWeightAnimator> m_layers = new Dictionary<int, LayerWeightAnimator> ();

		/// <summary>
		/// These are dictionary keys only; each LayerWeightAnimator finds its Animator layer by
		/// name.
		/// </summary>
		private const int LAYER_EARS = 0;
		private const int LAYER_TAIL = 1;
		private const int LAYER_HEAD_WALK = 2;

		internal CanineAnimator (AnimalBehaviour an_owner) : base (an_owner)
		{
			m_layers [LAYER_HEAD_WALK] = new LayerWeightAnimator (Animator, "head walk", owner.LayerAnimsTransitionTime, owner.LayerAnimsHeadWalkDelay, owner.LayerAnimsHeadWalkDuration);
			m_layers [LAYER_EARS] = new LayerWeightAnimator (Animator, "ears", owner.LayerAnimsTransitionTime, owner.LayerAnimsEarsDelay, owner.LayerAnimsEarsDuration);
			m_layers [LAYER_TAIL] = new LayerWeightAnimator (Animator, "tail", owner.LayerAnimsTransitionTime, owner.LayerAnimsTailDelay, owner.LayerAnimsTailDuration);
		}

		/// <summary>
		/// Flips between howl and look around before drawing the delay, so special idles alternate;
		/// each range comes from the first two entries of its owner setting.
		/// </summary>
		private void resetSpecialIdleAnimations ()
		{
			m_specialIdleHowl = !m_specialIdleHowl;
			if (m_specialIdleHowl) {
				m_timeToSpecialIdle = Random.Range (owner.HowlDelay [0], owner.HowlDelay [1]);
			} else {
				m_timeToSpecialIdle = Random.Range (owner.LookAroundDelay [0], owner.LookAroundDelay [1]);
			}
		}

		public override AnimalAnimationState State {
			get {
				return base.State;
			}
			set {
				if (base.State != value && value == AnimalAnimationState.IDLE) {
					resetSpecialIdleAnimations ();
				}
				base.State = value;
			}
		}

		public override void update ()
		{
			base.update ();

			foreach (var kv in m_layers) {
				kv.Value.update ();
			}

			{
				var stateNullable = StateFromAnimator;
				if (stateNullable != null && stateNullable.Value == AnimalAnimationState.IDLE) {
					// Counts down only while the Animator's current state is IDLE, so time spent
					// in transitions or other states is not counted.
					m_timeToSpecialIdle -= Time.deltaTime;
					if (m_timeToSpecialIdle < 0f) {
						Animator.SetTrigger (m_specialIdleHowl ? "howl" : "look around");
						resetSpecialIdleAnimations ();
					}
				}
			}

			var nextState = TargetStateFromAnimator;

			// Ears play in IDLE or WALK and the tail only in IDLE, with both off for IdleNoExtras;
			// the walking-head layer follows WALK alone.
			m_layers [LAYER_EARS].enabledFromAnimator = !TargetStateNoExtras && 
				(nextState == AnimalAnimationState.IDLE || nextState == AnimalAnimationState.WALK);
		
			m_layers [LAYER_TAIL].enabledFromAnimator = !TargetStateNoExtras &&
				(nextState == AnimalAnimationState.IDLE);
	
			m_layers [LAYER_HEAD_WALK].enabledFromAnimator = nextState == AnimalAnimationState.WALK;
		}
	}
}
