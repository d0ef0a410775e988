/*
 * A Unity component drives the first-person hunter. `initialize` sets the static singleton,
 * creates the per-player components and mouse look, and applies the walk speed. It has to run
 * before `readSettings`, `updateGame` or any rotation call, since those use `mouseLook`.
 * `playLocationBegin` equips the weapon and resets per-location state, and `playLocationEnd` stops
 * audio and removes the equipment. `updateGame` is the per-frame gameplay step that callers
 * invoke: it reads input, casts one look ray reused by shooting, debug holding, the equipped item
 * and every component, and updates FOV, blur, hits and mouse look. Unity's own `Update` only
 * resets `Detect` and unlocks the equipped item's update. `OnPreCull` rebuilds the camera view
 * during bullet time and moves the auxiliary cameras onto the player.
 */
using UnityEngine;
using System.Collections.Generic;
using GameInput;
using Animals;
using PlayerComponents;
using Model;

[RequireComponent(typeof(AudioSource))]
public class Player : MonoBehaviour
{
	/// <summary>
	/// Every entry receives `playLocationBegin`, `update(hit)` and `readSettings` in insertion
	/// order. Noticing and equipment buffs are also kept in their own fields for direct access.
	/// </summary>
	List<PlayerComponent> m_components = new List<PlayerComponent>();
	PlayerComponentNoticing m_noticing = null;
	PlayerComponentEquipmentBuffs m_equipmentBuffs = null;

	public PlayerComponentEquipmentBuffs equipmentBuffs { get { return m_equipmentBuffs; } }


	private CharacterMotor m_characterMotor;
	/// <summary>
	/// Looked up once, on first access, and cached afterwards.
	/// </summary>
	public CharacterMotor CharacterMotor
	{
		get
		{
			if (m_characterMotor == null)
			{
				m_characterMotor = GetComponent<CharacterMotor>();
			}

			return m_characterMotor;
		}
	}

	float m_speedWalk;
	/// <summary>
	/// Applies one speed to forward, sideways and backward movement. Debug run multiplies it by
	/// 100, so a walk speed of 3 becomes 300.
	/// </summary>
	void updateRun()
	{
		var newSpeed = m_speedWalk;
		if (m_debugRun)
		{
			newSpeed *= 100.0f;
		}

		CharacterMotor.movement.maxForwardSpeed = newSpeed;
		CharacterMotor.movement.maxSidewaysSpeed = newSpeed;
		CharacterMotor.movement.maxBackwardsSpeed = newSpeed;
	}

	/// <summary>
	/// Starts from the normal FOV and lets the equipped item override it through the ref. The item
	/// then refreshes its visibility and bullet time before the FOV is applied.
	/// </summary>
	public void updateModeAndBulletTime()
	{
		float newFieldOfView = FieldOfView.Get.Normal;

		if (equipped != null)
		{
			equipped.forceFieldOfView(ref newFieldOfView);
			equipped.updateVisibleAndBulletTime();
		}
		FieldOfView.Get.Set(newFieldOfView, true);
	}

	ModeType m_mode;
	public ModeType Mode
	{
		get
		{
			return m_mode;
		}
		// An unchanged value returns early, so assigning the same mode does not refresh FOV.
		set
		{
			if (value == m_mode)
			{
				return;
			}

			m_mode = value;
			updateModeAndBulletTime();
		}
	}

	MouseLook m_mouseLook = null;
	public MouseLook mouseLook { get { return m_mouseLook; } }

	MouseLookSensitivity m_mouseLookSensitivity;

	/// <summary>
	/// Sets the instance returned by `Player.Get` and adds the components in their update order:
	/// noticing first, then buffs.
	/// </summary>
	public void initialize()
	{
		m_singleton = this;

		m_components.Add(m_noticing = new PlayerComponentNoticing(this));

		m_components.Add(m_equipmentBuffs = new PlayerComponentEquipmentBuffs(this));

		m_mouseLook = new MouseLook();
		m_mouseLookSensitivity = new MouseLookSensitivity(this);

		updateRun();
		GetComponent<Camera>().fieldOfView = FieldOfView.Get.Normal;


		// When a local game exists, the debug spawn AI starts from its initial spawn point.
		if (StartLocalGame.Get != null)
		{
			debugSpawnAI = StartLocalGame.Get.initialSpawnPoint.ai;
		}
	}

