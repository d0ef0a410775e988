/*
 * Keeps an animal on the terrain and steers it along a path found by an incremental Compass
 * search. initializeMoveTo clamps start and target to the location, starts the search and resets
 * the waypoint state. moveTo must then be called each frame: it advances the search, then turns
 * the animal toward the current waypoint and calls owner.move. update re-grounds the animal by
 * raycast whenever it has moved or is hovering, and stores the hit for other components. moveFrom
 * flees by aiming far away on the opposite side of a threat.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using PathFinding;
using PathFinding.Geometry;
using Locations;
using Model;
using Animals;
using SimpleGraphics;
using PathFinding.Tools;

namespace Animals {
	public class AnimalComponentGrounded : AnimalComponent {
		/// <summary>
		/// Small lift above the ray hit so the animal sits just above the ground, and also the
		/// lower bound for the damping time step.
		/// </summary>
		public const float GROUND_EPSILON = 0.001f;
		private const float MaxSensibleHeightChange = 5f;
		
		/// <summary>
		/// The hover curve is active only while non-null and is cleared once its duration has
		/// passed.
		/// </summary>
		private AnimationCurve m_hoverCurve;
		private float m_hoverDuration;
		private float m_hoverCurveStartTime;
		
		private bool m_firstUpdate = true;
		private double m_updateTime;
		RaycastHit? m_ground;

		/// <summary>
		/// Distance within which a waypoint counts as reached, read from the animal settings.
		/// </summary>
		float m_minDistanceToWaypoint;
		public Vector3 m_initialPosition;
		float m_rotationY;
		public Vector3? m_rawMoveTarget;
		private Vector3? lastMoveTarget;
		int waypointIndex = 0;
		/// <summary>
		/// Set to null on each initializeMoveTo and filled once the search finishes.
		/// </summary>
		private List<Vector2> m_worldPathFlat;
		/// <summary>
		/// Sum of angles turned around the current waypoint since the last one was reached, used to
		/// force sharper turns when the animal circles a waypoint.
		/// </summary>
		private float angleAroundCurrentWaypoint;
		private Vector2? previousPosition;
		
		Compass m_compass;
		
		private float m_rotationSpeedChangeVelocity;
		private float m_previousRotationAnimation;
		private float m_previousRotation;

		public AnimalComponentGrounded(AnimalBehaviour an_owner) : base(an_owner) {
			m_rotationY = an_owner.transform.rotation.eulerAngles.y;
			m_initialPosition = an_owner.transform.position;
			m_minDistanceToWaypoint = an_owner.settings.getFloat("minDistanceToWaypoint");
		}
		
		/// <summary>
		/// Times the hover from the owner's LifeTime, and replaces any hover already running.
		/// </summary>
		public void hoverAboveGroundCurve(AnimationCurve curve, float duration) {
			m_hoverCurveStartTime = (float)owner.LifeTime;
			m_hoverCurve = curve;
			m_hoverDuration = duration;
		}
		
		private float hoverAboveGroundCurrent() {
			if (m_hoverCurve == null) {
				return 0f;
			}
			// For example, with a duration of 2 and 1 second elapsed, x is 0.5 and the curve is
			// sampled at its midpoint.
			float x = (float)(owner.LifeTime - m_hoverCurveStartTime) / m_hoverDuration;
			if (x <= 1f) {
				return m_hoverCurve.Evaluate(x);
			}
			// Clearing the curve after it ends also stops update from re-grounding just because of
			// the hover.
			m_hoverCurve = null;
			return 0f;
		}
		
		public float rotationY {
			get { return m_rotationY; }
			set { m_rotationY = value; }
		}
		
		private Vector3? m_lastScaryTarget;
		private Quaternion m_lastScaryTargetMoveDirection;

		public bool isMoveTargetEqual(Vector3 newTarget) {
			return m_rawMoveTarget.HasValue && m_rawMoveTarget.Value == newTarget;
		}
		
		public List<Vector2> worldPathFlat {
			get { return m_worldPathFlat; }
		}
		
		/// <summary>
		/// Resets all waypoint state before the new search, so a path from an earlier target is
		/// never reused.
		/// </summary>
		public void initializeMoveTo(Vector3 moveTarget, float costExponent = 32f) {
			waypointIndex = 0;
			previousPosition = new Vector2(owner.Position.x, owner.Position.z);
			angleAroundCurrentWaypoint = 0f;
			m_worldPathFlat = null;

			m_rawMoveTarget = moveTarget;
			m_initialPosition = owner.Position;
			// A start outside the valid area is replaced by the closest valid point, so the search
			// always begins on valid ground.
			if (!ActiveLocation.Get.IsValid(owner.Position)) {
				m_initialPosition = ActiveLocation.Get.closestValidPoint(owner.Position);
			}
			Vector3 newTarget = fitTargetPoint(m_initialPosition, moveTarget);
			// The fitted target is passed as the line's start and the animal's position as its
			// end, and the result becomes lastMoveTarget.
			Vector3 validTarget = findFirstValidPointOnLine(newTarget, m_initialPosition, ActiveLocation.Get.validTexture);
			lastMoveTarget = validTarget;
			
			// Any search still running is stopped before it is replaced by a new Compass.
			if (m_compass != null) {
				m_compass.stopSearch();
			}
			Vector2 from = new Vector2(m_initialPosition.x, m_initialPosition.z);
			Vector2 into = new Vector2(validTarget.x, validTarget.z);

			m_compass = new Compass();

			Vector3 forward = owner.transform.forward;
			Vector2 preferredDirection = new Vector2(forward.x, forward.z);

			// Passes the facing direction as the preferred direction, the cost exponent, and an
			// aStarRandomization range that defaults to 0 to 0.5.
			m_compass.newSearch(
				from, 
				into, 
				preferredDirection.normalized, 
				costExponent, 
				ActiveLocation.Get.validTexture, 
				owner.settings.getMinMax("aStarRandomization", new MinMax() { Min = 0, Max = .5f } )
			);
		}

		/// <summary>
		/// Move animal to the specified target. 
		/// </summary>		
		public bool moveTo() {
			// Returns false while the search runs or the animal is still walking, and true when
			// the path is empty or every waypoint has been reached.
			Vector2 positionFlat = new Vector2(owner.Position.x, owner.Position.z);

			if (!lastMoveTarget.HasValue || m_compass == null) {
				throw new Exception("moveTo used without initializing MoveTo first");
			}

			// The search advances one step per call, so the animal stands still until it reports
			// done.
			bool searchIsDone = m_compass.continueSearch();
			if (!searchIsDone) {
				return false;
			}

			if (m_worldPathFlat == null) {
				m_worldPathFlat = m_compass.retrieveSearchResult();
			}
			
			if (m_worldPathFlat.Count == 0) {
				return true;
			}
			
			// At most one waypoint is passed per call, and reaching one resets the angle sum and
			// the previous position.
			if (waypointIndex < m_worldPathFlat.Count 
				&& GeomUtils.closeTo(positionFlat, m_worldPathFlat[waypointIndex], m_minDistanceToWaypoint)) {
				waypointIndex++;
				angleAroundCurrentWaypoint = 0f;
				previousPosition = positionFlat;
			}
			
			if (waypointIndex >= m_worldPathFlat.Count) {
				return true;
			}
			
			// Cubing the target speed fraction weakens turning at low speed: a fraction of 0.5
			// gives 0.125, and anything at or above 1 gives 1.
			float speedMultiplier = Math.Min(1f, Mathf.Pow(owner.AnimalAnimator.targetSpeedFraction, 3));
			float forceRotationMultiplier = 1f;
			
			angleAroundCurrentWaypoint += GeomUtils.getAngle(positionFlat, previousPosition.Value, m_worldPathFlat[waypointIndex]);
			// Once the sum exceeds 2.3561945 (3π/4), the turn is boosted by sum divided by the
			// divider: with the default 1.5708 and a sum of 3.0, the multiplier is about 1.91.
			if (angleAroundCurrentWaypoint > 2.3561945f) {
				float forceRotationDivider = ModelSettings.get.getFloat("pathfindingForceRotationDivider", 1.5708f);
				forceRotationMultiplier = angleAroundCurrentWaypoint / forceRotationDivider;
			}

			float rotationChange = CalculateRotationPerFrame(
				positionFlat, 
				owner.transform.forward, 
				m_worldPathFlat[waypointIndex],
				forceRotationMultiplier);
			
			float dampTime = .1f;
			float clampSpeed = Mathf.Min(1f, Mathf.Max(GROUND_EPSILON, Time.deltaTime));

			// The damped value drives only the lean animation, while rotationY below takes the
			// undamped change.
			float rotationWithSpeedChange = Mathf.SmoothDampAngle(m_previousRotation, rotationChange * speedMultiplier, ref m_rotationSpeedChangeVelocity, dampTime, float.PositiveInfinity, clampSpeed);
			m_previousRotation = rotationWithSpeedChange * speedMultiplier;

			rotationY += rotationChange * speedMultiplier;
			
			float prevTurnValue = owner.AnimalAnimator.TurnValue;
			float turnValueReturnTreshold = prevTurnValue * Time.deltaTime * owner.leanAnimationReturnParam;
			float newTurnValue = prevTurnValue + rotationWithSpeedChange * speedMultiplier * Time.deltaTime * owner.leanAnimationLeanParam;
			// The turn value decays by a return amount each frame, and if subtracting it would
			// flip the sign, the value is set to 0.
			owner.AnimalAnimator.TurnValue = Math.Sign(newTurnValue) == Math.Sign(newTurnValue - turnValueReturnTreshold) 
				? newTurnValue - turnValueReturnTreshold 
				: 0;
			
			owner.move();
			previousPosition = positionFlat;
			return false;
		}

		/// <summary>
		/// Returns the point at the terrain height plus GROUND_EPSILON, using rayCastHeight2D.
		/// </summary>
		public static Vector3 findFirstValidPointOnLine(Vector3 worldStart, Vector3 worldEnd, RLETextureInPlace validTexture) {
			Vector2 worldFlatStart = new Vector2(worldStart.x, worldStart.z);
			Vector2 worldFlatEnd = new Vector2(worldEnd.x, worldEnd.z);

			Vector2 firstFlat = Compass.getFirstValidPointOnLine(worldFlatStart, worldFlatEnd, validTexture);
			float firstHeight = rayCastHeight2D(firstFlat) + GROUND_EPSILON;
			return new Vector3(firstFlat.x, firstHeight, firstFlat.y);
		}

		/// <summary>
		/// Casts a ray from above (assuming that the gravity goes to the bottom) and return the position of 
		/// collider you hit with the ray.
		/// 
		/// If the collider is flat or concave, there is only one position. But if the collider is convex, 
		/// then you will have multiple heights candidates for the same flat position. In this case, this method 
		/// will only return the position at the top of the collider.
		/// </summary>		
		/// <param name="position"></param>
		/// <returns></returns>
		public static float rayCastHeight3D(Vector3 position) {
			// Starting the ray at height 10000 puts it above the terrain.
			position.y = 10000;
			RaycastHit hit = new RaycastHit();
			if (!PhysicsUtils.raycastGravity(position, out hit)) {
				Log.Warning("Point " + position + " is not over a terrain. Do not use simple rayCastHeight() when this is possible, use PhysicsUtils.raycastGravity and check result.");
				// On a miss the returned height is 10000, because y was overwritten above.
				return position.y; // outside of the world
			}

			return hit.point.y;
		}

		public static float rayCastHeight2D(Vector2 positionFlat) {
			return rayCastHeight3D(new Vector3(positionFlat.x, 0, positionFlat.y));
		}

		/// <summary>
		/// Calculates how much to rotate a transform towards a specific target
		/// </summary>
		/// <param name="positionFlat">position to calculate angles from</param>
		/// <param name="forwardDirection">in which direction we want to go towards</param>
		/// <param name="nextWaypointFlat">target to calculate angles against</param>
		/// <returns>rotation amount (positive, negative)</returns>
		float CalculateRotationPerFrame(Vector2 positionFlat, Vector3 forwardDirection, Vector2 nextWaypointFlat, float forceRotationMultiplier) {
			// The angle between facing and waypoint is wrapped into -180 to 180 degrees, so the
			// animal turns the short way: a difference of 270 becomes -90.
			Vector2 forwardDirectionFlat = new Vector2(forwardDirection.x, forwardDirection.z);
			float currentAngle = Geometry.GetRotation(new Vector2(0, 0), forwardDirectionFlat.normalized);
			float wantedAngle = Geometry.GetRotation(positionFlat, nextWaypointFlat);
			float currentWantedDiffAngle = wantedAngle - currentAngle;

			if (currentWantedDiffAngle > 180f) {
				currentWantedDiffAngle -= 360f;
			}
			if (currentWantedDiffAngle < -180f) {
				currentWantedDiffAngle += 360f;
			}

			// For example, a difference of 90 gives 250 degrees per second, which is 5 degrees in
			// a 0.02 second frame with a multiplier of 1.
			float rotationAmount = 1000f * currentWantedDiffAngle / 360f * forceRotationMultiplier;
			// A difference below GROUND_EPSILON is returned unscaled, so it closes the tiny
			// remaining gap at once.
			if (Math.Abs(currentWantedDiffAngle) < GROUND_EPSILON) {
				rotationAmount = currentWantedDiffAngle;
			} else {
				rotationAmount *= Time.deltaTime;
			}
			
			return rotationAmount;
		}

		/// <summary>
		/// Both positions are fitted into the location rectangle shrunk by 0.3 on each side, and
		/// the target gets the terrain height at its new spot.
		/// </summary>
		private Vector3 fitTargetPoint(Vector3 start, Vector3 end) {
			Vector2 positionFlat = new Vector2(end.x, end.z);
			Vector2 transformFlat = new Vector2(start.x, start.z);
			Vector2 minBounds2d = new Vector2(ActiveLocation.Get.XRange.Min + .3f, ActiveLocation.Get.ZRange.Min + .3f);
			Vector2 maxBounds2d = new Vector2(ActiveLocation.Get.XRange.Max - .3f, ActiveLocation.Get.ZRange.Max - .3f);
			Vector2 result = new Vector2(positionFlat.x, positionFlat.y);
			GeomUtils.fitPositionsInRect(ref transformFlat, ref result, minBounds2d, maxBounds2d);
	
			return new Vector3(result.x, rayCastHeight2D(result), result.y);
		}

		public void moveFrom(Vector3 scaryTarget) {
			// The flee origin is fixed only when the threat position changes, so the mirrored
			// target stays the same while the threat stands still.
			if (!m_lastScaryTarget.HasValue || !m_lastScaryTarget.Equals(scaryTarget)) {
				m_lastScaryTarget = scaryTarget;
				m_initialPosition = owner.Position;
			}
			
			//To be safe that the target is far away
			var mirroredTarget = m_initialPosition + (m_initialPosition - scaryTarget) * 1000f;

			// The target is 1000 times the threat offset on the far side: start (0,0,0) and threat
			// (1,0,2) give (-1000,0,-2000). The search restarts only when this target differs from
			// the stored one.
			if (!m_rawMoveTarget.HasValue || m_rawMoveTarget != mirroredTarget) {
				owner.groundedComponent.initializeMoveTo(mirroredTarget);
			}
			
			this.moveTo();
		}

		public override void update() {
			base.update();
			
			// The raycast runs on the first update, on any frame with movement, and while a hover
			// curve is active. Otherwise m_ground keeps its last value.
			if (m_firstUpdate || owner.moveDistance != 0f || m_hoverCurve != null) {
				Vector3 position = owner.Position;
				position.y = 10000f;
				RaycastHit hit;
				if (PhysicsUtils.raycastGravity(position, out hit)) {
					Vector3 finalPosition = owner.Position;
					finalPosition.y = hit.point.y + GROUND_EPSILON;
					finalPosition.y += hoverAboveGroundCurrent();
					owner.Position = finalPosition;
					m_ground = hit;
				}
				else {
					// A miss leaves the position unchanged and clears ground, which the
					// up-rotation component treats as flat.
					m_ground = null;
				}
			}
			m_firstUpdate = false;
		}

		public override void dispose() {
			base.dispose();
		}

		public RaycastHit? ground {
			get { return m_ground; }
		}
	}
}
