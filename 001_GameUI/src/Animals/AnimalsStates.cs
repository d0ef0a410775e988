/*
 * Behaviour-tree nodes for walking. UnconditionalWalkNode walks to a random point until timeout,
 * arrival, sighting or fright, then sets the idle time before the next walk. WalkNode waits for
 * that idle time and also stops on a detection warning. WalkToTargetNode walks to a fixed point
 * until it arrives, and WalkToTargetNodeOnce does so once. WalkToDisposePointWhenMaxTimeOnLocation
 * heads to the nearest sink point once the animal's maximum time on location is exceeded.
 */
using UnityEngine;
using Model;
using ClientConnection;
using System;
using Sounds;
using Locations;
using Vector3 = UnityEngine.Vector3;

namespace Animals
{
	class UnconditionalWalkNode : ContinuousNode
	{
		protected bool isAtRealTarget = false;

		const int WalkMaxTryCount = 4;
		const float WalkMaxHeightDifference = 5f;

		// "Walking/Seeing/Hunting state" of the animal uses an individually selected target point for its behaviour
		protected Vector3 m_target;

		double m_timeToEnd;

		public UnconditionalWalkNode() 
		{
		}

		protected override bool StartCondition ()
		{
			return true;
		}

		/// <summary>
		/// Tries up to four times for a point within 5 units of the animal's height. After the
		/// fourth try the last point is returned whatever its height.
		/// </summary>
		protected Vector3 RandomWalkTarget (AnimalContext context, out float walkDistance, bool tryForward)
		{
			walkDistance = owner.WalkDistance.Random();
			Vector3 target;
			int tryCount = 0;
			float ytmp = 0;
			do {
				if (tryForward) {
					// A forward walk uses the facing direction; otherwise the point lies on a
					// circle of the walk distance in a random direction.
					target = owner.Position + owner.transform.forward * walkDistance;
				} else {
					target = owner.Position + Utils.RandomOnCircle (walkDistance);
				}
				owner.fixPositionOnGround (ref target, false);
				tryCount++;

				ytmp = target.y;
				if (tryCount >= WalkMaxTryCount)
					break;
			} while (Mathf.Abs (ytmp - owner.Position.y) > WalkMaxHeightDifference);
			return target;
		}

		protected override void Start ()
		{
			isAtRealTarget = false;

			base.Start ();
			float walkDistance;
			// The forward flag is consumed here, so it affects only this one walk.
			m_target = RandomWalkTarget (context, out walkDistance, context.nextWalkForward);
			context.nextWalkForward = false;
			// The time limit equals travel time. For example, distance 10 at speed 2 ends 5
			// seconds after start.
			m_timeToEnd = owner.LifeTime + walkDistance / owner.SpeedWalk;
		}

		protected override void updateContinuous ()
		{
			base.updateContinuous ();

			owner.AnimalAnimator.State = AnimalAnimationState.WALK;
			// The path is set up again only when the mover's target differs or is unset, so an
			// ongoing move is not restarted each frame.
			if (owner.groundedComponent.m_rawMoveTarget != m_target || !owner.groundedComponent.m_rawMoveTarget.HasValue) {
				owner.groundedComponent.initializeMoveTo (m_target, 32f);
			}
			isAtRealTarget = owner.groundedComponent.moveTo ();
		}

		#region implemented abstract members of BehaviourTreeNode
		protected override bool FinishCondition ()
		{
			// The timeout applies only while running. Seeing the player now, fright or arrival
			// also end the walk.
			return (running && owner.LifeTime > m_timeToEnd) || context.enemyDetection == DetectType.Now || context.scared || isAtRealTarget;
		}

		protected override void Finish ()
		{
			isAtRealTarget = false;
			// Idle time that WalkNode waits before starting the next walk.
			context.timeToStartWalk = owner.LifeTime + owner.IdleDuration.Random ();
			base.Finish ();
		}
		#endregion
	}

