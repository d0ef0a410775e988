/*
 * Disposes the owner in a single update and reports COMPLETED.
 */
namespace Animals
{
	class DisposeNode : BehaviourTreeNode
	{
		public DisposeNode ()
		{
		}

		public override state update ()
		{
			owner.dispose ();
			return state.COMPLETED;
		}
	}
}
