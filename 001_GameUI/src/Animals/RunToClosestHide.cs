/*
 * Runs to the vertex of the owner's named GabrielGraph that lies nearest to it in the horizontal
 * plane, snapped to the ground. That point is also stored in context.targetHide for later nodes
 * such as JumpDownTheHole.
 */
using PathFinding;
using PathFinding.Graph;
using Model;
using UnityEngine;

namespace Animals
{
	class RunToClosestHide : Animals.RunToTargetNode
	{
		public RunToClosestHide ()
			: base(Vector3.zero)
		{
		}

		protected override bool StartCondition ()
		{
			return !isAtRealTarget;
		}

		protected override void Start ()
		{
			base.Start ();
			m_gabrielGraphName = owner.m_gabrielGraphName;
			GabrielGraph graph = GabrielGraph.RetrieveFromLocation (Locations.ActiveLocation.Get.Location,
			                                                        m_gabrielGraphName);
			Vector3 p = owner.transform.position;
			// The graph lookup uses x and z only; height is restored by fixPositionOnGround.
			Vector2 from = new Vector2 (p.x, p.z);
			GabrielVertice closestV = graph.GetClosestVertex (from);
			
			Vector3 closestp = closestV.position;
			owner.fixPositionOnGround (ref closestp, false);
			
			m_desiredDestination = closestp;
			context.targetHide = closestp;
		}
		
		private string m_gabrielGraphName;
	}
}