	/// <summary>
	/// Reset to zero in `playLocationBegin` and advanced in `updateGame`.
	/// </summary>
	double m_timeOnLocation;
	public double timeOnLocation { get { return m_timeOnLocation; } }

	bool m_debugRun;
	bool m_debugNinja;
	AnimalBehaviour m_debugHeldAnimal;

	Items.Equipped.Equip m_equipped; // for fps mode

	public bool isAiming { get { return equipped != null ? equipped.aiming : false; } }
	/// <summary>
	/// Weapon FOV fraction as a percent. For example, 0.25 gives 25. It is 0 when nothing is
	/// equipped or the equipped item is not a weapon.
	/// </summary>
	public float zoomPercent { get { var er = equipped as Items.Equipped.EquipWeapon; return 100.0f * (er != null ? er.fovPercent : 0); } }

	/// <summary>
	/// The explicit `updateModeAndBulletTime` call is needed because the `Mode` setter returns
	/// early when the mode is already Fps. Without it, a newly equipped weapon's FOV would not be
	/// applied.
	/// </summary>
	public void playLocationBegin(Items.Weapon weapon, Items.Ammo ammo)
	{
		equip(weapon, ammo);
			
		Mode = ModeType.Fps;
		updateModeAndBulletTime();
		updateRun();

		if (equipped != null)
		{
			equipped.aiming = false;
		}

		Projectiles.HitCollector.forceProjectileHitEnd();
		m_timeOnLocation = 0;

		foreach (var component in m_components)
		{
			component.playLocationBegin();
		}
	}

	bool m_rotationBlock;

	[HideInInspector] public ClientConnection.EnumTypes.AnimalAI debugSpawnAI = ClientConnection.EnumTypes.AnimalAI.WILD_AND_TERRIFIED;


	public bool debugNinja { get { return m_debugNinja; } }
	public AnimalBehaviour DebugHeldAnimal
	{
		get
		{
			return m_debugHeldAnimal;
		}
		set
		{
			m_debugHeldAnimal = value;
		}
	}

	/// <summary>
	/// Reset to `None` in every Unity `Update`.
	/// </summary>
	[HideInInspector] public DetectType Detect;

	/// <summary>
	/// Stays false until the first Unity `Update`. Until then, `updateGame` skips
	/// `equipped.update`.
	/// </summary>
	private bool m_frustumKnown = false;

	public Ray LookRay { get { return new Ray(transform.position, transform.forward); } }
	/// <summary>
	/// Copies `LookRay` and replaces only its direction, so the origin stays at the player.
	/// </summary>
	public Ray LookRaySkewed(float spreadAngle)
	{
		Ray ray = LookRay;
		Vector3 skewedDirection = Utils.skewDirection(ray.direction, spreadAngle);
		ray.direction = skewedDirection;

		return ray;
	}

	public Items.Equipped.Equip equipped { get { return m_equipped; } }
	public Items.Equipped.EquipWeapon getWeapon() { return m_equipped as Items.Equipped.EquipWeapon; }

	public void playLocationEnd()
	{
		if (GetComponent<AudioSource>() != null)
		{
			GetComponent<AudioSource>().Stop();
		}

		equipClear();
	}

	/// <summary>
	/// Hides, then uninstantiates, then nulls the equipment, so `equipped` and `getWeapon` return
	/// null afterwards.
	/// </summary>
	void equipClear()
	{
		if (m_equipped != null)
		{
			m_equipped.HideImmediately();
			m_equipped.UnInstantiate();
			m_equipped = null;
		}
	}

