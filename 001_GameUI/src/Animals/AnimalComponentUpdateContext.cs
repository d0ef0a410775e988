/*
 * Refreshes the animal's shared AI context each frame from the player. It stores the squared
 * distance, whether the player is seen now or only within the warning margin, the last position
 * where it was seen, and the squared distance to that position. The detection level is passed to
 * Player.Get.Detect only when it is higher than the player's current value.
 */
using UnityEngine;
using Model;
using ClientConnection;
using Vector3 = UnityEngine.Vector3;

namespace Animals
{
	public class AnimalComponentUpdateContext : AnimalContext
	{
		float m_visibilityDistance;
		float m_visibilityAngle;
		float m_detectionWarningMargin;

		public AnimalComponentUpdateContext (AnimalBehaviour an_owner) : base (an_owner)
		{
			m_visibilityDistance = owner.settings.getFloat ("visibilityDistance", 0);
			m_detectionWarningMargin = owner.settings.getFloat ("detectionWarningMargin", 0);
			m_visibilityAngle = owner.settings.getFloat ("visibilityAngle", 0);
		}

		float currentVisibilityDistance ()
		{
			var player = Player.Get;
			// debugNinja makes the visibility distance 0.
			if (player.debugNinja)
				return 0;

			return m_visibilityDistance;
		}

		public override void update ()
		{
			base.update ();
			
			if (Player.Get == null)
				return;

			Vector3 playerPosition = Player.Get.transform.position;
			Vector3 myFaceDirection = owner.Eye.transform.forward;
			Vector3 myPosition = owner.Eye.transform.position;

			m_playerSqrDistance = (playerPosition - myPosition).sqrMagnitude;

			m_enemySeen = DetectType.None;
			// Seeing needs a live animal, the player within the eye's view angle, and a distance
			// within visibility plus margin. For example, with visibility 30 and margin 10,
			// distance 25 gives Now, 35 gives Warning and 45 gives None.
			if (owner.Alive && !Player.Get.debugNinja)
			if (Vector3.Angle(myFaceDirection, playerPosition - myPosition) <= m_visibilityAngle)
			if (m_playerSqrDistance <= (currentVisibilityDistance() + m_detectionWarningMargin).Sqr())
			{
				if (m_playerSqrDistance <= currentVisibilityDistance().Sqr())
				{
					m_enemySeen = DetectType.Now;
				}
				else
				{
					m_enemySeen = DetectType.Warning;
				}
			}
				
			m_enemyDetection = m_enemySeen;
			
			m_enemyKnownNow = m_enemyDetection == DetectType.Now;
			if (m_enemyKnownNow)
			{
				// The known position is updated only on a direct sighting and kept after sight is
				// lost.
				m_enemyKnownPosition = playerPosition;
			}
			
			if (m_enemyDetection > Player.Get.Detect)
			{
				Player.Get.Detect = m_enemyDetection;
			}

			if (m_enemyKnownPosition != null)
			{
				m_enemyKnownSqrDistance = (myPosition - m_enemyKnownPosition.Value).sqrMagnitude;
			}
			else
			{
				// Infinity marks that the player has never been seen.
				m_enemyKnownSqrDistance = float.PositiveInfinity; // never visited
			}

			// Cleared every frame; WalkToTargetNode sets it again while it runs.
			debugAITarget = null;
		}
	}
}
