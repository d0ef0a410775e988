/*
 * Moves the animal from its current position down into the hide that a previous run-to-hide node
 * stored in context.targetHide. The move takes a configured duration while the jump trigger plays,
 * and the node finishes when that time has passed.
 */
using UnityEngine;
using PathFinding;

namespace Animals
{
	class JumpDownTheHole : Animals.ContinuousNode
	{
		public JumpDownTheHole ()
		{
		}

		protected override bool StartCondition ()
		{
			return true;
		}

		protected override void Start ()
		{
			base.Start ();
			if (context.targetHide.HasValue) {
				m_target = context.targetHide.Value;
			} else {
				Log.Warning ("context.targetHide not set, JumpDownTheHole used before some RunToNextHide/RunToClosestHide used");
				m_target = owner.Position;
			}
			// Lowers the target by jumpDownTheHoleHeight, so the animal ends below the hide point.
			m_target.y -= owner.settings.getFloat ("jumpDownTheHoleHeight");
			m_initial = owner.Position;
			m_timeStart = Time.time;
			m_timeFinish = m_timeStart + owner.settings.getFloat ("jumpDownTheHoleDuration");
			owner.AnimalAnimator.triggerJump = true;
		}

		protected override void updateContinuous ()
		{
			base.updateContinuous ();
			owner.AnimalAnimator.State = AnimalAnimationState.RUN;
			context.debugAITarget = m_target;
			// Horizontal movement is linear in t, but height uses 1 - cos(t·π/2), which eases in.
			// At t 0.5 the animal has covered half the distance but has dropped only about 29% of
			// the height.
			float t = Utils.MapRangeClamp (Time.time, m_timeStart, m_timeFinish, 0f, 1f);
			Vector3 linearInterpolated = Vector3.Lerp (m_initial, m_target, t);
			t = 1f - Mathf.Cos (t * Mathf.PI / 2f);
			linearInterpolated.y = Mathf.Lerp (m_initial.y, m_target.y, t);
			owner.Position = linearInterpolated;
		}

		protected override bool FinishCondition ()
		{
			return Time.time > m_timeFinish;
		}
		
		private Vector3 m_initial;
		private Vector3 m_target;
		private float m_timeStart;
		private float m_timeFinish;
	}
}