	/// <summary>
	/// Picks the equip class in this order: bow type, then a weapon with sniper data, then a plain
	/// weapon. It then instantiates it on the equip and ammo cameras, reloads without animation and
	/// shows it.
	/// </summary>
	void equip(Items.Weapon weapon, Items.Ammo ammo)
	{
		if (weapon is Items.Bow)
		{
			m_equipped = new Items.Equipped.EquipBow(weapon, ammo);
		}
		else if (weapon.sniper != null)
		{
			m_equipped = new Items.Equipped.EquipSniperWeapon(weapon, ammo);
		}
		else
		{
			m_equipped = new Items.Equipped.EquipNonSniperWeapon(weapon, ammo);
		}

		m_equipped.Instantiate(this, StartGame.Get.EquipCamera.gameObject, StartGame.Get.AmmoCamera.gameObject);
		m_equipped.reloadAmmo(false);
		m_equipped.Show(false);
	}

	static Player m_singleton = null;

	/// <summary>
	/// The start point is 10 units ahead at the player's height plus 0.5, and the destination is 10
	/// units beyond that. With the player at (0,2,0) facing +z, start is (0,2.5,10) and destination
	/// (0,2.5,20). It tries up to 100 random picks for an animal that has a template and, in a
	/// local game, passes `canSpawn`.
	/// </summary>
	private void debugSpawnAnimal(bool holdSpawnedAnimal)
	{
		float offset = 10.0f;
		float lookDistance = 10.0f;
		float ySpawnOffset = 0.5f;

		var startPos = transform.position + transform.forward * offset;
		startPos.y = transform.position.y + ySpawnOffset;

		var startRot = transform.rotation;
		var destPos = startPos + transform.forward * lookDistance;

		if (Locations.ActiveLocation.Get.UsedAnimals.Count == 0)
		{
			return;
		}

		// use 100 iterations to find non-null model
		Animal animal;
		uint counter = 100;
		do
		{
			animal = Utils.RandomItem(Locations.ActiveLocation.Get.UsedAnimals);
			counter--;
		} while (counter > 0 && (animal.Template == null || (StartLocalGame.Get != null && !StartLocalGame.Get.canSpawn(animal))));

		if (counter == 0)
		{
			return;
		}

		if (animal != null)
		{
			var spawner = Locations.ActiveLocation.Get.spawner;

			// Opens a spawner group of exactly one animal. `groupsEnd` below is reached whether or
			// not `spawnTransform` succeeds, so the group is always closed.
			spawner.groupsBegin(new MinMaxUInt { Min = 1, Max = 1 }, new MinMax { Min = 10.0f, Max = 10.0f });
			if (!spawner.spawnTransform(ref startPos, ref startRot, destPos, debugSpawnAI, Locations.ActiveLocation.Get.initialPosition, null, null))
			{
				Log.Warning("Cannot spawn on non-sensible position " + animal.Name);
			}
			else
			{
				var parameters = new SpawnParameters()
				{
					startPosition = startPos,
					startRotation = startRot,
					destPosition = destPos,
					ai = debugSpawnAI,
					targetAltitude = startPos.y
				};

				// Without a server, the local initial spawn point supplies the waypoint spline.
				if (StartGame.Get.disableServer)
				{
					parameters.waypointsSplineName = StartLocalGame.Get.initialSpawnPoint.waypointsSplineName;
				}

				Network.AskQuery(new ClientConnection.MessageSpawnAnimal(animal, parameters, holdAnimal: holdSpawnedAnimal));
			}
			spawner.groupsEnd("debug.spawn.without.a.spawn.point");

		}
	}


