/*
 * Shows the bow's aiming point and fires arrows with a delay. While the bow is visible, each
 * update traces the arrow path from the owner's position along its forward direction, out to the
 * weapon's maximum range. It then turns the hit point into a screen position, which is reported as
 * the smart reticle position. A shot request only adds to a pending counter. The arrow is fired
 * later, when arrowActive is set to false. The bow can be shown only while AmmoLoaded is non-zero.
 */
using UnityEngine;
using Projectiles;

namespace Items.Equipped
{
	public class EquipBow : EquipNonSniperWeapon
	{
		/// <summary>
		/// Reused on every update; initialize is called again each frame with the current start
		/// position and direction.
		/// </summary>
		private TrajectoryRaycaster m_aimingTrajectoryRaycaster = new TrajectoryRaycaster();
		
		private bool       m_trajectoryVisible = false;

		private Vector2     m_trajectoryScreenHitPosition = new Vector2();
        
		/// <summary>
		/// Arrow speed in world units per second, passed to the raycaster and used to turn range
		/// into flight time.
		/// </summary>
		private float m_arrowVelocity = 80f;
		private TrajectoryCalculator m_trajectoryCalculator = new LinearTrajectoryCalculator();
		private GameObject m_arrowInsideBow;
		/// <summary>
		/// Number of shots requested but not yet fired; each false write to arrowActive fires at
		/// most one of them.
		/// </summary>
		private uint m_scheduledProjectileShoot = 0;
		private bool m_arrowActive = false;
		
		
		public EquipBow (Weapon aWeapon, Ammo anAmmo)
			: base (aWeapon, anAmmo)
				
		{
			loadTrajectoryPrefab();
		}
		
		public override bool EnableShow(bool showMessageWhenFail)
		{
			bool ok = base.EnableShow(showMessageWhenFail);
			if (!ok) { return ok; }
			
			ok = AmmoLoaded != 0;
			return ok;
		}

		public override void Instantiate(Player owner, GameObject equipCamera, GameObject ammoCamera)
		{
			base.Instantiate(owner, equipCamera, ammoCamera);
			// A missing arrow is only logged; the arrowActive setter skips SetActive while this is
			// null.
			m_arrowInsideBow = GameObject.FindInChildren("arrow01", false);

			if (m_arrowInsideBow == null)
			{
				Log.Warning("Cannot find arrow01 inside a bow prefab");
			}

			m_arrowActive = true;
		}
		
		public override void update(Projectiles.Hit hit)
		{
			base.update(hit);
			
			if (Visible)
			{
				showTrajectory();
				updateTrajectoryVisualisation();
			}
			else
			{
				hideTrajectory();
			}					
		}
		
		private void showTrajectory()
		{
			if (!m_trajectoryVisible)
			{
				m_trajectoryVisible = true;
			}		
		}
		
		private void hideTrajectory()
		{
			if (m_trajectoryVisible)
			{
				m_trajectoryVisible = false;
			}
		}

        private void loadTrajectoryPrefab()
        {
            m_trajectoryVisible = true;
            // Sets the flag first so the hide path runs, leaving the trajectory hidden after
            // construction.
            hideTrajectory();
        }
		
		private void updateTrajectoryVisualisation()
		{
			Vector3 trajectoryStartPosition = Owner.transform.position;
			Vector3 trajectoryVelocity = Owner.transform.forward;
			trajectoryVelocity.Normalize();

			m_aimingTrajectoryRaycaster.initialize(m_trajectoryCalculator, trajectoryStartPosition, trajectoryVelocity, m_arrowVelocity);
			
			// The time limit is range divided by speed, e.g. range 200 and speed 80 give 2.5
			// seconds, so the search stops at max range.
			float trajectoryHitTime = m_aimingTrajectoryRaycaster.findHitTime(upgradedWeapon.rangeInfo.range.Max / m_arrowVelocity, upgradedWeapon.rangeInfo.range.Max);
			Vector3 trajectoryHitPosition = m_aimingTrajectoryRaycaster.calculatePosition(trajectoryHitTime);
			
			m_trajectoryScreenHitPosition = Owner.GetComponent<Camera>().WorldToScreenPoint(trajectoryHitPosition);
			// WorldToScreenPoint measures y from the bottom, so y is flipped to measure from the
			// top, e.g. height 1080 and y 300 give 780.
			m_trajectoryScreenHitPosition.y = Owner.GetComponent<Camera>().pixelHeight - m_trajectoryScreenHitPosition.y;
		}
		
		protected override void shotProjectileImmediate(bool debugShot)
		{
			m_scheduledProjectileShoot++;
		}

		private void shootProjectileDelayed()
		{
			ammo.isArrow = true;

			HitCollector.beginCollecting();
			// The look ray is skewed by how much the reticle exceeds the spread, floored at zero,
			// e.g. reticle 3 and spread 1 give 2, reticle 0.5 gives 0.
			Ray ray = Owner.LookRaySkewed(Mathf.Max(0.0f, m_smartReticleSize - upgradedWeapon.spreadAngle));
			HitCollector.shotProjectile(ray, upgradedWeapon.spreadAngle, upgradedWeapon, ammo, false);
			HitCollector.endCollecting();
		}

		protected override Vector2 getSmartReticlePosition()
		{
			return m_trajectoryScreenHitPosition;
		}

		public bool arrowActive
		{
			set
			{
				m_arrowActive = value;
				if (m_arrowInsideBow != null)
				{
					m_arrowInsideBow.SetActive(value);
				}

				// Fires only when the arrow is hidden and a shot is pending, so the release is
				// tied to the arrow leaving the bow.
				if (m_scheduledProjectileShoot > 0 && !value)
				{
					m_scheduledProjectileShoot--;
					shootProjectileDelayed();
				}
			}
			get
			{
				return m_arrowActive;
			}
		}
	}
}
