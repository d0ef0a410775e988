/*
 * Adds idle extras through five LayerWeightAnimators, each tied to an Animator layer by name. Each
 * update ticks every layer, then switches the mlasku mlasku, head, ears and tail layers together
 * and the eat walk layer on its own, based on the Animator's target state.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Animals
{
	public class MlaskAnimator : AnimalAnimator
	{
		private Dictionary<int, LayerWeightAnimator> m_layers = new Dictionary<int, LayerWeightAnimator> ();

		private const int LAYER_MLASK = 0;
		private const int LAYER_HEAD = 1;
		private const int LAYER_EARS = 2;
		private const int LAYER_TAIL = 3;
		private const int LAYER_EAT_WALK = 4;

		internal MlaskAnimator (AnimalBehaviour an_owner) : base (an_owner)
		{
			m_layers [LAYER_MLASK] = new LayerWeightAnimator (Animator, "mlasku mlasku", owner.LayerAnimsTransitionTime, owner.LayerAnimsMlaskDelay, owner.LayerAnimsMlaskDuration);
			m_layers [LAYER_HEAD] = new LayerWeightAnimator (Animator, "head", owner.LayerAnimsTransitionTime, owner.LayerAnimsHeadDelay, owner.LayerAnimsHeadDuration);
			m_layers [LAYER_EARS] = new LayerWeightAnimator (Animator, "ears", owner.LayerAnimsTransitionTime, owner.LayerAnimsEarsDelay, owner.LayerAnimsEarsDuration);
			m_layers [LAYER_TAIL] = new LayerWeightAnimator (Animator, "tail", owner.LayerAnimsTransitionTime, owner.LayerAnimsTailDelay, owner.LayerAnimsTailDuration);
			m_layers [LAYER_EAT_WALK] = new LayerWeightAnimator (Animator, "eat walk", owner.LayerAnimsTransitionTime, owner.LayerAnimsEatWalkDelay, owner.LayerAnimsEatWalkDuration);
		}

		static private int m_hashEatWalk = Animator.StringToHash ("EatWalk");

		public override void update ()
		{
			base.update ();

			foreach (var kv in m_layers) {
				kv.Value.update ();
			}

			var nextState = TargetStateFromAnimator;
		
			// Compares the hash returned by TargetStateHash(5) with EatWalk.
			var isEatWalkTransitioningOrActive = Animator.TargetStateHash (5) == m_hashEatWalk;

			// The shared layers play in IDLE, or in WALK unless EatWalk matched, and stay off when
			// the target state is tagged IdleNoExtras; a null target state enables none of them.
			var layerLookAroundEnable = !TargetStateNoExtras && 
				(nextState == AnimalAnimationState.IDLE || 
				(nextState == AnimalAnimationState.WALK && !isEatWalkTransitioningOrActive));
			m_layers [LAYER_MLASK].enabledFromAnimator = layerLookAroundEnable;
			m_layers [LAYER_HEAD].enabledFromAnimator = layerLookAroundEnable;
			m_layers [LAYER_EARS].enabledFromAnimator = layerLookAroundEnable;
			m_layers [LAYER_TAIL].enabledFromAnimator = layerLookAroundEnable;

			// Unlike the others, eat walk ignores IdleNoExtras and follows WALK only.
			m_layers [LAYER_EAT_WALK].enabledFromAnimator = nextState == AnimalAnimationState.WALK;
		}
	}
}
