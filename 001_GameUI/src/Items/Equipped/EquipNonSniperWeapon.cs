/*
 * Adds aiming effects for weapons without a scope. When aiming starts or ends, it switches the
 * field of view between the zoomed value and the normal value and turns weapon blur on or off. The
 * effects are also cleared on the last shot and on Deactivate. HideImmediately resets the same
 * effects with true as the second argument. The constructor warns when a reload delay is set,
 * because that delay would come before the animation.
 */
using UnityEngine;

namespace Items.Equipped
{
	public class EquipNonSniperWeapon : EquipShakingWeapon
	{
		private bool		m_aimingEffect = false;
		
		public EquipNonSniperWeapon (Weapon aWeapon, Ammo anAmmo)
			: base (aWeapon, anAmmo)
		{
			if (weapon.ReloadTimeExtra > 0.0f)
			{
				Log.Warning("Using ReloadTimeExtra > 0 for non-sniper weapon is not adviced, as it will cause delay *before* animation. ReloadTimeExtra is only for sniper weapons, where delay before shoot is sensible, to see animal dying.");
			}
		}

		public override void AnimatorShow()
		{
			base.AnimatorShow();
			m_animator.SetBool("Sniper", false);
		}
		
		protected override void FinishShoot(bool lastAmmo)
		{
			base.FinishShoot(lastAmmo);
			
			if (lastAmmo)
			{
				AimingEffect = false;
			}
		}
		
		protected override bool useFovZoom()
		{
			return aiming;
		}
		
		protected bool AimingEffect
		{
			get 
			{
				return m_aimingEffect; 
			}
			set
			{
				// Acts only on a change, so the update that sets true every frame while ready
				// doesn't reapply FOV and blur.
				if (m_aimingEffect != value)
				{
					m_aimingEffect = value;
					if (m_aimingEffect)
					{
						Model.FieldOfView.Get.Set(currentRealFov, false);
					}
					else
					{
						Model.FieldOfView.Get.Set(Model.FieldOfView.Get.Normal, false);
					}					
					WeaponBlur.Get.Set(value, false);
				}
			}
		}
		
		public override bool aiming {
			set {
				// Compares with the old base value before storing, so the aiming effect follows
				// only real changes.
				if (base.aiming != value) {
					AimingEffect = value;
				}
				base.aiming = value;
			}
			get {
				return base.aiming;
			}
		}
		
		public override void Deactivate()
		{
			base.Deactivate();
			AimingEffect = false;
		}
		
		public override void HideImmediately()
		{
			base.HideImmediately();
			Model.FieldOfView.Get.Set(Model.FieldOfView.Get.Normal, true);
			WeaponBlur.Get.Set(false, true);
		}
		
		public override void update(Projectiles.Hit hit)
		{
			base.update(hit);
			
			// Turns the aiming effect on once the weapon is ready, even if the aiming setter
			// didn't change it.
			if (ReadyForShot)
			{
				AimingEffect = true;
			}
		}
	}
}
