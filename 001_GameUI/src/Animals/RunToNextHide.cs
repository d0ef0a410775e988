/*
 * Runs from the graph vertex nearest the owner to a random neighbour along one of its edges in the
 * owner's GabrielGraph. The neighbour is grounded and recorded in context.targetHide. Finish
 * clears isAtRealTarget, so the node can start again toward another hide.
 */
using System;
using PathFinding;
using PathFinding.Graph;
using Model;
using UnityEngine;

namespace Animals
{
	class RunToNextHide : Animals.RunToTargetNode
	{
		public RunToNextHide ()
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

			Vector3 p = owner.transform.position;
			Vector2 from = new Vector2 (p.x, p.z);
			GabrielGraph graph = GabrielGraph.RetrieveFromLocation (Locations.ActiveLocation.Get.Location,
			                                                        m_gabrielGraphName);
			GabrielVertice closestV = graph.GetClosestVertex (from);

			// Integer Random.Range excludes its upper bound, so each edge of the vertex has an
			// equal chance.
			int n = UnityEngine.Random.Range (0, closestV.edges.Count);
			GabrielEdge edge = closestV.edges [n];
			GabrielVertice next = closestV.GetNeighbour (edge);

			Vector3 nextp = next.position;
			// Only logs; a very close neighbour is still used as the destination.
			if ((next.position - closestV.position).magnitude < 0.5f)
				Debug.Log ("bushes are so clooose here!");
			owner.fixPositionOnGround (ref nextp, false);
			m_desiredDestination = nextp;
			context.targetHide = nextp;
		}

		protected override void Finish ()
		{
			base.Finish ();
			isAtRealTarget = false;
		}

		private string m_gabrielGraphName;
	}
}
