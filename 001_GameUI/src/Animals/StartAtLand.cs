/*
 * Sets the animator's start-at-land trigger, clears the water trigger and the swim parameter, and
 * completes in one update.
 */
namespace Animals
{
	class StartAtLand : BehaviourTreeNode
	{
		public StartAtLand ()
		{
		}

		public override state update ()
		{
			owner.AnimalAnimator.triggerStartAtLand = true;
            owner.AnimalAnimator.triggerStartInWater = false;
            owner.AnimalAnimator.parameterSwim = false;
			return state.COMPLETED;
		}
	}
}
