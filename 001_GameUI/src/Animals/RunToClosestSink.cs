/*
 * Always starts and runs to the location's closest sink point from the current position, moved to
 * the closest valid point. The flag passed to closestSinkPoint is fixed at construction and
 * defaults to true.
 */
using UnityEngine;
using PathFinding;
using PathFinding.Graph;

namespace Animals
{
	class RunToClosestSink : Animals.RunToTargetNode
	{
		public RunToClosestSink (bool findDistantSink = true)
			: base(Vector3.zero)
		{
			m_findDistantSink = findDistantSink;
		}

		protected override bool StartCondition ()
		{
			return true;
		}

		protected override void Start ()
		{
			base.Start ();
			Vector3 sinkPoint = Locations.ActiveLocation.Get.closestSinkPoint (owner.transform.position, m_findDistantSink);
			m_desiredDestination = Locations.ActiveLocation.Get.closestValidPoint (sinkPoint);
		}

		private bool m_findDistantSink;
	}
}
