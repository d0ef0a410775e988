/*
 * Casts a projectile ray and sorts what it hit into a Hit subclass. AnimalHit means the collider
 * sits under an object with an AnimalBehaviour below the spawned-animals parent. StaticHit covers
 * any other collider, and NothingHit means the cast found nothing. For animals a second, deeper
 * cast collects every hit on that animal and keeps the most interesting body part, with heart
 * above all others. Each subclass reports a HitMaterial, which StaticHit takes from terrain or
 * from the renderer's shader.
 */
using UnityEngine;
 
namespace Projectiles
{
	public abstract class Hit
	{
		UnityEngine.Ray m_ray;
		RaycastHit m_raycastHit;

		public Hit(Ray ray, RaycastHit raycastHit) {
			m_ray = ray;
			m_raycastHit = raycastHit;
		}

		/// <summary>
		/// Climbs to the ancestor directly under the spawned-animals parent, or to the scene root
		/// when the collider is not under it. Returns that object's AnimalBehaviour, which is null
		/// for objects that are not animals.
		/// </summary>
		private static AnimalBehaviour getRaycastHitAnimal(RaycastHit hit) {
			Transform transform = hit.collider.transform;
			while (transform.parent != null && transform.parent != SpawnedAnimalsParent.Get) {
				transform = transform.parent;
			}

			return transform.GetComponent<AnimalBehaviour>();
		}

		/// <summary>
		/// a wins whenever it is HEART, even against another HEART. Otherwise the lower enum value
		/// counts as more interesting.
		/// </summary>
		private static bool targetMoreInteresting(ClientConnection.EnumTypes.ShootingTarget a, ClientConnection.EnumTypes.ShootingTarget b) {
			if (a == ClientConnection.EnumTypes.ShootingTarget.HEART) {
				return true;
			}
			if (b == ClientConnection.EnumTypes.ShootingTarget.HEART) {
				return false;
			}
			return a < b;
		}

		/// <summary>
		/// Colliders with none of the three tags count as BODY.
		/// </summary>
		private static ClientConnection.EnumTypes.ShootingTarget shootingTargetFromCollider(Collider collider) {
			
			ClientConnection.EnumTypes.ShootingTarget hitTarget = ClientConnection.EnumTypes.ShootingTarget.BODY;
			if ( collider.CompareTag("Animal Head") ) {
				hitTarget = ClientConnection.EnumTypes.ShootingTarget.HEAD;
			} else if ( collider.CompareTag("Animal Lung") ) {
				hitTarget = ClientConnection.EnumTypes.ShootingTarget.LUNG;
			} else if ( collider.CompareTag("Animal Heart") ) {
				hitTarget = ClientConnection.EnumTypes.ShootingTarget.HEART;
			}
			
			return hitTarget;
		}

		/// <summary>
		/// Checks every projectile hit along the ray up to distance but keeps only hits on the
		/// given animal. If none belong to it, found stays false and hit and target keep their
		/// defaults.
		/// </summary>
		private static bool mostInterestingAnimalHit(Ray ray, float distance, AnimalBehaviour animal, out RaycastHit hit, out ClientConnection.EnumTypes.ShootingTarget target) {
			
			bool found = false;
			target = ClientConnection.EnumTypes.ShootingTarget.BODY;
			hit = new RaycastHit();

			RaycastHit[] hits = PhysicsUtils.raycastProjectileAll(ray, distance);
			foreach(RaycastHit tempHit in hits) {
				AnimalBehaviour hitAnimal = getRaycastHitAnimal(tempHit);
				if (hitAnimal == animal) {
					ClientConnection.EnumTypes.ShootingTarget tempTarget = shootingTargetFromCollider(tempHit.collider);
					// The first matching hit is always taken; later ones replace it only when
					// targetMoreInteresting ranks them above the current target.
					if (!found || targetMoreInteresting(tempTarget, target)) {
						target = tempTarget;
						hit = tempHit;
						found = true;
					}
				}
			}
			
			return found;
		}

