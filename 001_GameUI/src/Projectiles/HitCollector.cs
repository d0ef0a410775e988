/*
 * Gathers the hits of one shot, which may be several shotgun pellets, between beginCollecting and
 * endCollecting. Static hits place decals and impact effects at once. Animal hits are stored as
 * CollectedHit records, then merged per animal, committed as damage and sent to the backend as one
 * shot request. The stored hits then drive bullet time and blood effects, and the server reply
 * becomes hunt or shot-but-still-alive notifications. All state is static, so only one batch can
 * be open at a time.
 */
using System.Collections.Generic;
using UnityEngine;
using Items;
using ClientConnection;
using Model;
using WeaponUpgrades;
using Animals;
using Animal = Animals.Animal;
using Vector3 = UnityEngine.Vector3;
using EnumTypes = ClientConnection.EnumTypes;

namespace Projectiles
{
	public static class HitCollector
	{
		/// <summary>
		/// Snapshot of one pellet's animal hit. It records whether the animal was alive before and
		/// after the wound, so effects are shown only for animals that were alive when hit.
		/// </summary>
		public class CollectedHit {
			public ClientConnection.ShotRequest.AnimalHit hitMessage;
			public AnimalBehaviour animalBehaviour;
			public Animal animal;
			public bool wasAlive;
			public bool isAlive;
			public BulletHit.HitEffect hitEffect;
			public Vector3 bulletTimeTarget;
			public GameObject bulletTimeActivateOnFinish;
		}

		private static List<CollectedHit> m_collectedHits;
		private static bool m_collecting;
		/// <summary>
		/// Counts every pellet that hit something, static or animal. update closes the batch only
		/// once this is above zero.
		/// </summary>
		private static uint m_collected;

		private static float debugDistance(bool debugShot, float distance) {
			return debugShot ? 0.01f : distance;
		}

		/// <summary>
		/// Must be paired with endCollecting; calling it twice without ending fails the assertion.
		/// </summary>
		public static void beginCollecting() {
			Utils.Assert(!m_collecting, "Reentering projectileHitBegin without projectileHitEnd");
			m_collectedHits = new List<CollectedHit>();
			m_collecting = true;
			m_collected = 0;
		}

		public static void shotProjectile(Ray ray, float maxSpread, UpgradedWeapon upgradedWeapon, Ammo ammo, bool debugShot) {
			Utils.Assert(m_collecting, "You can only enter projectileHitProcess after projectileHitBegin");
			
			Ray modifiedRay = ray;
			// Each pellet gets its own direction, skewed from the aimed ray using maxSpread, and
			// is cast no farther than the weapon range below.
			modifiedRay.direction = ray.direction.skewDirection(maxSpread);

			const float WEAPON_RANGE = 300.0f;

			Hit hit = Hit.Cast(modifiedRay, WEAPON_RANGE);
			
			// Misses are not counted. If every pellet misses, the batch stays open until
			// forceProjectileHitEnd closes it.
			if (hit is NothingHit) {
				return;
			} else {
				m_collected++;
			}
			
			if (hit is AnimalHit) {

				AnimalHit animalHit = hit as AnimalHit;

				float distance = animalHit.distance;
				bool targetWasAlive = animalHit.Animal.Alive;
				BulletHit.HitEffect hitEffect;
				
				// Builds this pellet's hit message and blood effect. The damage summed from all
				// pellets is committed per animal in commitDamageAndReturnAnimalHits.
				ClientConnection.ShotRequest.AnimalHit hitMsg = animalHit.Animal.wounds.hit(
					animalHit,
					distance,
					upgradedWeapon,
					ammo,
					out hitEffect,
					debugShot);
				
				GameObject arrow = null;
				// The arrow is created before the message check, so it sticks even when no message
				// comes back. It is also stored as the object bullet time activates when it
				// finishes.
				if (ammo.isArrow) {
					arrow = stuckArrow(hit, ammo);
				}
				
				if (hitMsg != null) {
					// Damage below 1 is only logged, and the hit is still kept.
					if (hitMsg.damage < 1.0f) {
						Log.Info("Suspicious damage detected: " + hitMsg.damage);
					}
					m_collectedHits.Add(new CollectedHit{hitMessage = hitMsg, animalBehaviour = animalHit.Animal, animal = animalHit.Animal.Animal, wasAlive = targetWasAlive, isAlive = animalHit.Animal.Alive, hitEffect = hitEffect, bulletTimeTarget = hit.RaycastHit.point, bulletTimeActivateOnFinish = arrow});
				}

			} else if (hit != null)	{

				Locations.ActiveLocation.Get.PlaceDecal(Locations.GroundDecalType.Bullet, hit.RaycastHit);

				if (ammo.isArrow) {
					stuckArrow(hit, ammo);
				}

				// Show effects only when the static hit has a known material. Configure effect from the static hit material
				if (hit.material != null) {
					Locations.ActiveLocation.Get.bulletHit.show(new BulletHit.HitEffect() {
						position = hit.RaycastHit.point,
						normal = hit.RaycastHit.normal,
						material = hit.material.Value
					});
				}
			}
		}

