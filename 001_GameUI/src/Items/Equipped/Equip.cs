/*
 * Abstract base for a weapon held in the first-person view; it owns the spawned model, its
 * Animator and its sounds. Instantiate spawns the model inactive under the equip camera. Show then
 * schedules activation, which update performs on the next frame where weapon time advances. Each
 * update advances time, rescales animator speed and fades an optional Idle layer. Hide clears the
 * animator's Visible parameter, Deactivate turns the object off, and UnInstantiate destroys it.
 * Subclasses supply shooting, aiming toggles, show checks and reloading.
 */
using System;
using ClientConnection;
using UnityEngine;
using Vector3 = UnityEngine.Vector3;

namespace Items.Equipped
{
	public abstract class Equip
	{
		//Implementation:
		private double m_time;
		private int m_showingTag;
		private int m_hidingTag;
		private WeaponUpgrades.EquipItemSounds m_equipItemSounds;

		public Equip(Weapon aWeapon, Ammo anAmmo)
		{
			m_weapon = aWeapon;
			m_ammo = anAmmo;
			
			// Ready, Hiding and the idle fade compare the base layer's state tag with these
			// hashes, so animator states must carry the Showing and Hiding tags.
			m_hidingTag = Animator.StringToHash("Hiding");
			m_showingTag = Animator.StringToHash("Showing");
		}
		
		//Implementation: ------------
		private Weapon m_weapon;
		private Ammo m_ammo;
		private Player m_owner;
		
		private GameObject m_gameObject;
		protected Animator m_animator;
		
		//Impl: Idle Animation
		private int? idleLayer = null;

		//Time since equipping started in seconds. Updated in Update()
		protected double time { get { return m_time;} }
		

		//Spec
		protected virtual bool Ready()
		{
			return (m_animator.GetCurrentAnimatorStateInfo(0).tagHash == m_showingTag);
		}

		//Spec
		public virtual bool Hiding()
		{
			return (m_animator.GetCurrentAnimatorStateInfo(0).tagHash == m_hidingTag);
		}

		public Weapon weapon { get { return m_weapon; } }
		public Ammo ammo { get { return m_ammo; } }
		public string Name { get { return weapon.Name; } }
		
		public Player Owner { get { return m_owner; } }
		protected GameObject GameObject { get { return m_gameObject; } }
		public Animator Animator { get { return m_animator; } }
		
		/// <summary>
		/// Uses Player's conversion to bool, so this turns false once UnInstantiate clears the
		/// owner.
		/// </summary>
		public bool instantiated { get { return m_owner; } }
		


		/*Spec*/
		public virtual void Instantiate(Player owner, GameObject equipCamera, GameObject ammoCamera)
		{
			m_owner = owner;
			// The Animator is expected disabled on the spawned clone and is enabled here; if it is
			// already enabled, that is only logged.
			m_gameObject = weapon.instantiate(ItemLayer.PlayerOnTop);
			m_animator = m_gameObject.GetComponent<Animator>();
			if (m_animator == null) {
				Log.Warning("No Animator component on "+Name);
			} else {
				if (m_animator.enabled) {
					Log.Warning("Weapon Animator cannot be initially active (for Weapon Upgrades to work) on "+Name);
				}
				m_animator.enabled = true;
			}

			//Idle Animation
			idleLayer = null;
			// Layer 0 is the base layer, so the search starts at 1. The Idle layer starts at
			// weight 0 and is faded in by update. The search is skipped when no Animator was found.
			for( int i=1; m_animator != null && i<m_animator.layerCount; i++ ) {
				if ( m_animator.GetLayerName(i) == "Idle" ) {
					idleLayer = i;
					m_animator.SetLayerWeight( idleLayer.Value, 0f );
					break;
				}
			}

			//Prepare gameObject
			Deactivate();
			// Deactivating first keeps the model hidden until AnimatorShow. It is then parented to
			// the equip camera with the template's local transform, so the template's offsets
			// become relative to the camera.
			GameObject.transform.parent = equipCamera.transform;
			GameObject.transform.localPosition = weapon.Template.transform.localPosition;
			GameObject.transform.localRotation = weapon.Template.transform.localRotation;
			GameObject.transform.localScale = weapon.Template.transform.localScale;
			// These animator settings are only checked and logged, never changed.
			if (m_animator != null && m_animator.cullingMode != AnimatorCullingMode.AlwaysAnimate) {
				Log.Warning("Item animator must have cullingMode = Always");
			}
			if (m_animator != null && m_animator.applyRootMotion != false) {
				Log.Warning("Item animator must have applyRootMotion = false");
			}

			PhysicsUtils.assertLayerPlayerOnTop( Name, GameObject );
		}

