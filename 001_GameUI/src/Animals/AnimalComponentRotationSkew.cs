/*
 * Steers an animal around obstacles by probing ahead each update and building a rotation skew in
 * degrees. wantToMoveForward casts sight lines straight ahead and in a fan of ±8 and ±16 degrees,
 * then samples the ground at points ahead for steep slopes or large height jumps. While it is
 * blocked, a wanted skew grows toward +1 or -1 depending on the reported turn side, and when it is
 * clear the skew decays toward 0. rotationSkew is damped toward ±80 or 0, and
 * rotationSpeedMultiplier reports the settings multiplier whenever the skew is non-zero.
 */
using UnityEngine;
using PathFinding;


namespace Animals {
	public class AnimalComponentRotationSkew : AnimalComponent {
		private const float MAX_ROTATION_SPEED = 80f;

		/// <summary>
		/// The fan of extra sight lines, in degrees around the vertical axis, is tried in this
		/// order after the straight line.
		/// </summary>
		Quaternion[] m_rotationsToDetectObstacle = new Quaternion[] { 
			Utils.QuaternionEuler(0, -8, 0), 
			Utils.QuaternionEuler(0, 8, 0), 
			Utils.QuaternionEuler(0, -16, 0), 
			Utils.QuaternionEuler(0, 16, 0), 
		};
		
		/// <summary>
		/// Fractions of the detection distance at which the ground is sampled, from 1/32 out to the
		/// full distance.
		/// </summary>
		float[] m_distanceToDetectSlope = new float[] { 0.03125f, 0.125f, 0.25f, 0.5f, 1f, };
		/// <summary>
		/// When set, every probe is shortened to the current distance to this point, so obstacles
		/// beyond it are ignored.
		/// </summary>
		Vector3? m_dontDetectObstaclesBeyond;
		
		float m_rotationSkew = 0f;
		float m_skewWanted = 0f;
		float m_rotationSkewChangeVelocity;
		
		float m_maxSlopeCanClimb;
		float m_maxSlopeAcceptable;
		float m_maxSensibleHeightChange;
		float m_speedRotationSkewMultiplier;

		private const float SkewWantedChangeSpeed = .1f;
		private const float ROTATION_SPEED_REACH_TIME = .5f;

		float m_distanceToDetectObstaclesRunning;
		float m_distanceToDetectObstaclesWalk;

		public AnimalComponentRotationSkew(AnimalBehaviour an_owner, Vector3? a_dontDetectObstaclesBeyond) : base(an_owner) {
			m_dontDetectObstaclesBeyond = a_dontDetectObstaclesBeyond;
			m_distanceToDetectObstaclesRunning = an_owner.settings.getFloat("distanceToDetectObstaclesRunning");
			m_distanceToDetectObstaclesWalk = an_owner.settings.getFloat("distanceToDetectObstaclesWalk");

			m_maxSlopeCanClimb = an_owner.settings.getFloat("maxSlopeCanClimb");
			m_maxSlopeAcceptable = an_owner.settings.getFloat("maxSlopeAcceptable");
			m_maxSensibleHeightChange = an_owner.settings.getFloat("maxSensibleHeightChange");
			m_speedRotationSkewMultiplier = an_owner.settings.getFloat("speedRotationSkewMultiplier");
		}
		
		/// <summary>
		/// A hit is reported to owner.context.obstacle with the collision point, and slopes up to
		/// slopeIgnore are passed to the linecast.
		/// </summary>
		private bool linecastSightForward(Vector3 dirFromEye, float slopeIgnore, out bool turnRight) {
			Vector3 eye = owner.eyeForCollisions;
			Vector3 targetEnd = eye + dirFromEye;

			Vector3 collisionPoint;
			bool result = PhysicsUtils.linecastAnimalSight(eye, targetEnd, slopeIgnore, owner.groundedComponent.rotationY, out turnRight, out collisionPoint);
			if (result) {
				owner.context.obstacle(collisionPoint);
			}
			return result;
		}
		
		private bool wantToMoveForward(out bool turnRight) {
			float maxDist = float.MaxValue;
			if (m_dontDetectObstaclesBeyond.HasValue) {
				maxDist = Vector3.Distance(owner.Position, m_dontDetectObstaclesBeyond.Value);
			}

			// The turn side is whatever the last linecast reported, so a ground-probe failure
			// keeps the side from the final fan line.
			turnRight = true;
			Vector3 dirBeginToEnd = owner.transform.forward * Mathf.Min(distanceToDetectObstacles, maxDist);
			if (linecastSightForward(dirBeginToEnd, m_maxSlopeCanClimb, out turnRight)) {
				return false;
			}
			foreach (Quaternion rot in m_rotationsToDetectObstacle) {
				Vector3 direction = rot * dirBeginToEnd;
				if (linecastSightForward(direction, m_maxSlopeCanClimb, out turnRight)) {
					return false;
				}
			}
			// Ground samples whose downward ray misses are skipped, and the first sample that is
			// too steep or too high or low blocks forward motion.
			foreach (float dLength in m_distanceToDetectSlope) {
				
				Vector3 eye = owner.eyeForCollisions;
				Vector3 end = eye + owner.transform.forward * Mathf.Min(dLength * distanceToDetectObstacles, maxDist);
				end.y = 10000f;
				RaycastHit hit;
				if (PhysicsUtils.raycastGravity(end, out hit)) {
					bool tooSteep = Vector3.Angle(hit.normal, Vector3.up) > m_maxSlopeAcceptable;
					bool tooSensibleHeightDifference = Mathf.Abs(hit.point.y - owner.Position.y) > m_maxSensibleHeightChange;
					if (tooSteep || tooSensibleHeightDifference) {
						return false;
					}
				}
			}

			return true;
		}

