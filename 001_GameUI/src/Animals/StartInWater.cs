/*
 * Sets the start-in-water trigger and the swim parameter, clears the land trigger, and completes
 * in one update.
 */
namespace Animals
{
	class StartInWater : BehaviourTreeNode
	{
		public StartInWater ()
		{
		}

		public override state update ()
		{
			owner.AnimalAnimator.triggerStartAtLand = false;
			owner.AnimalAnimator.triggerStartInWater = true;
            owner.AnimalAnimator.parameterSwim = true;
			return state.COMPLETED;
		}
	}
}
