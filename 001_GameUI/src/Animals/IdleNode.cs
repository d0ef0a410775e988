/*
 * Always starts and holds the animator in IDLE every frame; the default FinishCondition keeps it
 * RUNNING until it is cancelled.
 */
namespace Animals
{
	class IdleNode : ContinuousNode
	{
		public IdleNode ()
		{
		}

		protected override bool StartCondition ()
		{
			return true;
		}

		protected override void Start ()
		{
			base.Start ();
		}

		protected override void updateContinuous ()
		{
			base.updateContinuous ();
			this.owner.AnimalAnimator.State = AnimalAnimationState.IDLE;
		}
	}
}