		public virtual void UnInstantiate()
		{
			// Does nothing when not instantiated, so repeated calls have no effect.
			if (instantiated) {
				UnityEngine.Object.Destroy(m_gameObject);
				m_gameObject = null;
				m_animator = null;
				m_owner = null;
			}
		}

		bool m_debugVisible=true;
		public bool debugVisible
		{
			set
			{
				if (m_debugVisible != value)
				{
					m_debugVisible = value;
					updateVisibleAndBulletTime();
				}
			}
			get { return m_debugVisible;  }
		}

		bool m_visible=true;
		protected bool Visible
		{
			get { return m_visible; }
			set
			{
				if (m_visible != value)
				{
					m_visible = value;
					updateVisibleAndBulletTime();
				}
			}
		}

		public virtual void updateVisibleAndBulletTime() {
			foreach(var renderer in GameObject.transform.GetComponentsInChildren<Renderer>(true)) {
				// A renderer is enabled only when both visibility flags are set and bullet time
				// has not started; the search includes inactive children.
				renderer.enabled = debugVisible && Visible && !BulletTimeRun.Get.started;
			}
		}

		/*Spec*/
		public virtual void Show(bool showMessageWhenFail = false)
		{
			// Turning aiming off first applies the mouse-look shake and plays the un-aim sound if
			// aiming was on. Zoomed FPS mode also drops back to plain FPS.
			aiming = false;

			if (Owner.Mode == ModeType.FpsZoom)
			{
				Owner.Mode = ModeType.Fps;
			}

			if (EnableShow(showMessageWhenFail)) {
				// Activation is deferred to update, which runs AnimatorShow only on a frame where
				// weaponDeltaTime is nonzero.
				scheduledAnimatorShow = true;
				playItemSound(ItemSound.Show);
			}
		}

		bool scheduledAnimatorShow = false;
		public virtual void AnimatorShow() {
			// Activates the object, marks the animator initialized, sets its Visible parameter and
			// reloads ammo without animation.
			GameObject.SetActive(true);

			m_animatorInitialized = true;
			Animator.SetBool("Visible", true);
			Visible = true;
			reloadAmmo(false);
		}

		bool m_animatorInitialized = false;
		public bool AnimatorInitialized {
			get { return m_animatorInitialized; }
		}

		/*Spec*/
		public void Hide()
		{
			aiming = false;

			// Cancels a pending show. Visible is sent only to an animator that AnimatorShow has
			// already initialized.
			scheduledAnimatorShow = false;
			if (AnimatorInitialized) {
				Animator.SetBool("Visible", false);
			}
			playItemSound(ItemSound.Hide);
		}

		public virtual void HideImmediately()
		{

		}

		/*Spec*/
		public virtual void Deactivate()
		{
			// Clearing the initialized flag stops update from setting animator speed and stops
			// Hide from setting parameters until the next AnimatorShow.
			GameObject.SetActive(false);
			m_animatorInitialized = false;
		}
		
		bool m_aiming = false;
		
		public virtual bool aiming
		{
			set
			{
				if (m_aiming != value)
				{
					m_aiming = value;
					
					// The mouse-look shake is applied only when aiming turns off.
					if (!value)
						Owner.mouseLook.ApplyShake();
					
					if (value)
					{
						playItemSound(ItemSound.Aim);
					}
					else
					{
						playItemSound(ItemSound.UnAim);
					}

					// Every scope lens under the model follows the new aiming state.
					foreach(ScopeLens scope in GameObject.transform.GetComponentsInChildren<ScopeLens>())
						scope.aiming = value;
				}
			}
			
			get
			{
				return m_aiming;
			}
		}

