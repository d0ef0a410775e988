/*
 * Wraps a child so that a second node runs once whenever the child stops, and must complete within
 * that single update. This happens after the child returns anything but RUNNING, or when the
 * decorator is cancelled while the child is running. The child's result is passed through
 * unchanged, and owner assignment is forwarded to both nodes.
 */
using System;

namespace Animals
{
	public class FinallyDecorator : Animals.BehaviourTreeNode
	{
		public FinallyDecorator (BehaviourTreeNode child, BehaviourTreeNode ffinally)
		{
			m_child = child;
			m_finally = ffinally;
		}
		
		public override BehaviourTreeNode.state update ()
		{
			BehaviourTreeNode.state c = m_child.update ();
			if (c != state.RUNNING) {
				BehaviourTreeNode.state f = m_finally.update ();
				// The finally node must complete in one update; RUNNING throws because nothing
				// would update it again.
				if (f == state.RUNNING)
					throw new Exception ("Finally node cannot return running! This operation has to be atomic");
				m_running = false;
				return c;
			} else {
				m_running = true;
				return state.RUNNING;
			}
		}

		public override void Cancel ()
		{
			// Acts only if the last update returned RUNNING, so the finally node runs once per
			// child run.
			if (m_running) {
				m_child.Cancel ();
				BehaviourTreeNode.state f = m_finally.update ();
				if (f == state.RUNNING)
					throw new Exception ("Finally node cannot return running! This operation has to be atomic");
				m_running = false;
			}
		}
		
		public override AnimalBehaviour owner {
			get { return base.owner; }
			set { 
				base.owner = value;
				m_child.owner = value;
				m_finally.owner = value;
			}
		}
		
		private BehaviourTreeNode m_child;
		private BehaviourTreeNode m_finally;
		private bool m_running;
	}
}