	/// <summary>
	/// Steps run in this order: movement, rotation-block toggle, one look-ray cast, firing, debug
	/// keys, reload and aiming, equipped update, FOV and blur, hit collection, mouse look, the
	/// location timer, and finally the components.
	/// </summary>
	public void updateGame()
	{

		FPSInputController cc = GetComponent<FPSInputController>();
		if (cc != null)
		{
			Vector3 directionVector = new Vector3(
				InputManager.instance.getAxis(Inputs.Axises.HORIZONTAL),
				0,
				InputManager.instance.getAxis(Inputs.Axises.VERTICAL)
				);

			// Debug fly zeroes forward input and instead moves the controller vertically at 10
			// units per second scaled by the vertical axis.
			if (InputManager.instance.getButton(Inputs.Buttons.DEBUG_FLY))
			{
				var chcon = GetComponent<CharacterController>();
				if (chcon != null)
				{
					directionVector.z = 0;

					var movDir = Vector3.up * InputManager.instance.getAxis(Inputs.Axises.VERTICAL) * 10;

					chcon.Move(movDir * Time.deltaTime);
				}
			}

			cc.directionVector = directionVector;
		}

		// When the flag becomes true, the limits are set to the wide defaults. When it becomes
		// false, they are reloaded from the location.
		if (InputManager.instance.getButtonDown(Inputs.Buttons.DEBUG_TOGGLE_ROTATION_BLOCK))
		{
			m_rotationBlock = !m_rotationBlock;
			applyRotationBlock(!m_rotationBlock);
		}

		var hit = Projectiles.Hit.Cast(LookRay, float.PositiveInfinity);

		// Normal fire requires the location to allow shooting, while the debug kill bypasses that.
		// Only a shot that actually fired scares animals, using the weapon's loudness.
		bool mouseFire = Locations.ActiveLocation.Get.allowPlayerShooting && InputManager.instance.getButtonDown(Inputs.Buttons.FIRE);
		bool debugKillAnimal = InputManager.instance.getButtonDown(Inputs.Buttons.DEBUG_KILL_ANIMAL);
		if (mouseFire || debugKillAnimal)
		{
			if (equipped != null)
			{
				bool actualShot = equipped.Shoot(debugShot: debugKillAnimal);
				if (actualShot)
				{
					Locations.ActiveLocation.Get.terrifyAnimals(transform.position, ScareReason.ShotHeard , shotHeardLoudness : (m_equipped as Items.Equipped.EquipWeapon).upgradedWeapon.loudness);
					mouseLook.begForMouseLook();
				}
			}
		}

		// A hit effect is built only when the hit material is known. If bullet time starts toward
		// the hit point, the effect is attached and shooting is re-enabled.
		if (InputManager.instance.getButtonDown(Inputs.Buttons.DEBUG_BULLET_TIME_SHOT) && equipped != null && equipped.Shoot(debugShot: false))
		{
			var hitInfo = hit.RaycastHit;
			if (hitInfo.collider != null)
			{
				BulletHit.HitEffect hitEffect = null;
				if (hit.material != null)
				{
					hitEffect = new BulletHit.HitEffect
					{
						position = hit.RaycastHit.point,
						normal = hit.RaycastHit.normal,
						material = hit.material.Value
					};
				}
				
				if (BulletTimeRun.Get.tryStart(transform.position, transform.forward, hit.RaycastHit.point, null, hit.RaycastHit.distance))
				{
					BulletTimeRun.Get.addHitEffect(hitEffect);
					Locations.ActiveLocation.Get.allowPlayerShooting = true;
				}
				mouseLook.begForMouseLook();
			}
		}

		if (InputManager.instance.getButtonDown(Inputs.Buttons.DEBUG_RUN))
		{
			m_debugRun = !m_debugRun;
			updateRun();
		}

		if (InputManager.instance.getButtonDown(Inputs.Buttons.DEBUG_NINJA))
		{
			m_debugNinja = !m_debugNinja;
		}

		if (InputManager.instance.getButtonDown(Inputs.Buttons.DEBUG_3D))
		{
			LetsHuntGUI.Get.debug3D = !LetsHuntGUI.Get.debug3D;
		}

		bool spawnAnimal = InputManager.instance.getButtonDown(Inputs.Buttons.DEBUG_SPAWN_ANIMAL);
		bool debugSpawnAndHoldAnimal = InputManager.instance.getButtonDown(Inputs.Buttons.DEBUG_SPAWN_AND_HOLD_ANIMAL);
		if (spawnAnimal || debugSpawnAndHoldAnimal)
		{
			debugSpawnAnimal(debugSpawnAndHoldAnimal);
		}

		if (InputManager.instance.getButtonDown(Inputs.Buttons.DEBUG_NEXT_AI))
		{
			debugSpawnAI = debugSpawnAI.next();
			Debug.Log("set to next AI: " + debugSpawnAI);
		}

		// Holds the animal under the look ray, or clears the held animal when the ray hits
		// anything else.
		if (InputManager.instance.getButtonDown(Inputs.Buttons.DEBUG_HOLD_ANIMAL))
		{
			if (hit is Projectiles.AnimalHit)
			{
				DebugHeldAnimal = (hit as Projectiles.AnimalHit).Animal;
			} else
			{
				DebugHeldAnimal = null;
			}
		}

		if (equipped != null)
		{
			if (InputManager.instance.getButtonDown(Inputs.Buttons.RELOAD))
			{
				equipped.reloadAmmo(animate: true);
			}

			if (InputManager.instance.getButtonDown(Inputs.Buttons.TOGGLE_AIMING))
			{
				equipped.toggleAiming();
				mouseLook.begForMouseLook();
			}
		}

		if (equipped != null && m_frustumKnown)
		{
			equipped.update(hit);
		}

		FieldOfView.Get.Update();

		Items.WeaponBlur.Get.Update();
		Items.BuffBlur.Get.Update();

		Projectiles.HitCollector.update();

		mouseLook.Update(transform);
		m_mouseLookSensitivity.update();

		// Rebuilds the current weapon with the weapon's infinite ammo.
		if (StartGame.Get.localGfx && InputManager.instance.getButtonDown(Inputs.Buttons.DEBUG_RECREATE_WEAPONS) && m_equipped != null)
		{
			var oldWeapon = m_equipped.weapon;
			equipClear();
			equip(oldWeapon, oldWeapon.infiniteAmmo);
		}

		// Dividing by the non-paused time scale turns scaled time back into unscaled time. At
		// scale 0.5, a frame with deltaTime 0.01 adds 0.02.
		m_timeOnLocation += Time.deltaTime / LetsHuntGUI.Get.nonPausedTimeScale;
		foreach (var component in m_components)
		{
			component.update(hit);
		}
	}