		public static float weaponDeltaTime { 
			get {
				// Dividing cancels the non-paused time scale. Example: deltaTime 0.01 with scale
				// 0.5 advances weapon time by 0.02 s.
				return Time.deltaTime / LetsHuntGUI.Get.nonPausedTimeScale;
			}
		}
		
		public abstract bool Shoot(bool debugShot);

		public abstract void toggleAiming();

		public virtual void update(Projectiles.Hit hit)
		{
			m_time += weaponDeltaTime;

			//Impl: Corrects animation speed so it is always 1 second long.
			if (AnimatorInitialized) {
				// Example: a slow-time scale of 0.5 and tutorial scale of 1 give animator speed 2.
				Animator.speed = 1.0f / ( LetsHuntGUI.Get.slowTimeBuffTimeScale *LetsHuntGUI.Get.tutorialTimeScale );
			}

			if (scheduledAnimatorShow && weaponDeltaTime != 0f) {
				scheduledAnimatorShow = false;
				AnimatorShow();
			}

			//Impl: Idle Animation
			if (idleLayer.HasValue) {
				int currentTagHash = m_animator.GetCurrentAnimatorStateInfo(0).tagHash;
				// The target weight is 1 while the base layer is in a Showing-tagged state and 0
				// otherwise. SmoothDamp eases toward it with a 0.25 s smooth time, using the frame
				// delta clamped between 0.001 and 1 second.
				float targetIdleWeight = currentTagHash == m_showingTag ? 1f : 0f;
				float smoothDeltaTime = Mathf.Min(1f, Mathf.Max(0.001f, Time.deltaTime));
				m_idleWeight = Mathf.SmoothDamp(m_idleWeight, targetIdleWeight, ref m_idleWeightChangeVelocity, 0.25f, float.PositiveInfinity, smoothDeltaTime);
				m_animator.SetLayerWeight(idleLayer.Value, m_idleWeight);
			}
		}


		//Spec
		/// <summary>
		/// Check whether it is possible to show (weapon is hided, has ammos, ...)
		/// If yes, it checks whether it is necessary to reload ammo
		/// </summary>
		public virtual bool EnableShow(bool showMessageWhenFail = false) { return true; }

        //Spec
		public virtual void reloadAmmo(bool animate) { }

        //Spec
		public virtual void forceFieldOfView(ref float fieldOfView) {}

		public void startParticles() {
			foreach( var particleSystem in GameObject.transform.GetComponentsInChildren<ParticleSystem>() ) {
				// Simulate(0) resets each system before Play, so the particles restart from the
				// beginning.
				particleSystem.Simulate(0f);
				particleSystem.Play();
			}
		}

		/// <summary>
		/// Subclasses override this to build sounds for their upgrades; the base passes null as the
		/// second argument.
		/// </summary>
		protected virtual WeaponUpgrades.EquipItemSounds createUpgradedSounds() {
			return new WeaponUpgrades.EquipItemSounds(weapon, null);
		}

		public float playItemSound(ItemSound itemSoundType, uint amount = 1, float delay = 0f)
		{
			// The sound helper is created on first use and shared with playHitSound; its return
			// value is passed straight through.
			if (m_equipItemSounds == null) {
				m_equipItemSounds = createUpgradedSounds();
			}

			return m_equipItemSounds.playItemSound(itemSoundType, amount, delay);
		}

		public float playHitSound(ItemSound hitSoundType, Vector3 hitPosition)
		{
			// This also creates sounds for upgrades
			if (m_equipItemSounds == null) {
				m_equipItemSounds = createUpgradedSounds();
			}

			return m_equipItemSounds.playHitSound(hitSoundType, hitPosition);
		}

		//Impl: Idle Animation
		float m_idleWeight = 0.0f;
		/// <summary>
		/// SmoothDamp velocity carried from frame to frame; Instantiate resets neither it nor
		/// m_idleWeight.
		/// </summary>
		float m_idleWeightChangeVelocity;


	}
		
}