		public float rotationSkew {
			get { return m_rotationSkew; }
		}

		public void cancel() {
			m_rotationSkew = 0;
			m_skewWanted = 0;
		}

		public override void update() {
			base.update();
			bool turnLeft;
			// When the returned flag is true, the wanted skew grows toward +1.
			bool wantForward = wantToMoveForward(out turnLeft);
			if (!wantForward) {
				if (turnLeft) {
					// At 0.1 per second, moving from 0 to full skew takes 10 seconds of continuous
					// blocking.
					m_skewWanted = Mathf.Min(1, m_skewWanted + SkewWantedChangeSpeed * Time.deltaTime);
				} else {
					m_skewWanted = Mathf.Max(-1, m_skewWanted - SkewWantedChangeSpeed * Time.deltaTime);
				}
			} else if (m_skewWanted > 0) {
				m_skewWanted = Mathf.Max(0, m_skewWanted - SkewWantedChangeSpeed * Time.deltaTime);
			} else {
				m_skewWanted = Mathf.Min(0, m_skewWanted + SkewWantedChangeSpeed * Time.deltaTime);
			}

			float wantedRotationSpeed;
			// Only the sign of the wanted skew is used, so even a tiny value asks for the full
			// ±80.
			if (m_skewWanted == 0) {
				wantedRotationSpeed = 0f;
			} else if (m_skewWanted > 0) {
				wantedRotationSpeed = MAX_ROTATION_SPEED;
			} else {
				wantedRotationSpeed = -MAX_ROTATION_SPEED;
			}

			float dampTime = ROTATION_SPEED_REACH_TIME;
			float clampSpeed = Mathf.Min(1f, Mathf.Max(.001f, Time.deltaTime));
			
			// SmoothDamp reaches the target in about 0.5 seconds, with the time step clamped
			// between 0.001 and 1.
			m_rotationSkew = Mathf.SmoothDamp(m_rotationSkew, wantedRotationSpeed, ref m_rotationSkewChangeVelocity, dampTime, float.PositiveInfinity, clampSpeed);
		}

		/// <summary>
		/// Draws the same probes as wantToMoveForward in green, and the skewed forward direction in
		/// red when the skew is non-zero.
		/// </summary>
		public override void debug3DRender(Material material) {
			base.debug3DRender(material);
			float maxDist = float.MaxValue;
			if (m_dontDetectObstaclesBeyond.HasValue) {
				maxDist = Vector3.Distance(owner.Position, m_dontDetectObstaclesBeyond.Value);
			}
			material.SetColor("_Color", Color.green);
			material.SetPass(0);
			Vector3 eye = owner.eyeForCollisions;
			Vector3 dirEyeToEnd = owner.transform.forward * Mathf.Min(distanceToDetectObstacles, maxDist);
			Vector3 end = eye + dirEyeToEnd;
			GL.Begin(GL.LINES);
				GL.Vertex(eye);
				GL.Vertex(end);
			foreach (Quaternion rot in m_rotationsToDetectObstacle) {
				Vector3 endRot = eye + rot * dirEyeToEnd;
				GL.Vertex(eye);
				GL.Vertex(endRot);
			}
			foreach (float dLength in m_distanceToDetectSlope) {
				Vector3 deltaEnd = eye + owner.transform.forward * Mathf.Min(dLength * distanceToDetectObstacles, maxDist);
				GL.Vertex(deltaEnd);
				GL.Vertex(deltaEnd - Vector3.up * 100.0f);
			}
			GL.End();
			if (m_rotationSkew != 0f) {
				material.SetColor("_Color", Color.red);
				material.SetPass(0);
				GL.Begin(GL.LINES);
					GL.Vertex(eye);
					GL.Vertex(eye + Utils.QuaternionEuler(0, m_rotationSkew, 0) * dirEyeToEnd);
				GL.End();
			}
		}
		
		/// <summary>
		/// Running uses the running detection distance, and anything else uses the walking one.
		/// </summary>
		private float distanceToDetectObstacles {
			get { return owner.AnimalAnimator.Running ? m_distanceToDetectObstaclesRunning : m_distanceToDetectObstaclesWalk; }
		}

		public float rotationSpeedMultiplier {
			get {
				return rotationSkew != 0f
					? m_speedRotationSkewMultiplier
					: 1f;
			}
		}
	}
}
