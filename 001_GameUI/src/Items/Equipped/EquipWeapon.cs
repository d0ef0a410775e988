/*
 * Runs a first-person ranged weapon through aiming, firing, reloading and zoom, on top of the
 * Equip base. Instantiate places a hidden ammo object under the ammo camera and records its world
 * pose, so BulletPosition and BulletRotation work as offsets from that pose. Shoot starts a small
 * shot cycle, and each update reads the zoom axis and the animator state, advances that cycle,
 * starts the reload animation and sounds when the wait ends, and refreshes the reticle. Magazine
 * size, spread, accuracy, range and zoom limits come from an upgraded weapon built from the base
 * weapon plus owned modifiers.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using GameInput;

namespace Items.Equipped
{
public abstract class EquipWeapon : Equip
{
    /// <summary>
    /// Shot cycle: Shoot moves Ready to WaitBeforeShoot, update moves it to ShootReload when the
    /// wait expires, and back to Ready at the first update with no transition on layer 0.
    /// </summary>
    protected enum EWeaponState
    {
        Ready,
        WaitBeforeShoot,
        ShootReload
    }

    /// <summary>
    /// Rebuilt by createUpgradedWeapon in the constructor and in updateUpgradedWeapon.
    /// </summary>
    WeaponUpgrades.UpgradedWeapon m_upgradedWeapon;
    GameObject m_ammoGameObject;
    /// <summary>
    /// World pose of the ammo object right after placement; the bullet properties subtract or
    /// compose it so callers work relative to that rest pose.
    /// </summary>
    Vector3 m_ammoGameObjectPositionDelta;
    Quaternion m_ammoGameObjectRotationDelta;
    
    WeaponBehaviour m_weaponBehaviour;

    /// <summary>
    /// Hashes computed once in the constructor and compared with the tagHash of the current
    /// base-layer state.
    /// </summary>
    int m_aimingTag;
    int m_shootingReloadingTag;

    /// <summary>
    /// Seconds left in WaitBeforeShoot, counted down by weaponDeltaTime only while the aiming
    /// animation plays.
    /// </summary>
    float m_waitBeforeNextShoot;

    /// <summary>
    /// Shoot decrements it and reloadAmmo sets it to upgradedWeapon.ammoCapacity.
    /// </summary>
    public uint AmmoLoaded;
    EWeaponState m_shotState;
    /// <summary>
    /// Set by Shoot: the full capacity when that shot emptied the magazine, otherwise 0, which
    /// skips the reload when the wait ends.
    /// </summary>
    uint m_shootReloadAmount;

    /// <summary>
    /// Reticle spread angle, grown by mouse movement and shrunk over time in getSmartReticleSize;
    /// also skews the shot ray.
    /// </summary>
    protected float m_smartReticleSize;

    /// <summary>
    /// Refreshed each update from whether the current base-layer state carries the Aiming tag.
    /// </summary>
    bool m_aimingAnimation;
    public WeaponUpgrades.UpgradedWeapon upgradedWeapon
    {
        get
        {
            return m_upgradedWeapon;
        }
    }
    
    /// <summary>
    /// Reset to 0 in Instantiate, so a newly instantiated weapon starts at worstFov.
    /// </summary>
    float m_fovPercent; //when it is 1.0f, bestFov, when it is 0.0f worstFov

    /// <summary>
    /// When false, scrolling is ignored and neither fovPercent nor forceFieldOfView changes the
    /// field of view.
    /// </summary>
    protected abstract bool useFovZoom();

    /// <summary>
    /// Building the upgraded weapon here makes upgradedWeapon usable before Instantiate.
    /// </summary>
    public EquipWeapon(Weapon aWeapon, Ammo anAmmo)
        : base(aWeapon, anAmmo)
    {
        m_aimingTag = Animator.StringToHash("Aiming");
        m_shootingReloadingTag = Animator.StringToHash("ShootingReloading");
		createUpgradedWeapon();
    }

    /// <summary>
    /// Only ammo with a template gets an object: the template's local transform is copied onto the
    /// instance under the ammo camera, and it starts inactive until updateVisibleAndBulletTime
    /// shows it.
    /// </summary>
    public override void Instantiate(Player owner, GameObject equipCamera, GameObject ammoCamera)
    {
        base.Instantiate(owner, equipCamera, ammoCamera);

        if (ammo != null && ammo.Template != null)
        {
            m_ammoGameObject = ammo.instantiate(true);
            m_ammoGameObject.transform.parent = ammoCamera.transform;

            m_ammoGameObject.transform.localPosition = ammo.Template.transform.localPosition;
            m_ammoGameObject.transform.localRotation = ammo.Template.transform.localRotation;
            m_ammoGameObject.transform.localScale = ammo.Template.transform.localScale;
            // Read after the local values are set, so the deltas are the rest pose in world space.
            m_ammoGameObjectPositionDelta = m_ammoGameObject.transform.position;
            m_ammoGameObjectRotationDelta = m_ammoGameObject.transform.rotation;

            foreach (ParticleSystem particle in m_ammoGameObject.transform.GetComponentsInChildren<ParticleSystem>())
            {
                // Hard to control the speed of particles with the time of the game.
                particle.playbackSpeed = 15;
            }

            m_ammoGameObject.SetActive(false);
        }


		// Only warns; instantiation carries on with an empty list.
		if (upgradedWeapon.aimingFieldsOfView.Count == 0)
		{
			Log.Warning("upgradedWeapon.aimingFieldsOfView does not have any fov value defined");
		}

		m_fovPercent = 0.0f;

        // Its reload settings are read by update, reloadAmmo and playReloadSound.
        m_weaponBehaviour = GameObject.GetComponent<WeaponBehaviour>();
		
    }

    /// <summary>
    /// Offset from the rest position: setting (0,0,1) puts the ammo one unit along world z from it.
    /// Without an ammo object the getter returns zero and the setter does nothing.
    /// </summary>
    public Vector3 BulletPosition
    {
        get
        {
            if (m_ammoGameObject != null)
            {
                return m_ammoGameObject.transform.position - m_ammoGameObjectPositionDelta;
            }
            else
            {
                return Vector3.zero;
            }
        }
        set
        {
            if (m_ammoGameObject != null)
            {
                m_ammoGameObject.transform.position = value + m_ammoGameObjectPositionDelta;
            }
        }
    }

    /// <summary>
    /// The getter removes the rest rotation by multiplying with its inverse on the right and the
    /// setter reapplies it on the right, so a value set is the value read back.
    /// </summary>
    public Quaternion BulletRotation
    {
        get
        {
            if (m_ammoGameObject != null)
            {
                return m_ammoGameObject.transform.rotation * Quaternion.Inverse(m_ammoGameObjectRotationDelta);
            }
            else
            {
                return Quaternion.identity;
            }
        }
        set
        {
            if (m_ammoGameObject != null)
            {
                m_ammoGameObject.transform.rotation = value * m_ammoGameObjectRotationDelta;
            }
        }
    }

    /// <summary>
    /// Rewinds every particle system under the ammo object to time 0; needs the ammo object that
    /// Instantiate creates for templated ammo.
    /// </summary>
    public void RestartAmmoAnimation()
    {
        foreach (ParticleSystem particle in m_ammoGameObject.transform.GetComponentsInChildren<ParticleSystem>())
        {
            particle.Simulate(0);
        }
    }

    /// <summary>
    /// Clearing the reference makes the bullet properties fall back to their defaults.
    /// </summary>
    public override void UnInstantiate()
    {
        if (m_ammoGameObject != null)
        {
            UnityEngine.Object.Destroy(m_ammoGameObject);
        }
        m_ammoGameObject = null;

		base.UnInstantiate();
    }

    protected int aimingTag
    {
        get
        {
            return m_aimingTag;
        }
    }

    public override void updateVisibleAndBulletTime()
    {
        base.updateVisibleAndBulletTime();

        if (m_ammoGameObject != null)
        {
            m_ammoGameObject.SetActive(BulletTimeRun.Get.ammoVisible);
        }
    }

    /// <summary>
    /// Returns false with a null list when there is no ammo object; otherwise copies every
    /// BulletTime component into a new list, which can be empty while the result is true.
    /// </summary>
    public bool bulletTimeAllowed(out List<BulletTime> parametersForAmmo)
    {
        bool bulletTimeAllowed = m_ammoGameObject != null;

        if (bulletTimeAllowed)
        {
            BulletTime[] all = m_ammoGameObject.GetComponents<BulletTime>();
            parametersForAmmo = new List<BulletTime>();
            foreach (BulletTime bt in all)
            {
                parametersForAmmo.Add(bt);
            }
        }
        else
        {
            parametersForAmmo = null;
        }

        return bulletTimeAllowed;
    }

    protected EWeaponState shotState
    {
        get
        {
            return m_shotState;
        }
    }

    /// <summary>
    /// The shot cycle is reset to Ready only when EnableShow allows showing.
    /// </summary>
    public override void Show(bool showMessageWhenFail) 
    {
        base.Show(showMessageWhenFail);

        if (EnableShow(showMessageWhenFail))
        {
            m_shotState = EWeaponState.Ready;
            Log.Info(upgradedWeapon.ToString(), Log.ECategory.EQUIPPED);
        }
    }

    /// <summary>
    /// Requires the aiming flag, the aiming animation, at least one round and the Ready state
    /// together.
    /// </summary>
    protected bool ReadyForShot
    {
        get
        {
            return aiming && AimingAnimation && AmmoLoaded > 0 && shotState == EWeaponState.Ready;
        }
    }

    /// <summary>
    /// Sealed, so subclasses change firing through shotProjectileImmediate and FinishShoot. With 1
    /// round left, AmmoLoaded drops to 0, the queued reload is the full capacity and FinishShoot
    /// gets true; with 3 left the reload amount is 0.
    /// </summary>
    public sealed override bool Shoot(bool debugShot)
    {
        if (!ReadyForShot)
        {
            return false;
            
        }
        playItemSound(ItemSound.Shoot);
		// Statistics
		Model.GameContext.Get.tutorials.increaseIntAttribute("player.shots", 1);

        shotProjectileImmediate(debugShot);

        AmmoLoaded--;

        uint ra = 0;
        if (AmmoLoaded == 0)
        {
            ra = upgradedWeapon.ammoCapacity;
        }
        m_shotState = EWeaponState.WaitBeforeShoot;
        // The 0.001 floor keeps the wait positive, because update only counts down while it is
        // above 0; a zero would leave the cycle in WaitBeforeShoot.
        m_waitBeforeNextShoot = Mathf.Max( 0.001f, weapon.ReloadTimeExtra);
        m_shootReloadAmount = ra;

        // In case you are shooting load + the navigation system says time to reload
        FinishShoot(AmmoLoaded == 0);
        
        return true;
    }

    /// <summary>
    /// Fires ammo.shots projectiles along one ray with one spread, inside a single begin/end
    /// collecting pass. Spread is the smaller of weapon spread and minimum accuracy; the ray skews
    /// by how far the reticle exceeds it, e.g. reticle 3 and spread 1 skew by 2, reticle 0.5 by 0.
    /// </summary>
    protected virtual void shotProjectileImmediate(bool debugShot)
    {
        float spread = Mathf.Min(upgradedWeapon.spreadAngle, upgradedWeapon.aimingInfo.accuracy.Min);
        float smartReticuleCorrection = Mathf.Max(0, m_smartReticleSize - spread); // The weapon can shoot perfectly, but stil need to take into accout the smart reticle
        Ray shotRay = Owner.LookRaySkewed(smartReticuleCorrection);

        Projectiles.HitCollector.beginCollecting();
        for (int i = 0; i < ammo.shots; i++)
        {
            Projectiles.HitCollector.shotProjectile(shotRay, spread, upgradedWeapon, ammo, debugShot);
        }
        Projectiles.HitCollector.endCollecting();
    }

    /// <summary>
    /// Projects the look direction and that direction tilted up by angle to screen space, then
    /// doubles the vertical pixel gap, turning a half-angle into a diameter. A look direction
    /// parallel to world up gives a zero cross product.
    /// </summary>
    protected float calculateRealReticleSize(float angle, Vector3 lookDirection, Camera camera)
    {
        Vector3 lookPerpen = Vector3.Cross(lookDirection, Vector3.up).normalized;
        Vector3 lookUp = (Quaternion.AngleAxis(angle, lookPerpen) * lookDirection).normalized;

        Vector2 screenPersonDirection = remapRayToScreenPoint(lookDirection);
        Vector2 screenAngleDirection = remapRayToScreenPoint(lookUp);
        return 2 * Mathf.Abs(screenPersonDirection.y - screenAngleDirection.y); // Only UP angle for smart reticule (sign does not matters)
    }

    /// <summary>
    /// Projects a point 100 units from the owner along the direction with the owner's camera and
    /// drops the depth.
    /// </summary>
    protected Vector2 remapRayToScreenPoint(Vector3 direction)
    {
        Vector3 sc = Owner.GetComponent<Camera>().WorldToScreenPoint(Owner.transform.position + direction * 100f);
        return new Vector2(sc.x, sc.y);
    }

    /// <summary>
    /// Called at the end of each successful Shoot; lastAmmo is true when that shot emptied the
    /// magazine.
    /// </summary>
    protected virtual void FinishShoot( bool lastAmmo)
    {
    }

    bool shootingReloading
    {
        get
        {
            return m_animator.GetCurrentAnimatorStateInfo(0).tagHash == m_shootingReloadingTag;
        }
    }

    /// <summary>
    /// The aiming flag is refreshed from the animator before the countdown reads it, and the
    /// reticle is updated last so it reflects this frame's shot state.
    /// </summary>
    public override void update(Projectiles.Hit hit)
    {
        base.update(hit);

        float scroll = InputManager.instance.getAxis(Inputs.Axises.ZOOM_SCROLL);

        if(scroll != 0.0f && useFovZoom())
        {
            if(scroll < 0.0f)
            {
                zoomFovOut();
            }
            else if (scroll > 0.0f)
            {
                zoomFovIn();
            }
        }

        int stateTag = m_animator.GetCurrentAnimatorStateInfo(0).tagHash;

        m_aimingAnimation = stateTag == m_aimingTag;
        
        // Both reload parameters are reset to -1 once the ShootingReloading state is current.
        if (stateTag == m_shootingReloadingTag)
        {
            m_animator.SetInteger("Shoot Reload", -1);
            m_animator.SetInteger("Reload", -1);
        }

        if (m_shotState == EWeaponState.ShootReload)
        {
            if (!Animator.IsInTransition(0))
            {
                m_shotState = EWeaponState.Ready;
            }
        }

		// The countdown pauses whenever the aiming animation is not playing.
		if(m_shotState == EWeaponState.WaitBeforeShoot && m_waitBeforeNextShoot > 0 && AimingAnimation)
		{
			m_waitBeforeNextShoot -= weaponDeltaTime;
			if( m_waitBeforeNextShoot <= 0)
			{
				m_shotState = EWeaponState.ShootReload;
				// Without per-bullet animation the value is clamped to at most 1: capacity 5 gives
				// 1, and 0 stays 0.
				int reloadAmount = (int) m_shootReloadAmount;
				if(!m_weaponBehaviour.AnimationReloadPerBullet)
				{
					reloadAmount = Mathf.Min(1, reloadAmount);
				}
                m_animator.SetInteger("Shoot Reload", reloadAmount);
				// Only after an emptying shot: the magazine refills at once without the Reload
				// animation, and the sounds begin after SoundReloadDelay.
				if (m_shootReloadAmount > 0)
				{
					reloadAmmo(false);
                    float delay = m_weaponBehaviour.SoundReloadDelay;
                    playReloadSound(m_shootReloadAmount, ref delay);
                }
			}


		}

        // Hiding waits for the Ready state, so a shot or reload in progress is not cut short.
        if (!EnableShow(false) && !Hiding() && shotState == EWeaponState.Ready)
        {
            Hide();
        }

        updateSmartReticle(hit);
    }

    /// <summary>
    /// Threads delay through each playItemSound call so the sounds play in sequence, adding
    /// SoundReloadEndDelay before the end sound; the Reload sound gets the round count only when
    /// SoundReloadPerBullet is set.
    /// </summary>
    void playReloadSound(uint reloadAmount, ref float delay)
    {
        delay = playItemSound(ItemSound.ReloadStart, 1, delay);
        uint amount = m_weaponBehaviour.SoundReloadPerBullet ? reloadAmount : 1;
        delay = playItemSound(ItemSound.Reload, amount, delay);
        delay += m_weaponBehaviour.SoundReloadEndDelay;
        delay = playItemSound(ItemSound.ReloadEnd, 1, delay);
    }

    /// <summary>
    /// Half the spread angle is passed, so calculateRealReticleSize returns the full diameter in
    /// pixels.
    /// </summary>
    void updateSmartReticle(Projectiles.Hit hit)
    {
        Gui.ViewReticle.Get.visibleEquip = ReadyForShot;
        float pixels = calculateRealReticleSize(getSmartReticleSize() * 0.5f, Owner.LookRay.direction, Owner.GetComponent<Camera>());
        Gui.ViewReticle.Get.screenSize = pixels;
        Gui.ViewReticle.Get.screenPosition = getSmartReticlePosition();

        Gui.ViewReticle.Get.color = getSmartReticleColor(hit);
    }

    /// <summary>
    /// Grows the spread by mouse rotation speed times incOnMove, caps it at accuracy.Max, then
    /// shrinks it toward accuracy.Min so the whole range is crossed in max2minTime seconds: Max 6,
    /// Min 2, max2minTime 2 shrinks 2 per second. With max2minTime 0 or ignoreSmartReticleSize set,
    /// it is pinned to accuracy.Min.
    /// </summary>
    float getSmartReticleSize()
    {
        float mouseSpeed = Mathf.Max(Mathf.Abs(Owner.mouseLook.AxisYRotationDelta), Mathf.Abs(Owner.mouseLook.axisXRotationDelta)); // En rads por segundo
        m_smartReticleSize += mouseSpeed * upgradedWeapon.aimingInfo.incOnMove; // incOnMove pasa de grados a rads
        m_smartReticleSize = Mathf.Min(upgradedWeapon.aimingInfo.accuracy.Max, m_smartReticleSize);

        bool accuracySizeMods = !Model.ModelSettings.get.getBool("ignoreSmartReticleSize", false);

        if (upgradedWeapon.aimingInfo.max2minTime > 0 && accuracySizeMods)
        {
            float rangeAngle = upgradedWeapon.aimingInfo.accuracy.Max - upgradedWeapon.aimingInfo.accuracy.Min;
            float timeRangeFor1Sec = weaponDeltaTime * rangeAngle / upgradedWeapon.aimingInfo.max2minTime;
            m_smartReticleSize = Mathf.Max(upgradedWeapon.aimingInfo.accuracy.Min, m_smartReticleSize - timeRangeFor1Sec);
        }
        else // No adjust is being used
        {
            m_smartReticleSize = upgradedWeapon.aimingInfo.accuracy.Min;
        }

        return m_smartReticleSize;
    }

    /// <summary>
    /// Screen centre unless a subclass overrides it.
    /// </summary>
    protected virtual Vector2 getSmartReticlePosition()
    {
        return new Vector2(Screen.width, Screen.height) * 0.5f;
    }

    /// <summary>
    /// White off target, red at or past range.Max, green below range.Min; in between it blends from
    /// the first to the second yellow shade by progress from Min to Max, e.g. Min 50, Max 150,
    /// distance 100 gives 0.5.
    /// </summary>
    protected virtual Color getSmartReticleColor(Projectiles.Hit hit)
    {
        bool isTarget;
        float distance;
        calculateDistanceToTarget(hit, out isTarget, out distance);
        if (!isTarget)
        {
            return new Color(1, 1, 1, 1);
        }

        if (distance >= upgradedWeapon.rangeInfo.range.Max)
        {
            return new Color(1, 0, 0, 1);
        }

        if (distance < upgradedWeapon.rangeInfo.range.Min)
        {
            Color idealDistanceColor = new Color32(102, 193, 22, 255);
            return idealDistanceColor; // Green
        }

        Color tooClose = new Color32(240, 248, 22, 255);
        Color tooFurthest = new Color32(193, 147, 22, 255);

        float strength = (distance - upgradedWeapon.rangeInfo.range.Min) / (upgradedWeapon.rangeInfo.range.Max - upgradedWeapon.rangeInfo.range.Min);
        return new Color(
            Mathf.Lerp(tooClose.r, tooFurthest.r, strength),
            Mathf.Lerp(tooClose.g, tooFurthest.g, strength),
            Mathf.Lerp(tooClose.b, tooFurthest.b, strength),
            255);
    }

    /// <summary>
    /// Only AnimalHit counts as a target; distance is taken from the hit whatever its type.
    /// </summary>
    protected virtual void calculateDistanceToTarget(Projectiles.Hit hit, out bool isTarget, out float distance)
    {
        isTarget = hit is Projectiles.AnimalHit;
        distance = hit.distance;
    }

    protected bool AimingAnimation
    {
        get
        {
            return m_aimingAnimation;
        }
    }

    /// <summary>
    /// Without animate, AmmoLoaded is set to capacity at once. With animate and a partly empty
    /// magazine, the Reload animation and sounds start and the magazine refills, but only in Ready
    /// outside the ShootingReloading state; otherwise ammo is left unchanged. Capacity 5 with 2
    /// loaded animates 3, or 1 without per-bullet animation.
    /// </summary>
    public override void reloadAmmo(bool animate)
    {
        uint fullAmountToReload = upgradedWeapon.ammoCapacity;
        if (animate && fullAmountToReload > AmmoLoaded)
        {
            if (shotState == EWeaponState.Ready && !shootingReloading)
            {
                uint amountToReloadIntheAnimation = fullAmountToReload - AmmoLoaded;
                if(!m_weaponBehaviour.AnimationReloadPerBullet)
                {
                    amountToReloadIntheAnimation = (uint) Mathf.Min(1.0f, amountToReloadIntheAnimation);
                }
                m_animator.SetInteger("Reload", (int) amountToReloadIntheAnimation);
                float delay = 0.0f;
                playReloadSound(amountToReloadIntheAnimation, ref delay);

            }
            else
            {
                return;
            }
        }

        AmmoLoaded = fullAmountToReload;
    }

    /// <summary>
    /// Ignored unless Ready and showing is allowed. Aiming starts at once, but stopping is accepted
    /// only after the aiming animation is reached.
    /// </summary>
    public override void toggleAiming()
    {
        if (shotState != EWeaponState.Ready || !EnableShow(true))
        {
            return;
        }

        if (!aiming)
        {
            // If it wants to aim, then wait until AimingAnimation is true;
            aiming = !aiming;
        }
        else if (AimingAnimation)
        {
            // Let you to stop aiming only if you aim already has started, something like controller/server fase
            aiming = !aiming;
        }
    }

    /// <summary>
    /// Sends Aim to the animator only on a change and once it is initialized; AnimatorShow resends
    /// it.
    /// </summary>
    public override bool aiming
    {
        get
        {
            return base.aiming;
        }
        set
        {
            if (base.aiming != value && AnimatorInitialized)
            {
                m_animator.SetBool("Aim", value);
            }
            base.aiming = value;
        }
    }

    /// <summary>
    /// An Aiming-tagged state also counts as ready.
    /// </summary>
    protected override bool Ready()
    {
        return base.Ready() || m_animator.GetCurrentAnimatorStateInfo(0).tagHash == m_aimingTag;
    }

    /// <summary>
    /// Lens is set from whether any ScopeLens exists under the weapon object.
    /// </summary>
    public override void AnimatorShow()
    {
        base.AnimatorShow();

        bool usingLens = GameObject.GetComponentInChildren<ScopeLens>() != null;
        m_animator.SetBool("Lens", usingLens);
        m_animator.SetBool("Aim", aiming);
    }

    /// <summary>
    /// Combines the base weapon with the modifiers owned in the player's storehouse into a new
    /// instance that replaces the old one.
    /// </summary>
    private void createUpgradedWeapon()
	{
		m_upgradedWeapon = new WeaponUpgrades.UpgradedWeapon();
		m_upgradedWeapon.setWeaponAndModifiers(weapon, WeaponUpgrades.WeaponUpgradeUtils.getOwnedModifiers(weapon, Model.PlayerInfo.Get.storehouse));
	}

    /// <summary>
    /// If capacity changed, refills to the new capacity without animation: a 5-round weapon
    /// upgraded to 8 ends with 8 loaded.
    /// </summary>
    public void updateUpgradedWeapon()
    {
        uint ammoCapacityBefore = m_upgradedWeapon.ammoCapacity;
        createUpgradedWeapon();
        if(m_upgradedWeapon.ammoCapacity != ammoCapacityBefore)
        {
            reloadAmmo(false);
        }
    }

    /// <summary>
    /// The value is always stored; the global field of view is updated only when useFovZoom is
    /// true.
    /// </summary>
    public float fovPercent
    {
        get
        {
            return m_fovPercent;
        }
        set
        {
            m_fovPercent = value;
            
            if(useFovZoom())
            {
                Model.FieldOfView.Get.Set(currentRealFov, true);
            }
        }
    }

    /// <summary>
    /// Percent 1 gives bestFov, 0 gives worstFov: best 20, worst 60 and percent 0.25 give 50.
    /// </summary>
    public float currentRealFov
    {
        get
        {
            return Mathf.Lerp(upgradedWeapon.bestFov, upgradedWeapon.worstFov, 1.0f - fovPercent);
        }
    }

    /// <summary>
    /// Steps by the webplayerScrollPercentStep setting, 0.2 by default, clamped at 1.
    /// </summary>
    void zoomFovIn()
    {
        if (fovPercent < 1.0f)
        {
            fovPercent = Mathf.Min(1.0f, fovPercent + Model.ModelSettings.get.getFloat("webplayerScrollPercentStep", 0.2f));
        }
    }

    /// <summary>
    /// Same step as zoomFovIn, clamped at 0.
    /// </summary>
    void zoomFovOut()
    {
        if(fovPercent > 0)
        {
            fovPercent = Mathf.Max(0.0f, fovPercent - Model.ModelSettings.get.getFloat("webplayerScrollPercentStep", 0.2f));
        }
    }

    /// <summary>
    /// Leaves the field of view unchanged when zoom is not used.
    /// </summary>
    public override void forceFieldOfView(ref float fieldOfView)
    {
        if(useFovZoom())
        {
            fieldOfView = currentRealFov;
        }
    }
}

}
