/*
 * Idles for a fixed number of seconds, measured on GameContext mission duration rather than Unity
 * time.
 */
using Model;
using UnityEngine;

namespace Animals
{
	internal class IdleNodeTimed : ContinuousNode
	{
		private float timeToFinish;
		private float idleSeconds;

		public IdleNodeTimed(float idleSeconds)
		{
			this.idleSeconds = idleSeconds;
		}

		protected override bool StartCondition()
		{
			return true;
		}

		protected override void Start()
		{
			// The deadline is an absolute mission time; for example, started at missionDuration 40
			// with idleSeconds 3, it finishes on the first update after 43.
			timeToFinish = GameContext.Get.missionDuration + idleSeconds;
			base.Start();
		}

		protected override void updateContinuous()
		{
			base.updateContinuous();
			owner.AnimalAnimator.State = AnimalAnimationState.IDLE;
		}

		protected override bool FinishCondition()
		{
			return GameContext.Get.missionDuration > timeToFinish;
		}
	}
}