	/// <summary>
	/// Copies the current FOV to both the main camera and the under-animals camera so they stay
	/// aligned.
	/// </summary>
	public void updateFieldOfView()
	{
		GetComponent<Camera>().fieldOfView = FieldOfView.Get.Current;
		StartGame.Get.underAnimalsCamera.GetComponent<Camera>().fieldOfView = FieldOfView.Get.Current;
	}

	void Update()
	{
		Detect = DetectType.None;
		m_frustumKnown = true;
	}

	public static Player Get
	{
		get
		{
			return m_singleton;
		}
	}

	public void OnPostRender()
	{
		string info = string.Empty;

		if (DebugHeldAnimal != null)
		{
			info += "Held animal: " + DebugHeldAnimal.DebugInfo;
		}
	}

	/// <summary>
	/// Draws from the location's initial position. Green and red show the rotation limits widened
	/// by half the FOV, gray and cyan show the raw limits, and the plane normals are drawn at 5
	/// units. Angles map to (sin, 0, cos), so 0° points along +z. For example, `RotationMin` -30
	/// with FOV 60 gives -60°.
	/// </summary>
	void paintDebugCameraRange()
    {
        Vector3 initCenter, initDir;
		
		var pp = Locations.ActiveLocation.Get.getPlayerPosition();
		pp.initialPositionRotation.toTransform(out initCenter, out initDir);

        float fovAngle = GetComponent<Camera>().fieldOfView;

        BasicTypes.Plane3f minPlane = BasicTypes.Plane3f.buildPlaneFromYAngle((pp.RotationMin - fovAngle * 0.5f) * Mathf.Deg2Rad, initCenter);
        BasicTypes.Plane3f maxPlane = BasicTypes.Plane3f.buildPlaneFromYAngle((pp.RotationMax + fovAngle * 0.5f) * Mathf.Deg2Rad, initCenter);

		float extMinAngle = (pp.RotationMin - fovAngle * 0.5f) * Mathf.Deg2Rad;
		float extMaxAngle = (pp.RotationMax + fovAngle * 0.5f) * Mathf.Deg2Rad;

		Vector3 minDir = new Vector3(Mathf.Sin(extMinAngle), 0, Mathf.Cos(extMinAngle));
		Vector3 maxDir = new Vector3(Mathf.Sin(extMaxAngle), 0, Mathf.Cos(extMaxAngle));

		Debug.DrawLine(initCenter, initCenter + minDir * 10, Color.green);
		Debug.DrawLine(initCenter, initCenter + maxDir * 10, Color.red);

		float  minAngle = pp.RotationMin * Mathf.Deg2Rad;
		float  maxAngle = pp.RotationMax * Mathf.Deg2Rad;

		Vector3 minInitDir = new Vector3(Mathf.Sin(minAngle), 0, Mathf.Cos(minAngle));
		Vector3 maxInitDir = new Vector3(Mathf.Sin(maxAngle), 0, Mathf.Cos(maxAngle));
		Debug.DrawLine(initCenter, initCenter + minInitDir * 10, Color.gray);
		Debug.DrawLine(initCenter, initCenter + maxInitDir * 10, Color.cyan);

		Debug.DrawLine(initCenter, initCenter + new Vector3(minPlane.x, minPlane.y, minPlane.z) * 5, Color.green);
		Debug.DrawLine(initCenter, initCenter + new Vector3(maxPlane.x, maxPlane.y, maxPlane.z) * 5, Color.red);
	}

