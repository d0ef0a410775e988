/*
 * Treats children as priorities in list order. Each update it re-checks the children above the
 * running one and switches to the first that reports RUNNING, cancelling the lower one. Otherwise
 * it continues from the current child downwards, and it completes when no child from there on is
 * running.
 */
using System.Collections.Generic;
using System;

namespace Animals
{
	public class PrioritySelectorNode : Animals.BehaviourTreeListNode
	{
		/// <summary>
		/// -1 means no child is running.
		/// </summary>
		private int m_current_running = -1;
		
		public PrioritySelectorNode (List<BehaviourTreeNode> a_children)
		{
			m_children = a_children;
		}
		
		public PrioritySelectorNode ()
		{
		}
		
		public override BehaviourTreeNode.state update ()
		{
			int higherPRunning = -1;
			if (m_current_running != -1) {
				// Higher-priority children are really updated, so probing them may start their own
				// actions.
				for (int i = 0; i < m_current_running; i++) {
					state s = m_children [i].update ();
					if (s == state.RUNNING) {
						higherPRunning = i;
						break;
					}
				}
				
				if (higherPRunning != -1) {
					m_children [m_current_running].Cancel ();
					m_current_running = higherPRunning;
					return state.RUNNING;
				}
			}
			
			// Children that fail or complete are skipped and the next one is tried in the same
			// update; for example, if child 1 completes, child 2 is tried at once.
			for (int i = Math.Max (0, m_current_running); i < m_children.Count; i++) {
				state s = m_children [i].update ();
				if (s == state.RUNNING) {
					m_current_running = i;
					return state.RUNNING;
				}
			}
			m_current_running = -1;
			return state.COMPLETED;
		}

		public override void Cancel ()
		{
			if (m_current_running != -1) {
				m_children [m_current_running].Cancel ();
				m_current_running = -1;
			}
		}
	}
}
