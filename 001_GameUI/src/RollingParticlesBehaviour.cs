/*
 * Each frame after other updates, every particle is dropped straight down onto the first collider
 * below it and lifted by particleRadius times its current size, so particles ride over the ground.
 * Awake forces local simulation space and unit scale so the world-to-local conversions match.
 */
using UnityEngine;

[RequireComponent(typeof(ParticleSystem))]
public class RollingParticlesBehaviour : MonoBehaviour {

	private ParticleSystem pSystem;
	public float particleRadius = 1f;

	void Awake () {
		pSystem = GetComponent<ParticleSystem>();
		pSystem.simulationSpace = ParticleSystemSimulationSpace.Local;
		transform.localScale = Vector3.one;
	}

	void LateUpdate() {
		ParticleSystem.Particle[] particles = new ParticleSystem.Particle[GetComponent<ParticleSystem>().particleCount];
		GetComponent<ParticleSystem>().GetParticles(particles);

		RaycastHit hit;
		for (int i = 0; i < particles.Length; i ++) {
			if (Physics.Raycast(transform.TransformPoint(particles[i].position), Vector3.down, out hit)) {
				// With radius 1 and size 0.5 the centre sits 0.5 above the hit point; particles
				// with no collider below keep their position.
				particles[i].position = transform.InverseTransformPoint(hit.point + new Vector3(0f, particleRadius * particles[i].GetCurrentSize(pSystem), 0f));
			}
		}
		
		GetComponent<ParticleSystem>().SetParticles(particles, particles.Length);
	}
}