	public string PositionRotation
	{
		get
		{
			return transform.toTransformString(rotationAsQuaternion : false, scale : false);
		}
		// Strings that `toTransform` cannot parse leave the player unchanged.
		set
		{
			Vector3 position = new Vector3();
			Vector3 rotation = new Vector3();

			if (Extensions.toTransform(s : value, position : out position, rotation : out rotation))
			{
				setPositionRotation(position, rotation);
			}
		}
	}

	public void stopAllMovement()
	{
		CharacterMotor.movement.velocity = Vector3.zero;
		CharacterMotor.movement.frameVelocity = Vector3.zero;
		CharacterMotor.movingPlatform.platformVelocity = Vector3.zero;
	}

	/// <summary>
	/// By default, teleporting also zeroes motor velocities so no momentum carries over.
	/// </summary>
	void setPosition(Vector3 newPosition, bool stopMovement = true)
	{
		transform.position = newPosition;
		if (stopMovement)
		{
			stopAllMovement();
		}
	}

	public void setPositionRotation(Vector3 newPosition, Quaternion newRotation, bool stopMovement = true)
	{
		setPosition(newPosition, stopMovement);
		SetRotation(newRotation);
	}

	public void setPositionRotation(Vector3 newPosition, Vector3 newRotation, bool stopMovement = true)
	{
		setPositionRotation(newPosition, Utils.QuaternionEuler(newRotation), stopMovement);
	}

	public void setPositionRotation(Transform newPositionRotation, bool stopMovement = true)
	{
		setPositionRotation(newPositionRotation.position, newPositionRotation.rotation, stopMovement);
	}

	public void OnApplicationQuit()
	{
	}

	/// <summary>
	/// Rotation goes through mouse look, so its tracked angles stay in step with the transform.
	/// </summary>
	public void SetRotation(Quaternion rotation)
	{
		mouseLook.SetRotation(transform, rotation);
	}

