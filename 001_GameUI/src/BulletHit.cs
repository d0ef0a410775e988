/*
 * Spawns particle effects and hit sounds where bullets strike, choosing a prefab by surface
 * material, and removes each effect once its particles have run. Prefabs are loaded once per
 * material and cached in a static dictionary that preloadEffects can fill ahead of use. Each
 * BulletHit parents its effects under one lazily created object and queues them in spawn order.
 * update must run every frame to advance its own clock and destroy expired effects. dispose
 * destroys the remaining effects and the parent.
 */
using System.Collections.Generic;
using UnityEngine;
using Locations;

public class BulletHit
{
	public class HitEffect
	{
		public Vector3 position;
		public Vector3 normal;
		public HitMaterial material;
		public GameObject overridenWoundsParticles;
		
		public void start()
		{
			// Goes through the BulletHit owned by the active location, not one chosen by the
			// caller.
			ActiveLocation.Get.bulletHit.show(this);
		}
	}
	
	private class HitEffectInstance
	{
		public double dieTime;
		public GameObject instance;
		
		public void dispose()
		{
			if (instance != null)
			{
				GameObject.Destroy(instance);
				instance = null;
			}
		}
	}
	
	private class HitMaterialInfo
	{
		public string prefabPath;
		public Items.ItemSound materialItemSound;
	}
	
	private static Dictionary<HitMaterial, HitMaterialInfo> hitTemplates = 
		new Dictionary<HitMaterial, HitMaterialInfo>
	{
		{HitMaterial.Animal, new HitMaterialInfo{prefabPath = "Particles/Blood_particles/blood_splash01/blood_splash01.prefab", materialItemSound = Items.ItemSound.HitAnimal}},
		{HitMaterial.Dirt, new HitMaterialInfo{prefabPath = "Particles/Bullet_Hit/hit_dirt_smoke.prefab", materialItemSound = Items.ItemSound.HitDirt}},
		{HitMaterial.Stone, new HitMaterialInfo{prefabPath = "Particles/Bullet_Hit/hit_stone_smoke.prefab", materialItemSound = Items.ItemSound.HitStone}},
		{HitMaterial.Wood, new HitMaterialInfo{prefabPath = "Particles/Bullet_Hit/hit_wood_smoke.prefab", materialItemSound = Items.ItemSound.HitWood}},
		{HitMaterial.Water, new HitMaterialInfo{prefabPath = "Particles/Bullet_Hit/hit_water_smoke.prefab", materialItemSound = Items.ItemSound.HitWater}}
	};
	
	private static Dictionary<HitMaterial, GameObject> m_template =
		new Dictionary<HitMaterial, GameObject>();
	
	public static void preloadEffects()
	{
		// Any HitMaterial value absent from hitTemplates makes the indexer in template throw
		// KeyNotFoundException.
		foreach (HitMaterial material in System.Enum.GetValues(typeof(HitMaterial)))
			template(material);
	}
	
	private static GameObject template(HitMaterial material)
	{
		GameObject result;
		// The load result is cached even if it is null, so a failed load is not retried.
		if (!m_template.TryGetValue(material, out result))
		{
			result = Utils.ResourcesLoad<GameObject>(hitTemplates[material].prefabPath, false);
			m_template[material] = result;
		}
		return result;
	}
	
	private GameObject m_goParent;
	private float m_lifeTime;
	private Queue<HitEffectInstance> m_instances = new Queue<HitEffectInstance>();
	
	public uint instancesCount { get { return (uint)m_instances.Count; } }
	
	public void show(HitEffect effect)
	{
		if (m_goParent == null)
			m_goParent = new GameObject("HitEffectsParent");
		
		// An overriding wound prefab takes precedence over the material template. The rotation
		// maps the prefab's +X axis onto the surface normal.
		GameObject instance = Object.Instantiate(
			effect.overridenWoundsParticles != null ?
			effect.overridenWoundsParticles :
			template(effect.material),
			effect.position,
			Quaternion.FromToRotation(new Vector3(1, 0, 0), effect.normal)
			);
		
		instance.transform.parent = m_goParent.transform;
		instance.SetActive(true);
		
		const float CONST_DELAY_SPEC = 0.5f;
		
		// The lifetime is the longest duration among the root and child particle systems, but at
		// least 0.5 seconds. For example, durations 0.3 and 1.2 give 1.2.
		float dieTimeDelay = CONST_DELAY_SPEC;
		
		ParticleSystem part = instance.GetComponent<ParticleSystem>();
		if (part != null)
		{
			part.Play();
			dieTimeDelay = Mathf.Max(dieTimeDelay, part.duration);
		}
		
		foreach (ParticleSystem ps in instance.GetComponentsInChildren<ParticleSystem>())
		{
			ps.Play();
			dieTimeDelay = Mathf.Max(dieTimeDelay, ps.duration);
		}
		
		// dieTime is measured on m_lifeTime, this object's own clock advanced only by update.
		m_instances.Enqueue(new HitEffectInstance{dieTime = m_lifeTime + dieTimeDelay, instance = instance});
		
		HitMaterialInfo info;
		// The sound follows effect.material even when override particles were spawned.
		if (hitTemplates.TryGetValue(effect.material, out info))
		{
			Player.Get.equipped.playHitSound(info.materialItemSound, effect.position);
		}
	}
	
	public void update()
	{
		m_lifeTime += Time.deltaTime;
		
		// Only the head is checked. An effect with an earlier die time queued behind a
		// longer-lived one waits until that one expires.
		while (m_instances.Count != 0 && m_instances.Peek().dieTime <= m_lifeTime)
			m_instances.Dequeue().dispose();
	}
	
	public void dispose()
	{
		foreach (HitEffectInstance instance in m_instances)
			instance.dispose();
		m_instances.Clear();
		
		if (m_goParent != null)
		{
			GameObject.Destroy(m_goParent);
			m_goParent = null;
		}
	}
}
