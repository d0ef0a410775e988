/*
 * Handles weapons that use a scope. The constructor takes the scope from the weapon and warns if
 * there is none. Instantiate then throws if the scope is still missing. Each update puts the owner
 * in FpsZoom mode and hides the weapon while the aiming animation plays or a shot waits. Otherwise
 * it goes back to Fps and shows the weapon. FOV zoom applies only in FpsZoom mode.
 */
using UnityEngine;

namespace Items.Equipped
{
	public class EquipSniperWeapon : EquipShakingWeapon
	{
		private Scope m_scope = null;

		protected Scope scope { get { return m_scope; } }

		public EquipSniperWeapon (Weapon aWeapon, Ammo anAmmo)
			: base (aWeapon, anAmmo)
		{
			m_scope = aWeapon.sniper;
			if (m_scope == null)
			{
				Log.Warning("Missing scope on sniper weapon " + weapon.Name);
			}
		}
		
		public override void Instantiate(Player owner, GameObject equipCamera, GameObject ammoCamera) 
		{
			base.Instantiate(owner, equipCamera, ammoCamera);
			
			if (scope == null)
			{
				throw new System.Exception("Using EquipSniperWeapon, but weapon does not have sniper structure, and no scope upgrade mounted " + weapon.Name);
			}
		}
		
		public override void UnInstantiate()
		{
			base.UnInstantiate();
		}

		public override void AnimatorShow()
		{
			base.AnimatorShow();
			m_animator.SetBool("Sniper", true);
		}
		
		protected override bool useFovZoom()
		{
			return Owner.Mode == ModeType.FpsZoom;
		}
		
		override public void update(Projectiles.Hit hit)
		{
			base.update(hit);

			// Zoom also covers the wait before a shot, so the view stays zoomed until the shot
			// fires.
			if (AimingAnimation || shotState == Items.Equipped.EquipWeapon.EWeaponState.WaitBeforeShoot)
			{
				Owner.Mode = ModeType.FpsZoom;
				Visible = false;
			}
			else
			{
				Owner.Mode = ModeType.Fps;
				Visible = true;
			}
		}	
	}
}
