/*
 * Defines the components that describe a projectile entity: start ray, timing and weapon,
 * ballistic or laser kind, hit callback, game object and raytrace segment. A singleton manager
 * owns one EntityWorld with six systems for spawning, positioning, raytracing and expiry. update
 * advances that world, and reset removes every entity from it.
 */
using ClientConnection;
using Model;
using UnityEngine;
using EntitySystem;
using WeaponUpgrades;
using Component = EntitySystem.Component;
using Vector3 = UnityEngine.Vector3;

namespace Projectiles {
	/**
	 * Entity
	 */
	public class StartComponent : Component {
		public Ray startRay;
		public float startTime;
		public float startVelocity;
		public float lifetime;
		public UpgradedWeapon upgradedWeapon;
		public Items.Ammo ammo;
	}

	public class LaserProjectileComponent : Component {
	}

	public class BallisticProjectileComponent : Component {
		/// <summary>
		/// Each ballistic projectile gets its own raycaster instance.
		/// </summary>
		public TrajectoryRaycaster raycaster = new TrajectoryRaycaster();
	}

	public class HitCallbackComponent : Component {
		public delegate void OnHitCallback(Entity e, Hit hit);
		public OnHitCallback callbackOnHit;
	}

	public class DebugShotComponent : Component {
	}

	public class AmmoComponent : Component {
		public Items.Ammo ammo;
	}

	public class GOComponent : Component {
		public GameObject gameObject;
	}

	public class RaytraceComponent : Component {
		public Vector3 origin;
		public Vector3 end;
		public Vector3 direction;

		/// <summary>
		/// Looks along direction, then turns 90 degrees about X, the same orientation stuckArrow
		/// gives an arrow.
		/// </summary>
		public Quaternion gameObjectDirection { get {
			return Quaternion.LookRotation(direction) * Quaternion.AngleAxis(90.0f, new Vector3(1.0f, 0.0f, 0.0f));
		} }
	}

	/**
	 * Manager
	 */

	internal class ProjectilesManager {
		float m_previousFrameTime;
		/// <summary>
		/// Created once by the static initializer, and Get always returns this instance.
		/// </summary>
		private static ProjectilesManager m_manager = new ProjectilesManager();

		public static ProjectilesManager Get {
			get { return m_manager; }
		}

		public EntityWorld m_world = new EntityWorld();

		public ProjectilesManager() {
			m_world.addSystem(new SystemSpawnGameObjects());
			m_world.addSystem(new SystemPositionBallistics());
			m_world.addSystem(new SystemPositionLasers());
			m_world.addSystem(new SystemPositionGameObjects());
			m_world.addSystem(new SystemSceneRaytrace());
			m_world.addSystem(new SystemRemoveExpired());
		}

		public void reset() {
			m_world.removeAllEntities();
		}

		public void update() {
			var time = Time.time;
			// Skips the update when less than 0.0001 s passed since the last one. A second call in
			// the same frame, where Time.time is unchanged, therefore does nothing.
			if ((time - m_previousFrameTime) > 1.0e-4f) {
				m_world.update();
				m_previousFrameTime = time;
			}
		}
	}
}
