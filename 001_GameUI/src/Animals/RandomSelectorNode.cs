/*
 * Each time it starts, picks one child at random using integer weights. It keeps updating that
 * child while it returns RUNNING, passes its result through, and draws again on the next start.
 */
using System.Collections.Generic;
using System;
using UnityEngine;

namespace Animals
{
	public class RandomSelectorNode : Animals.BehaviourTreeListNode
	{
		public RandomSelectorNode (List<BehaviourTreeNode> a_children, List<int> probabilities)
		{
			m_children = a_children;
			if (children.Count != probabilities.Count)
				throw new Exception ("children and probabilities must have equal elements count");
			// Weights become cumulative upper bounds; for example, weights 1, 3, 2 give bounds 1,
			// 4, 6 and a total of 6 points.
			int sum = 0;
			for (int i = 0; i < probabilities.Count; i++)
				m_probability.Add (sum += probabilities [i]);
			m_probability_points = sum;
		}
		
		private int drawChild ()
		{
			// r lies in [0, total). With bounds 1, 4, 6, r 0 picks child 0, r 1 to 3 picks child
			// 1, and r 4 or 5 picks child 2, so each child's chance is its weight over the total.
			int r = UnityEngine.Random.Range (0, m_probability_points);
			for (int i = 0; i < m_probability.Count; i++) {
				// A zero weight gives the same bound as the previous child, so that child is never
				// drawn.
				if (r < m_probability [i])
					return i;
			}
			Utils.Assert(false, "Assertion failed");
			return -1;
		}
		
		public override BehaviourTreeNode.state update ()
		{
			if (!m_running) {
				int drawn = drawChild ();
				m_running = true;
				m_which_running = drawn;
			} 

			BehaviourTreeNode.state childState = m_children [m_which_running].update ();
			if (childState != state.RUNNING) {
				m_running = false;
				m_which_running = -1;
			}
			return childState;
		}

		public override void Cancel ()
		{
			if (m_running) {
				m_children [m_which_running].Cancel ();
				m_running = false;
				m_which_running = -1;
			}
		}
		
		private bool m_running;
		private int m_which_running;
		private int m_probability_points;
		private List<int> m_probability = new List<int> ();
	}
}
