/*
 * Tracks an animal's health and turns shots into damage. hit() works out the damage for one
 * projectile hit and queues it through addDamage. It also builds the visual hit effect and the hit
 * record returned to the caller, then scares the animal. Life only drops when commitDamage runs,
 * which applies the summed queue at once. If that kills the animal, commitDamage records the time,
 * tells the owner not to notify the server about disposal, and dispatches a hunted event listing
 * every queued hit.
 */
using Model;
using System.Collections.Generic;
using UnityEngine;

namespace Animals
{
	public class AnimalComponentWounds : AnimalComponent
	{
		public AnimalComponentWounds(AnimalBehaviour an_owner) : base(an_owner)
		{
			// Current and maximum life both start from the spawned data, so heal() can later
			// restore the original value.
			m_life = m_maxLife = owner.spawned.life;
		}

		float m_maxLife;
		public float maxLife { get { return m_maxLife; } }
		float m_life;
		public float life { get { return m_life; } }
		/// <summary>
		/// Zero counts as dead, so damage that lands exactly on the remaining life kills.
		/// </summary>
		public bool alive { get { return life > 0; } }
		uint m_hitCount;
		public uint hitCount { get { return m_hitCount; } }
		Missions.UsedItemData m_hitUsedItem;
		public Missions.UsedItemData hitUsedItem { get { return m_hitUsedItem; } }
		public ClientConnection.ShotRequest.AnimalHit hit(Projectiles.AnimalHit hit
			, float distance
			, WeaponUpgrades.UpgradedWeapon upgradedWeapon
			, Items.Ammo ammo
			, out BulletHit.HitEffect hitEffect
			, bool debugShoot)
		{
			ClientConnection.ShotRequest.AnimalHit result = null;
			if (distance < 0.01f) // The smallest possible distance to hit the animal
			{
				Log.Warning("Hit distance is impossibly small: " + distance.ToString("G"));
			}
			bool animalWasAlive = alive;
			// A hit on a dead animal gives no effect and a null result, but the scare below still
			// runs.
			if (!animalWasAlive)
			{
				hitEffect = null;
			}
			else
			{
				++m_hitCount;
				m_hitUsedItem = new Missions.UsedItemData { weapon = upgradedWeapon.weapon, ammo = ammo };
				// Multi-shot ammo always counts as a body hit, since a spread cannot target one
				// zone; only single-shot ammo uses the zone the raycast hit.
				var shootingTarget = (ammo.shots == 1) ? (hit.shootingTarget) : ClientConnection.EnumTypes.ShootingTarget.BODY;
				float damage = upgradedWeapon.damage(ammo, shootingTarget, distance, hit.Animal.Animal);
				if (debugShoot)
				{
					// Debug shots deal exactly the remaining life, so the next commitDamage brings
					// life to zero and kills.
					damage = life;
				}
				// Damage is only queued here; life is unchanged until commitDamage applies the
				// whole batch.
				addDamage(damage, distance, shootingTarget);
				if (alive)
				{
					context.damaged = true;
				}
				Vector3 hitPoint;
				Vector3 normal;
				if (!owner.showWoundsParticlesFromCenter)
				{
					hitPoint = hit.RaycastHit.point;
					normal = hit.RaycastHit.normal;
				}
				else
				{
					// Bounds center is used when the renderers give one, else the transform
					// position; the normal points toward the player.
					var bb = owner.gameObject.renderersBounds();
					hitPoint = bb.HasValue ? bb.Value.center : owner.transform.position;
					normal = (Player.Get.transform.position - owner.Position).normalized;
				}
				hitEffect = new BulletHit.HitEffect
				{
					position = hitPoint,
					normal = normal,
					material = HitMaterial.Animal,
					overridenWoundsParticles = owner.overridenWoundsParticles,
				};
				result = new ClientConnection.ShotRequest.AnimalHit()
				{
					idSpawnedAnimal = hit.Animal.id,
					distance = distance,
					target = (uint)shootingTarget,
					damage = damage,
				};
				owner.hitInfo.shot(shootingTarget);
			}
			context.terrifyImmediately(Player.Get.transform.position, ScareReason.Hit);
			return result;

		}
		float m_aggregatedDamage = 0;
		public struct DamageInfo
		{
			public float damage;
			public float distance;
			public ClientConnection.EnumTypes.ShootingTarget target;
		}
		List<DamageInfo> m_damages = new List<DamageInfo>();

		/// <summary>
		/// Damage arriving after death is dropped, so a dead animal cannot collect entries for
		/// another hunted event.
		/// </summary>
		public void addDamage(float damage, float distance, ClientConnection.EnumTypes.ShootingTarget target)
		{
			if (alive)
			{
				m_aggregatedDamage += damage;
				m_damages.Add(new DamageInfo
				{
					damage = damage,
					distance = distance,
					target = target,
				});
			}
		}

		/// <summary>
		/// Example: life 100 with queued hits of 60 and 50 gives life -10, so the animal dies and
		/// the event lists both hits. The queue is cleared even when nothing was applied.
		/// </summary>
		public void commitDamage()
		{
			if (alive && m_aggregatedDamage > 0)
			{
				m_life -= m_aggregatedDamage;
				if (!alive)
				{
					m_momentOfHunt = Time.time;
					owner.doNotNotifyServerAboutDispose();
					notifyAboutDeath(m_damages);
				}
			}
			m_aggregatedDamage = 0;
			m_damages.Clear();
		}


		/// <summary>
		/// Each queued damage becomes one HuntData entry with its distance and target, in the order
		/// the hits were added.
		/// </summary>
		private void notifyAboutDeath (List<DamageInfo> damages)
		{
			var hunt = new List<Missions.HuntData> ();
			for (int i = 0; i < damages.Count; ++i) {
				hunt.Add (new Missions.HuntData () { distance = damages[i].distance, target = damages[i].target });
			}
			GameContext.Get.localGameEvents.dispatchEvent (new GameEvent_AnimalHunted() {
				animalBehaviour = owner,
				location = Locations.ActiveLocation.Get.Location,
				rewards = owner.Rewards,
				weight = owner.Weight,
				points = owner.Pts,
				hunt = hunt,
				hitCount = hitCount,
				usedItem = hitUsedItem
			});
		}

		/// <summary>
		/// Stays null until commitDamage kills the animal.
		/// </summary>
		float? m_momentOfHunt;
		public float? momentOfHunt { get { return m_momentOfHunt; } }

		/// <summary>
		/// Only a living animal is healed; queued damage is left in place.
		/// </summary>
		public void heal()
		{
			if (alive)
			{
				m_life = maxLife;
				m_hitCount = 0;
			}
		}



	}
}