	/// <summary>
	/// The walk speed is read from settings only when the debug walk flag is set and is 0
	/// otherwise. `updateRun` must run afterwards for it to reach the motor.
	/// </summary>
	public void readSettings()
	{
		bool isDebugRun = DebugSettings.get.walk;
		m_speedWalk = isDebugRun ? ModelSettings.get.getFloat("speedWalk") : (float)0.0;
        CharacterMotor.movement.maxGroundAcceleration = ModelSettings.get.getFloat("maxGroundAcceleration");

        foreach (var component in m_components)
		{
			component.readSettings();
		}

		mouseLook.smooth = ModelSettings.get.getBool("mouseLookSmooth");
		mouseLook.smoothTime = ModelSettings.get.getFloat("mouseLookSmoothTime");
		mouseLook.alwaysValidMove = ModelSettings.get.getFloat("mouseLookAlwaysValidMove");
		mouseLook.validityStrict = ModelSettings.get.getBool("mouseLookValidityStrict");
		mouseLook.maxSensibleChange = ModelSettings.get.getFloat("mouseLookMaxSensibleChange");
		mouseLook.maxSensibleChangeCheckSign = ModelSettings.get.getBool("mouseLookMaxSensibleChangeCheckSign");
	}

	/// <summary>
	/// Drops the held reference to a disposed animal and tells the noticing component.
	/// </summary>
	public void animalDisposeNotification(AnimalBehaviour animal)
	{
		if (DebugHeldAnimal == animal)
		{
			DebugHeldAnimal = null;
		}

		if (m_noticing != null)
		{
			m_noticing.animalDisposeNotification(animal);
		}
	}

	/// <summary>
	/// Uses the location's horizontal and vertical limits when requested and a location is active.
	/// Otherwise it applies the wide defaults of -1..360 horizontally and -60..60 vertically.
	/// </summary>
	public void applyRotationBlock(bool getFromLocationBehaviour = true)
	{ 
		if (getFromLocationBehaviour && Locations.ActiveLocation.Get != null)
		{
			var pp = Locations.ActiveLocation.Get.getPlayerPosition();

			mouseLook.minimumX = pp.RotationMin;
			mouseLook.maximumX = pp.RotationMax;
			mouseLook.minimumY = pp.VerticalRotationMin;
			mouseLook.maximumY = pp.VerticalRotationMax;
		}
		else
		{
			mouseLook.minimumX = -1;
			mouseLook.maximumX = 360;
			mouseLook.minimumY = -60;
			mouseLook.maximumY = 60;

			Log.Info("Cleared player rotation block.");
		}
	}

	/// <summary>
	/// Returns both camera matrices to Unity's automatic computation after bullet time.
	/// </summary>
	public void bulletTimeEnd()
	{
		GetComponent<Camera>().ResetWorldToCameraMatrix();
		GetComponent<Camera>().ResetProjectionMatrix();
	}

	/// <summary>
	/// During bullet time, the view is rebuilt from a reset state. It translates by the player's
	/// offset from the bullet-time camera, applies the player's world-to-local matrix, then the
	/// local camera pose with z scaled by -1 to match Unity's camera space looking down -z. In
	/// every case, the equip and under-animals cameras copy the player's pose before culling.
	/// </summary>
	public void OnPreCull()
	{
		if (BulletTimeRun.Get.started)
		{
			var cam = GetComponent<Camera>();
			cam.ResetWorldToCameraMatrix();
			cam.ResetProjectionMatrix();

			Matrix4x4 localMat = Matrix4x4.TRS(BulletTimeRun.Get.LocalCameraPosition, 
				BulletTimeRun.Get.LocalCameraRotation, new Vector3(1, 1, -1));
			Matrix4x4 mat = Matrix4x4.TRS(transform.position - BulletTimeRun.Get.CameraPosition, Quaternion.identity, Vector3.one);
			cam.worldToCameraMatrix = localMat * transform.worldToLocalMatrix * mat;
		}

		StartGame.Get.EquipCamera.transform.position = transform.position;
		StartGame.Get.EquipCamera.transform.rotation = transform.rotation;

		StartGame.Get.underAnimalsCamera.transform.rotation = transform.rotation;
		StartGame.Get.underAnimalsCamera.transform.position = transform.position;
	}

	void OnDrawGizmos()
	{
		transform.drawGizmoIndicator(objectColor: Color.grey);
	}
}