	class WalkNode : UnconditionalWalkNode
	{
		public WalkNode ()
		{
		}

		protected override bool StartCondition ()
		{
			return owner.LifeTime > context.timeToStartWalk;
		}

		protected override void Start ()
		{
			base.Start();
		}

		#region implemented abstract members of BehaviourTreeNode
		protected override bool FinishCondition ()
		{
			// Adds ending on a detection warning, not only on a full sighting.
			return base.FinishCondition() || isAtRealTarget || context.enemyDetection != DetectType.None;
		}

		protected override void Finish ()
		{
			base.Finish ();
		}
		#endregion
	}
}

namespace Animals
{
	public class WalkToTargetNode : ContinuousNode
	{
		// "Walking/Seeing/Hunting state" of the animal uses an individually selected target point for its behaviour
		protected Vector3 m_desiredDestination;

		private bool isAtRealTarget = false;
		
		private float m_destinationRadius;
		protected float destinationRadius { get { return m_destinationRadius; } }
		
		public WalkToTargetNode (Vector3 target)
            :base()
		{
			m_desiredDestination = target;
		}

		public override AnimalBehaviour owner 
		{ 
			get
			{
				return base.owner;
			} 
			set 
			{ 
				base.owner = value;
				// The radius is read when the owner is assigned, because the constructor has no
				// owner yet.
				m_destinationRadius = value.settings.getFloat ("animalDestinationRadiusWalk");
			} 
		}
		
		#region implemented abstract members of BehaviourTreeNode
		
		protected override bool StartCondition ()
		{
			return true;
		}

		protected override void updateContinuous ()
		{
			base.updateContinuous ();

			owner.AnimalAnimator.State = AnimalAnimationState.WALK;

			if (owner.groundedComponent.m_rawMoveTarget != m_desiredDestination || !owner.groundedComponent.m_rawMoveTarget.HasValue) {
				owner.groundedComponent.initializeMoveTo (m_desiredDestination, 32f);
				isAtRealTarget = false;
			}
			isAtRealTarget = owner.groundedComponent.moveTo ();

			// Published for the debug line drawn by AnimalComponentAI.
			context.debugAITarget = m_desiredDestination;

		}



		protected override bool FinishCondition ()
		{
			// Ends only on arrival; there is no timeout or detection check.
			return isAtRealTarget;
		}
		
		#endregion
	}

	class WalkToTargetNodeOnce : WalkToTargetNode
	{
		bool m_done = false;

		public WalkToTargetNodeOnce (Vector3 target) : base(target)
		{
		}

		#region implemented abstract members of BehaviourTreeNode

		protected override bool StartCondition ()
		{
			return base.StartCondition() && !m_done;
		}

		protected override void updateContinuous ()
		{
			base.updateContinuous ();
		}

		protected override void Finish ()
		{
			// After this, m_done keeps StartCondition false for good.
			m_done = true;
		}
		#endregion
	}

	class WalkToDisposePointWhenMaxTimeOnLocation : WalkToTargetNode
	{
		/// <summary>
		/// The real destination is picked in Start.
		/// </summary>
		public WalkToDisposePointWhenMaxTimeOnLocation() : base(Vector3.zero) {}

		protected override bool StartCondition ()
		{
			// Starts only for animals with a maximum time on location, once their LifeTime exceeds
			// it.
			return (base.StartCondition() && owner.MaxTimeOnLocation.HasValue && owner.LifeTime > owner.MaxTimeOnLocation.Value);
		}

		protected override void Start ()
		{
			base.Start ();

			// Nearest sink point, with peak points tried, then moved to the closest valid point.
			Vector3 closestSinkPosition = ActiveLocation.Get.closestSinkPoint(owner.transform.position, tryPeakPoint: true);
			m_desiredDestination = ActiveLocation.Get.closestValidPoint(closestSinkPosition);
		}
	}
}