		public static Hit Cast(Ray ray, float distance = float.PositiveInfinity) {
			RaycastHit raycastHit;
			// A successful cast with a null collider is still treated as a miss.
			if ( PhysicsUtils.raycastProjectile(ray, out raycastHit, distance)
			     && raycastHit.collider != null ) {

				AnimalBehaviour animalBehaviour = getRaycastHitAnimal(raycastHit);
				if (animalBehaviour != null) {

					// In case we hit animal we need to detect the more interesting part of the animal (heart, neck, lungs...)
					// Currently the procedure is simplified again to save some CPU: we cast the ray inside animal GO again,
					// even the animal can be hit only when we shot into it so we know RaycastHit and all more interesting body
					// parts are inside.
					float tempDistance = raycastHit.distance + animalBehaviour.settings.getFloat("hitPenetration") + 0.01f;
					
					// For example, an entry point at 50 with hitPenetration 0.3 makes the deeper
					// cast search up to 50.31.
					RaycastHit hitIntoDeep;
					ClientConnection.EnumTypes.ShootingTarget moreInterestingTarget;
					if ( mostInterestingAnimalHit(ray, tempDistance, animalBehaviour, out hitIntoDeep, out moreInterestingTarget) ) {
						return new AnimalHit(ray, hitIntoDeep, animalBehaviour, moreInterestingTarget);
					}

					// If nothing more interesting hit was found we use the initial hit (the part of the animal that collided). 
					
					ClientConnection.EnumTypes.ShootingTarget hitTarget = shootingTargetFromCollider(raycastHit.collider);
					
					return new AnimalHit(ray, raycastHit, animalBehaviour, hitTarget);

				} else {

					return new StaticHit(ray, raycastHit);
					
				}
				
			} else {
				
				// When the cast fails, the out value is a default RaycastHit, so this NothingHit
				// reports distance 0 and a null collider.
				return new NothingHit(ray, raycastHit);
				
			}
		}

		public Ray Ray { get { return m_ray; } }
		public RaycastHit RaycastHit { get { return m_raycastHit; } }

		/// <summary>
		/// Works for every subclass because material is abstract. A null material prints as empty
		/// text.
		/// </summary>
		public override string ToString () {
			return distance.ToString("0.00") + " " + this.material + " " + RaycastHit.collider;
		}

		public float distance { get { return m_raycastHit.distance; } }

		public abstract HitMaterial? material { get; }
	}

	public class StaticHit: Hit {
		HitMaterial? m_material;

		public StaticHit(Ray ray, RaycastHit raycastHit): base(ray, raycastHit) {

			Renderer renderer = raycastHit.collider.GetComponent<Renderer>();
			
			m_material = null;

			// Terrain is checked first and always counts as Dirt, whatever renderer the collider
			// has.
			if (raycastHit.collider.GetComponent<Terrain>() != null) {
				m_material = HitMaterial.Dirt;
			} else if (renderer != null && renderer.sharedMaterial != null) {
				m_material = hitMaterialFromMaterial(renderer.sharedMaterial);
			} else {
				// If the raycast hit is a child GameObject try to match parent material
				Transform transform = raycastHit.collider.transform;
				// Ancestors are searched upward, and the first one with a renderer and a shared
				// material decides. If none has one, material stays null and HitCollector shows no
				// impact effect.
				while (transform.parent != null) {
					transform = transform.parent;
					renderer = transform.GetComponent<Renderer>();
					if (renderer != null && renderer.sharedMaterial != null) {
						m_material = hitMaterialFromMaterial(renderer.sharedMaterial);
						break;
					}
				}
			}

		}

		/// <summary>
		/// Matches exact shader names only, so any unlisted shader falls through to Stone.
		/// </summary>
		private HitMaterial hitMaterialFromMaterial(Material material) {
			
			string shaderName = material.shader.name;
			if (shaderName == "Custom/shader_tree_beautiful (RGBA Wind)"
			    ||shaderName == "Custom/shader_tree_beautiful"
			    || shaderName == "Shader Forge/giantSEQUOIA_shader") {
				return HitMaterial.Wood;
			} else if (shaderName == "Custom/shader_river"
			           || shaderName == "Shader Forge/ocean_SHADER") {
				return HitMaterial.Water;
			} else {
				return HitMaterial.Stone;
			}

		}

		public override HitMaterial? material { get { return m_material; } }
	}

	public class NothingHit: Hit {
		public NothingHit(Ray ray, RaycastHit raycastHit): base(ray, raycastHit) {
		}

		public override HitMaterial? material { get { return null; } }
	}

	/// <summary>
	/// Holds the animal and the body part chosen by Hit.Cast; its material is always Animal.
	/// </summary>
	public class AnimalHit : Hit {
		AnimalBehaviour m_animal;
		ClientConnection.EnumTypes.ShootingTarget m_shootingTarget;

		public AnimalHit(Ray ray, RaycastHit raycastHit, AnimalBehaviour animal, ClientConnection.EnumTypes.ShootingTarget a_shootingTarget)
			: base(ray, raycastHit) {

			m_animal = animal;
			m_shootingTarget = a_shootingTarget;
		}
		
		public AnimalBehaviour Animal { get { return m_animal; } }
		public ClientConnection.EnumTypes.ShootingTarget shootingTarget { get { return m_shootingTarget; } }
		
		public override string ToString () {
			return base.ToString () + "\nHit animal: " + shootingTarget + " " + Animal.DebugInfo;
		}

		public override HitMaterial? material { get { return HitMaterial.Animal; } }
	}
}
