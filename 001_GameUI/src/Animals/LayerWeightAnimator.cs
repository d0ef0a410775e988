/*
 * Fades one named Animator layer's weight in and out on a repeating cycle. While the owner keeps
 * enabledFromAnimator true, each update takes the time since the last enable, modulo delay plus
 * duration, and compares it with the duration. The enabled setter starts a transition toward
 * weight 1 or 0 whenever that result changes, and update then advances the transition and writes
 * the weight.
 */
using UnityEngine;

namespace Animals
{
	public class LayerWeightAnimator
	{
		public bool enabledFromAnimator = false;

		private bool m_enabled = false;
		private float m_transitionTime;
		private MinMax m_delayTime;
		private float m_delayTimeCurrent;
		private float m_durationTime;
		private float m_weight = 0;
	
		private float m_lastStartTime;

		private int m_layerIndex;
		private Animator m_animator;

		public LayerWeightAnimator (Animator animator, string layerName, float aTransitionTime, Vector2 aDelayTime, float aDurationTime)
		{
			m_animator = animator;
			m_transitionTime = aTransitionTime;
			// The delay range comes from a two-element vector, min then max; a fresh delay is
			// drawn at start and on every toggle.
			m_delayTime = new MinMax () {Min = aDelayTime [0], Max = aDelayTime [1]};
			m_delayTimeCurrent = m_delayTime.Random ();
			m_durationTime = aDurationTime;

			m_layerIndex = -1;
			for (int i = 0; i < animator.layerCount; ++i) {
				if (animator.GetLayerName (i) == layerName) {
					m_layerIndex = i;
					break;
				}
			}
			if (m_layerIndex == -1) {
				Log.Warning ("Layer " + layerName + " not found on animator " + animator);
				return;
			}
			animator.SetLayerWeight (m_layerIndex, m_weight);
		}

		private bool enabled {
			get {
				return m_enabled;
			}
			set {
				if (m_enabled != value) {
					m_enabled = value;
					m_delayTimeCurrent = m_delayTime.Random ();
					if (inTransition) {
						m_transitionStart = m_weight;
						// Reversing mid-fade starts from the current weight and takes as long as
						// has already elapsed: with a 1 s transition and 0.3 s left, the reverse
						// gets 0.7 s.
						m_transitionRemaining = m_transitionTime - m_transitionRemaining;
					} else {
						m_transitionStart = m_enabled ? 0f : 1f;
						m_transitionRemaining = m_transitionTime;
					}
					m_transitionEnd = m_enabled ? 1f : 0f;
					if (m_enabled) {
						m_lastStartTime = Time.time;
					}
				}
			}
		}

		private float m_transitionStart = 0f;
		private float m_transitionEnd = 0;
		private float m_transitionRemaining = 0;

		private bool inTransition {
			get {
				return m_transitionRemaining > 0;
			}
		}

		public void update ()
		{
			// Example: a duration of 2 and a delay of 3 give a 5 s period, so the layer is on
			// while t is 0..2 and off for 2..5.
			float t = (Time.time - m_lastStartTime) % (m_delayTimeCurrent + m_durationTime);

			enabled = enabledFromAnimator && t <= m_durationTime;

			if (inTransition) {
				m_transitionRemaining -= Time.deltaTime;
				if (m_transitionStart <= m_transitionEnd) {
					m_weight = Utils.LerpClamp (m_transitionStart, m_transitionEnd, 1f - m_transitionRemaining / m_transitionTime);
				} else {
					m_weight = Utils.LerpClampInversed (m_transitionStart, m_transitionEnd, 1f - m_transitionRemaining / m_transitionTime);
				}

				m_animator.SetLayerWeight (m_layerIndex, m_weight);
			}

		}
	}


}
