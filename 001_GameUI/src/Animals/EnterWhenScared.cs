/*
 * Gate node that first turns a currently known enemy, and optionally a scheduled scare, into an
 * immediate scare on the context. It then succeeds only if the animal is scared for any reason
 * other than BouncedCollider.
 */
namespace Animals
{
	internal class EnterWhenScared : Animals.BehaviourTreeNode
	{
		private bool m_reactAlsoToScheduledScare;

		public EnterWhenScared(bool reactAlsoToScheduledScare = false)
		{
			m_reactAlsoToScheduledScare = reactAlsoToScheduledScare;
		}

		public override BehaviourTreeNode.state update()
		{
			if (context.enemyKnownNow)
			{
				context.terrifyImmediately(context.enemyKnownPosition.Value, ScareReason.EnemyDetected);
			}
			if (m_reactAlsoToScheduledScare && context.scheduledScare != null)
			{
				context.terrifyImmediately(context.scheduledScare.scarePoint, context.scheduledScare.reason);
			}
			// A BouncedCollider scare returns FAILED here; RunFromBouncedColliderNode starts on
			// exactly that reason.
			if (context.scared && context.scareReason != ScareReason.BouncedCollider)
			{
				return state.COMPLETED;
			}
			else
			{
				return state.FAILED;
			}
		}
	}
}
