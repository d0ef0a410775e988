/*
 * Moves the owner at once to a ground-fixed copy of the target, heals its wounds and completes in
 * one update.
 */
using UnityEngine;

namespace Animals
{
	internal class TeleportNode : BehaviourTreeNode
	{
		private Vector3 m_target;

		public TeleportNode (Vector3 target)
		{
			m_target = target;
		}

		public override BehaviourTreeNode.state update ()
		{
			// m_target is passed by ref, so the grounded position stays in the field for later
			// updates.
			owner.fixPositionOnGround (ref m_target, false);
			owner.Position = m_target;
			owner.wounds.heal ();
			return state.COMPLETED;
		}
	}
}
