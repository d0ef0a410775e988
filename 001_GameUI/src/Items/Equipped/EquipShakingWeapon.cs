/*
 * While aiming, moves the view in one of two ways. After a shot, it raises mouseLook.RotationY and
 * then lowers it over a set recoil window. At other times, it sways ShakeX and ShakeY using Perlin
 * noise and bounces each one back inside a limit. Both speeds and limits scale by current FOV over
 * normal FOV. FinishShoot starts the recoil window.
 */
using UnityEngine;

namespace Items.Equipped
{
	//
	// This class is responsible for screen movement when shooting.
	//
	public abstract class EquipShakingWeapon : EquipWeapon
	{
		private float m_shotShakeEnd = 0f;
		private float m_shakePerlinTime = 0f;
		
		/// <summary>
		/// The Vector3 is converted to a Vector2 of (1, 1); each part is a ±1 direction that flips
		/// on bounce.
		/// </summary>
		private Vector2 m_shakeDir = new Vector3 (1f, 1f, 1f);
		
		public EquipShakingWeapon (Weapon aWeapon, Ammo anAmmo)
			: base (aWeapon, anAmmo)
		{
		}

		/// <summary>
		/// E.g. a current FOV of 30 with a normal of 60 gives 0.5, halving shake when zoomed in.
		/// </summary>
		protected float shakeMultiplier () { return 
				currentRealFov /
				Model.FieldOfView.Get.Normal; 
		} 

		private void shakeUpdate(ref float value, float perlin, ref float shakeDir)
		{
			float speed = upgradedWeapon.shakeInfo.speed * shakeMultiplier();

			float dev = upgradedWeapon.shakeInfo.deviation * shakeMultiplier();
			float minDev = -dev;			

			// PerlinNoise minus 0.5 gives a signed step, so sway drifts both ways along shakeDir.
			value += Equip.weaponDeltaTime * shakeDir * speed * (perlin - 0.5f);
		
			if (value > dev) {
				// Reflects the overshoot back inside and clamps at the far limit, e.g. dev 1 and
				// value 1.3 give 0.7.
				value = Mathf.Max(value - 2.0f * (value - dev), minDev);
				shakeDir = shakeDir * -1f;
			} else if (value < minDev) {
				value = Mathf.Min(value + 2.0f * (minDev - value), dev);
				shakeDir = shakeDir * -1f;
			}	
		}		

		public override void update(Projectiles.Hit hit)
		{
			base.update(hit);
			MouseLook mouseLook = Owner.mouseLook;

			if (aiming) {
				// Both times must be positive because they divide below; otherwise only sway runs.
				if (time < m_shotShakeEnd && weapon.ShotShakeTime > 0.0f && weapon.ShotShakeTimeBack > 0.0f) {
					// With a whole time of 0.3 and a back time of 0.2, the view rises for the
					// first 0.1 s and falls for the last 0.2 s.
					if (time < m_shotShakeEnd - weapon.ShotShakeTimeBack) {
						// shake up
						mouseLook.RotationY += (Equip.weaponDeltaTime * weapon.ShotShakeHeight * shakeMultiplier() / weapon.ShotShakeTime);
					} else {
						// shake down
						mouseLook.RotationY -= (Equip.weaponDeltaTime * weapon.ShotShakeHeight * shakeMultiplier() / weapon.ShotShakeTimeBack);						
					}
				
				} else {
					m_shakePerlinTime += Equip.weaponDeltaTime;
					// X and Y sample noise along different axes, so the two sway paths differ.
					shakeUpdate(ref mouseLook.ShakeX, Mathf.PerlinNoise(m_shakePerlinTime, 0.0f), ref m_shakeDir.x);
					shakeUpdate(ref mouseLook.ShakeY, Mathf.PerlinNoise(0.0f, m_shakePerlinTime), ref m_shakeDir.y);
				}
			}
		}

		protected override void FinishShoot(bool lastAmmo)
		{
			base.FinishShoot(lastAmmo);

			m_shotShakeEnd   = (float)(time + weapon.ShotShakeTimeWhole);
		}
}
}
