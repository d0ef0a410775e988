/*
 * Runs away from the context's avoid point after a BouncedCollider scare, for a random distance
 * taken from settings. Each further such scare while running can extend that distance and consumes
 * the scare flag.
 */
using System;
using UnityEngine;
using PathFinding;

namespace Animals
{
	class RunFromBouncedColliderNode : RunNode
	{
		public RunFromBouncedColliderNode ()
		{
		}

		public float m_distanceToStopRunning;
		
		protected override bool StartCondition ()
		{
			return context.scared && context.scareReason == ScareReason.BouncedCollider;
		}

		private void updateDistanceToStopRunning ()
		{
			if (context.scared && context.scareReason == ScareReason.BouncedCollider) {
				// Keeps the larger of the remaining distance and a new random draw, so a repeated
				// bounce extends the run but never shortens it. For example, 2 remaining and a
				// draw of 5 gives 5.
				m_distanceToStopRunning = Mathf.Max (
					m_distanceToStopRunning,
					owner.settings.getMinMax ("distanceToStopRunningWhenBouncedCollider").Random ());
				// Clearing scared consumes the event, so each bounce is counted once.
				context.scared = false;
			}
		}

		protected override void Start ()
		{
			base.Start ();
			m_distanceToStopRunning = 0.0f;
			updateDistanceToStopRunning ();
		}

		protected override void updateContinuous ()
		{
			updateDistanceToStopRunning ();
			base.updateContinuous ();
		}

		protected override void Run ()
		{
			Utils.Assert (owner.context.avoidPoint.HasValue, "Assertion failed");
			owner.groundedComponent.moveFrom (owner.context.avoidPoint.Value);
			// The remaining distance drops by the distance moved this frame.
			m_distanceToStopRunning -= owner.moveDistance;
		}

		protected override bool FinishCondition ()
		{
			return running && m_distanceToStopRunning <= 0.0f;
		}
	}
}
