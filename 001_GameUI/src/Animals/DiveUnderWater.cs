/*
 * Always starts, triggers the dive animation, then holds the RUN state until the configured
 * diveUnderWaterDuration has elapsed.
 */
using UnityEngine;
using PathFinding;

namespace Animals
{
	class DiveUnderWater : Animals.ContinuousNode
	{
		public DiveUnderWater ()
		{
		}

		protected override bool StartCondition ()
		{
			return true;
		}

		protected override void Start ()
		{
			base.Start ();
			owner.AnimalAnimator.triggerDive = true;
			m_timeStart = Time.time;
			m_timeFinish = m_timeStart + owner.settings.getFloat ("diveUnderWaterDuration");
		}

		protected override void updateContinuous ()
		{
			base.updateContinuous ();
			owner.AnimalAnimator.State = AnimalAnimationState.RUN;
		}

		protected override bool FinishCondition ()
		{
			// Time.time does not advance while the time scale is zero, so the dive waits too.
			return Time.time >= m_timeFinish;
		}
		
		private float m_timeStart;
		private float m_timeFinish;
	}
}
