/*
 * Gives behaviour tree nodes a start, run and finish lifecycle spread over many updates. While
 * idle, update tries StartCondition and calls Start. While running, it calls Finish when
 * FinishCondition holds and otherwise calls updateContinuous. Subclasses override these hooks;
 * Cancel only clears the running flag, so Finish is skipped when a node is cancelled.
 */
using UnityEngine;
using PathFinding;
using Model;
using PathFinding.Graph;

namespace Animals
{
	public abstract class ContinuousNode : BehaviourTreeNode
	{
		bool m_running;
		
		protected bool running {
			get { return m_running; }
		}
		
		protected abstract bool StartCondition ();

		protected ContinuousNode ()
		{
			
		}

		public override state update ()
		{
			if (!running) {
				if (StartCondition ()) {
					// The starting update returns RUNNING without calling updateContinuous, so
					// per-frame work begins on the next update.
					Start ();
					m_running = true;
					return state.RUNNING;
				} else {
					return state.FAILED;
				}
			} else {
				if (FinishCondition ()) {
					Finish ();
					m_running = false;
					return state.COMPLETED;
				} else {
					updateContinuous ();
					return state.RUNNING;
				}
			}			
		}
		
		public override void Cancel ()
		{
			m_running = false;
		}
		
		protected virtual void Start ()
		{
		}
		
		protected virtual void updateContinuous ()
		{
		}

		protected virtual bool FinishCondition ()
		{
			return false;
		}
		
		protected virtual void Finish ()
		{
		}
		
		protected bool CloseTo (Vector3 position, float radius = 1f)
		{
			return GeomUtils.closeTo (owner.Position, position, radius);
		}
	}
}