		/// <summary>
		/// Damage is committed first so the killed flags are set before tutorial kills are counted
		/// and the request is built. The effects run next. m_collectedHits is cleared only after
		/// them because showBloodOrStartBulletTime reads it.
		/// </summary>
		public static void endCollecting() {
			Utils.Assert(m_collecting, "You can only enter projectileHitEnd after projectileHitBegin");

			List<ClientConnection.ShotRequest.AnimalHit> animalsShotButStillAlive = commitDamageAndReturnAnimalHits(m_collectedHits);

			foreach(ClientConnection.ShotRequest.AnimalHit msg in animalsShotButStillAlive) {
				// Each killed animal adds 1 to the player.hunted tutorial counter while a player
				// exists.
				if (msg.hunted.killed && Player.Get != null) {
					GameContext.Get.tutorials.increaseIntAttribute("player.hunted", 1);
				}
			}
			// The request carries one entry per hit animal, whether killed or not.
			Network.AskQuery(new ClientConnection.MessageShotRequest(animalsShotButStillAlive, onShotResponse));
			
			showBloodOrStartBulletTime();
			
			m_collectedHits = null;
			m_collecting = false;
		}
		
		/// <summary>
		/// Merges pellets per AnimalBehaviour. Damage is summed, distance is summed and then
		/// averaged, target keeps the best one seen, and shotCount counts pellets, so three pellets
		/// on one animal give shotCount 3.
		/// </summary>
		private static List<ClientConnection.ShotRequest.AnimalHit> commitDamageAndReturnAnimalHits(List<CollectedHit> collectedHits) {

			// Merge all hits from the same animal in one AnimalHit structure.

			Dictionary<AnimalBehaviour, ClientConnection.ShotRequest.AnimalHit> animalHits = new Dictionary<AnimalBehaviour, ClientConnection.ShotRequest.AnimalHit>();

			foreach (var collectedHit in m_collectedHits) {
				ClientConnection.ShotRequest.AnimalHit animalHit;
				if (!animalHits.TryGetValue(collectedHit.animalBehaviour, out animalHit)) {
					animalHit = new ClientConnection.ShotRequest.AnimalHit(); {
						animalHit.idSpawnedAnimal = collectedHit.animalBehaviour.id;
						animalHit.damage = 0.0f;
						animalHit.distance = 0.0f;
						// Starting at the first hit's target, so selectBetterShootingTarget only
						// ranks real targets by priority.
						animalHit.target = collectedHit.hitMessage.target;

						ClientConnection.ShotRequest.AnimalHit.Hunted hunted = new ClientConnection.ShotRequest.AnimalHit.Hunted(); {
							hunted.shotCount = 0;
							hunted.killed = false;
						}
						animalHit.hunted = hunted;
					}
					animalHits.Add(collectedHit.animalBehaviour, animalHit);
				}
				animalHit.damage += collectedHit.hitMessage.damage;
				animalHit.distance += collectedHit.hitMessage.distance;
				animalHit.target = (uint)HitCollector.selectBetterShootingTarget((ClientConnection.EnumTypes.ShootingTarget)animalHit.target, (ClientConnection.EnumTypes.ShootingTarget)collectedHit.hitMessage.target);
				animalHit.hunted.shotCount++;
			}

			foreach(var kVP in animalHits) {
				// Damage is committed once per animal, and killed is read from Alive right after
				// that commit.
				kVP.Key.wounds.commitDamage();
				if (!kVP.Key.Alive) {
					kVP.Value.hunted.killed = true;
				}
				// Distance is averaged over all pellets; for example two pellets at 40 and 44
				// give 42.
				kVP.Value.distance /= kVP.Value.hunted.shotCount;
			}

			return new List<ClientConnection.ShotRequest.AnimalHit>(animalHits.Values);
		}

		/// <summary>
		/// Uses the fixed priority HEART, HEAD, LUNG, BODY, independent of the enum values; for
		/// example LUNG and HEAD give HEAD.
		/// </summary>
		public static ClientConnection.EnumTypes.ShootingTarget selectBetterShootingTarget(ClientConnection.EnumTypes.ShootingTarget a, ClientConnection.EnumTypes.ShootingTarget b)
		{
			if (a == b) { return a; }
			if ((a == ClientConnection.EnumTypes.ShootingTarget.HEART) || (b == ClientConnection.EnumTypes.ShootingTarget.HEART)) { return ClientConnection.EnumTypes.ShootingTarget.HEART; }
			if ((a == ClientConnection.EnumTypes.ShootingTarget.HEAD) || (b == ClientConnection.EnumTypes.ShootingTarget.HEAD)) { return ClientConnection.EnumTypes.ShootingTarget.HEAD; }
			if ((a == ClientConnection.EnumTypes.ShootingTarget.LUNG) || (b == ClientConnection.EnumTypes.ShootingTarget.LUNG)) { return ClientConnection.EnumTypes.ShootingTarget.LUNG; }
			return ClientConnection.EnumTypes.ShootingTarget.BODY;
		}

