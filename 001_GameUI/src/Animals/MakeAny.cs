using System.Collections.Generic;

namespace Animals
{
	/// <summary>
	/// Node that runs all children. If one returns status different that RUNNING it is completed and others are cancelled.
	/// </summary>
	public class MakeAny : BehaviourTreeListNode
	{
		public MakeAny (List<BehaviourTreeNode> a_children)
		{
			m_children = a_children;
		}

		public MakeAny (BehaviourTreeNode child1, BehaviourTreeNode child2)
		{
			// Adds to the list created by the base type, so that list must already exist when this
			// constructor runs.
			m_children.Add (child1);
			m_children.Add (child2);
		}
		
		public MakeAny () : base()
		{
			
		}
		
		public override BehaviourTreeNode.state update ()
		{
			for (int i = 0; i < m_children.Count; i++) {
				state k = m_children [i].update ();
				// The first child to stop decides the result, and children after it are not
				// updated in this tick.
				if (k != state.RUNNING) {
					m_is_running = false;
					// Cancels every child, including the one that just stopped.
					cancelAll ();
					return k;
				}
			}
			m_is_running = true;
			return state.RUNNING;
		}

		private void cancelAll ()
		{
			for (int i = 0; i < m_children.Count; i++) {
				m_children [i].Cancel ();
			}
		}

		public override void Cancel ()
		{ 
			if (m_is_running) {
				cancelAll ();
				m_is_running = false;
			}
		}

		private bool m_is_running;
	}
}
