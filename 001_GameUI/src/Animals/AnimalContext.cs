/*
 * Holds one animal's AI memory: scare state, remembered obstacles and the point to avoid, enemy
 * detection values, and a few behaviour flags. Scares come in two ways. terrifyImmediately sets
 * the scare at once, while terrifyWithDelay parks a shot-heard scare in scheduledScare until
 * something else picks it up. The enemy detection fields are protected with read-only properties,
 * so only this class or a derived one can set them.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Animals
{
	public class AnimalContext : AnimalComponent
	{
		public AnimalContext(AnimalBehaviour an_owner) : base(an_owner)
		{
		}

		// Avoid point

		public bool scared = false;

		protected ScareReason m_scareReason;
		public ScareReason scareReason { get { return m_scareReason; } }

		private Vector3 m_scarePoint;
		public Vector3 scarePoint { get { return m_scarePoint; } }

		public const int OBSTACLE_COUNT_TO_REMEMBER = 20;
		List<Vector3> m_obstaclePoints = new List<Vector3>();
		/// <summary>
		/// A point within 2 units of a remembered obstacle replaces that entry and leaves
		/// avoidPoint unchanged. Otherwise the point is added, the oldest is dropped at 20 entries,
		/// and it becomes the avoid point. Example: with 20 stored, a far new point removes index 0
		/// and the count stays 20.
		/// </summary>
		public void obstacle(Vector3 position)
		{
			for (int i = 0; i < m_obstaclePoints.Count; ++i)
			{
				var point = m_obstaclePoints[i];
				if (Vector3.Distance(point, position) < 2)
				{
					m_obstaclePoints[i] = position;
					return;
				}
			}
			if (m_obstaclePoints.Count >= OBSTACLE_COUNT_TO_REMEMBER)
			{
				m_obstaclePoints.RemoveAt(0);
			}
			m_obstaclePoints.Add(position);
			m_avoidPoint = position;
		}

		Vector3? m_avoidPoint;
		public Vector3? avoidPoint { get { return m_avoidPoint; } }

		public void terrifyImmediately(Vector3 scarePoint, ScareReason reason)
		{
			// Reasons switched off in Animal.ScareEnabled are ignored entirely.
			if (!Animal.ScareEnabled[reason]) {
				return;
			}

			//has no reaction to anything except being hit if fearless
			if (reason != ScareReason.Hit && reason != ScareReason.BouncedCollider && owner.fearlessNow)
				return;

			scared = true;
			m_scareReason = reason;
			m_scarePoint = scarePoint;
			m_avoidPoint = scarePoint;
			// schedule canceled
			scheduledScare = null;
		}

		public class ScheduledScare
		{
			public Vector3 scarePoint;
			public ScareReason reason;
		}
		public ScheduledScare scheduledScare = null;

		public void terrifyWithDelay(Vector3 scarePoint, ScareReason reason)
		{
			// Only the first shot-heard scare is kept while one is pending; later ones are
			// ignored.
			if (!scared && reason == ScareReason.ShotHeard)
			{
				if (scheduledScare == null)
				{
					scheduledScare = new ScheduledScare
					{
						scarePoint = scarePoint,
						reason = reason,
					};
				}
				return;
			}
			// Other reasons, or a shot heard while already scared, take effect at once.
			terrifyImmediately(scarePoint, reason); // backup plan
		}

		// Enemy known

		protected bool m_enemyKnownNow;
		public bool enemyKnownNow { get { return m_enemyKnownNow; } }

		protected Vector3? m_enemyKnownPosition;
		public Vector3? enemyKnownPosition { get { return m_enemyKnownPosition; } }

		protected float m_enemyKnownSqrDistance;
		public float enemyKnownSqrDistance { get { return m_enemyKnownSqrDistance; } }

		protected float m_playerSqrDistance;
		public float playerSqrDistance { get { return m_playerSqrDistance; } }

		protected DetectType m_enemyHeard;
		public DetectType enemyHeard { get { return m_enemyHeard; } }

		protected DetectType m_enemySeen;
		public DetectType enemySeen { get { return m_enemySeen; } }

		protected DetectType m_enemyDetection;
		public DetectType enemyDetection { get { return m_enemyDetection; } }




		// Last memorized action

		public bool nextWalkForward = false;

		public double nextDetectedTime = 0;
		public double timeToStartWalk = 0;

		public bool damaged = false;

		// DEBUG

		public Vector3? debugAITarget;
		public Vector3? targetHide;
	}
}
