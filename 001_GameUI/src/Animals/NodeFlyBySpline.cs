/*
 * Flies the owner along a named BirdsWaypoints spline, accumulating travelled distance from the
 * animator's move speed. Each spline point gets a fixed initial offset plus horizontal and
 * vertical oscillations. The transform is pointed along a blend of the spline direction and the
 * actual motion. A looping spline never finishes; an open one finishes at its total length.
 */
using System;
using UnityEngine;

namespace Animals
{
	class NodeFlyBySpline: ContinuousNode
	{
		public NodeFlyBySpline (string waypointsSplineName)
		{
			// Looked up once at construction; a missing object or component leaves spline null,
			// and StartCondition then always fails.
			spline = findSplineByName (waypointsSplineName);
		}
		
		protected override bool StartCondition ()
		{
			if (spline == null)
				return false;
			// distance keeps its last value between runs, so once an open spline has been flown to
			// its end, StartCondition fails and the flight is not repeated.
			return spline.Loop || distance < spline.getTotalDistance ();
		}
		
		protected override bool FinishCondition ()
		{
			return spline.Loop ? false : distance >= spline.getTotalDistance ();
		}
		
		protected override void Start ()
		{
			base.Start ();
			
			// Oscillation phases are drawn anew on each start, so birds sharing a spline get
			// different phases.
			initialDeviation = spline.getInitialDeviation ();
			verticalOscillationPhase = UnityEngine.Random.Range (0.0f, spline.verticalOscillationLength);
			horizontalOscillationPhase = UnityEngine.Random.Range (0.0f, spline.horizontalOscillationLength);
			
			distance = 0.0f;
			Vector3 position;
			Vector3 direction;
			Vector3 deviation;
			calculatePositionAndDirection (distance, out position, out direction, out deviation);
			// Seeds lastFramePosition with the deviated start point, so the first frame's motion
			// direction is measured from where the flight actually begins.
			lastFramePosition = position + deviation;
		}

		protected override void updateContinuous ()
		{
			base.updateContinuous ();
			owner.AnimalAnimator.State = AnimalAnimationState.RUN;
			
			// Skips frames with near-zero deltaTime, such as while paused, where the position
			// would not move and the motion vector would be near zero.
			if (Time.deltaTime > 0.00001f) {
				distance += Time.deltaTime * owner.AnimalAnimator.moveSpeed;
				
				Vector3 position; 
				Vector3 direction;
				Vector3 deviation;
				calculatePositionAndDirection (distance, out position, out direction, out deviation);
				position += deviation;
				
				// Facing is the spline direction plus half-weighted actual frame motion, so
				// oscillation tilts the heading. With motion perpendicular to the spline, the look
				// direction is about 27 degrees off the spline.
				Vector3 deviatedDirection = (direction + 0.5f * (position - lastFramePosition).normalized).normalized;
				
				this.owner.transform.position = position;
				this.owner.transform.LookAt (position + deviatedDirection);
				
				lastFramePosition = position;
			}
		}
		
		private BirdsWaypoints findSplineByName (string name)
		{
			BirdsWaypoints bw = null;
			GameObject go = GameObject.Find (name);
			if (go != null) {
				bw = go.GetComponent<BirdsWaypoints> ();
				if (bw == null) {
					Debug.LogWarning ("+------Object found but not BirdsWaypoints: " + name);
				}
			} else {
				Debug.LogWarning ("--------Can not find waypointsSpline " + name);
			}
			return bw;
		}

		/// <summary>
		/// The deviation is the fixed initial offset plus the spline's combination of both
		/// oscillations at this distance, relative to the direction.
		/// </summary>
		private void calculatePositionAndDirection (float distance, out Vector3 position, out Vector3 direction,
		                                            out Vector3 deviation)
		{
			spline.getPositionAndDirectionAtDistance (distance, out position, out direction);
			deviation = initialDeviation + spline.combineBothDeviations (
					direction,
					spline.calculateHorizontalDeviation (distance, verticalOscillationPhase),
					spline.calculateVerticalDeviation (distance, horizontalOscillationPhase));
		}
		
		private float distance;
		private BirdsWaypoints spline;
		private Vector3 initialDeviation;
		private float verticalOscillationPhase;
		private float horizontalOscillationPhase;
		private Vector3 lastFramePosition = new Vector3 ();
	}
}
