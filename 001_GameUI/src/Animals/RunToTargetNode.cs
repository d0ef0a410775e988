/*
 * Runs the owner to a destination using the grounded component, and finishes on arrival through
 * RunNode. Movement is reinitialised whenever the component's target differs from the desired one.
 */
using UnityEngine;
using PathFinding;

namespace Animals
{
	class RunToTargetNode : RunNode
	{
		public RunToTargetNode (Vector3 target)
		{
			m_desiredDestination = target;
		}
	
		public override AnimalBehaviour owner {
			get {
				return base.owner;
			}
			set {
				base.owner = value;
			}
		}
		
		protected override bool StartCondition ()
		{
			return !isAtRealTarget;
		}
		
		protected override void Run ()
		{
			// Reinitialising only on change keeps path state between frames. A subclass that sets
			// m_desiredDestination in Start gets a new path on the first Run.
			if (!owner.groundedComponent.isMoveTargetEqual (m_desiredDestination)) {
				owner.groundedComponent.initializeMoveTo (m_desiredDestination);
				isAtRealTarget = false;
			}
			// moveTo's result is stored as arrival, which finishes the node through RunNode's
			// FinishCondition.
			isAtRealTarget = owner.groundedComponent.moveTo ();
			context.debugAITarget = m_desiredDestination;
		}
		
		protected override bool FinishCondition ()
		{
			return base.FinishCondition ();
		}
	
		protected Vector3 m_desiredDestination;
	}
}