		/// <summary>
		/// Works in two passes. The first may start bullet time, so the second knows whether to
		/// queue blood effects into it or start them now.
		/// </summary>
		public static void showBloodOrStartBulletTime() {
			// Activate bullet time for a hit animal
			foreach (var hit in m_collectedHits) {
				if (hit.wasAlive) {

					bool bulletTimeStarted = false;
					
					// The started check means only one hit per shot can start bullet time. That
					// hit must be on an animal that allows it and is in eventFinishedMode.
					if (!BulletTimeRun.Get.started && hit.animalBehaviour.allowBulletTime && hit.animalBehaviour.eventFinishedMode) {
						bulletTimeStarted = BulletTimeRun.Get.tryStart(
							Player.Get.transform.position,
							Player.Get.transform.forward,
							hit.bulletTimeTarget,
							hit.bulletTimeActivateOnFinish,
							hit.hitMessage.distance);
					}
					
					// The stuck arrow is hidden while bullet time runs, since it is the object
					// passed to tryStart for activation at the end.
					if (bulletTimeStarted && hit.bulletTimeActivateOnFinish != null) {
						hit.bulletTimeActivateOnFinish.SetActive(false);
					}

				}
			}

			// Show blood effect
			foreach (var hit in m_collectedHits) {
				if (hit.wasAlive) {
					if (hit.hitEffect != null) {
						if (BulletTimeRun.Get.started) {
							BulletTimeRun.Get.addHitEffect(hit.hitEffect);
						} else {
							hit.hitEffect.start();
						}
					}
				}
			}
		}

		/// <summary>
		/// Closes an open batch even when nothing was hit, and does nothing when no batch is open.
		/// </summary>
		public static void forceProjectileHitEnd() {
			if(m_collecting) {
				endCollecting();
			}
		}

		public static void update() {
			// The concept is to collect shots using beginShooting - shot - endShooting commands.
			// When all shots are put to collector we enforce forceShot muzzle flash to show timely feedback
			// Then we return all the shots as one aggregated array (related to one animal)
			// This allows us to show the shots visually on time and perform one shooting request to the backend
			// for all the shotgun pellets and invoke appropriate damage in Network.AskQuery.
			if ( m_collecting && m_collected > 0 ) {
				endCollecting();
			}
		}

		/// <summary>
		/// The arrow is parented to the hit object so it moves with it. It is placed at the hit
		/// point and turned along the ray with the same extra 90 degree turn about X that
		/// RaytraceComponent uses.
		/// </summary>
		private static GameObject stuckArrow(Hit hit, Ammo ammo) {
			GameObject arrow = ammo.instantiate(false);
			arrow.transform.parent = hit.RaycastHit.transform;
			arrow.transform.position = hit.RaycastHit.point;
			arrow.transform.rotation = Quaternion.LookRotation(hit.Ray.direction) * Quaternion.AngleAxis(90.0f, new Vector3(1.0f, 0.0f, 0.0f));

			return arrow;
		}

		/// <summary>
		/// Each server-reported hunted animal becomes a hunt notification with points, weight and
		/// distance. Its idAnimal must exist in Animal.Dictionary or the lookup throws.
		/// </summary>
		private static void onShotResponse(ClientConnection.ShotResponse msg, List<ClientConnection.ShotRequest.AnimalHit> animalsShotButStillAlive) {

			if (msg.huntedAnimals != null) {
				foreach (ClientConnection.HuntedAnimalWithIdMessage h in msg.huntedAnimals) {
					Animals.Animal animal = Animals.Animal.Dictionary[h.description.idAnimal];
					Model.GameContext.Get.localGameEvents.dispatchEvent(new GameEvent_NotInvasiveNotification {
						hunt = new GameEvent_NotInvasiveNotification.Hunt {
							animal = animal,
							points = h.description.points,
							strPoints = PlayerScoreUtils.getTextPoints(h.description.points),
							weight = PlayerScoreUtils.getTextWeight(h.description.weight),
							huntedAnimal = h,
							distance = h.description.distance
						}
					});
				}
			}

			foreach (ClientConnection.ShotRequest.AnimalHit a in animalsShotButStillAlive) {
				// Killed entries are skipped, so only animals that survived the shot get the
				// still-alive notice.
				if (a.hunted.killed) {
					continue;
				}
				Model.GameContext.Get.localGameEvents.dispatchEvent(new GameEvent_NotInvasiveNotification {
					shotButStillAlive = new GameEvent_NotInvasiveNotification.ShotButStillAlive {
						animalId = a.idSpawnedAnimal,
						distance = a.distance
					}
				});
			}
		}

	}
}
