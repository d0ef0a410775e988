// The engine's stand-in: physics (colliders, raycasts) and particles: they hold values; nothing is simulated and a raycast finds nothing.
using System;

namespace UnityEngine
{
	public struct LayerMask
	{
		static readonly string[] s_Names = { "Default", "TransparentFX", "Ignore Raycast", "", "Water", "UI" };
		public static int NameToLayer(string name) { return Array.IndexOf(s_Names, name); }
	}

	public struct RaycastHit
	{
		public Vector3 point { get; set; }
		public Vector3 normal { get; set; }
		public float distance { get; set; }
		public Collider collider { get; set; }
		public Transform transform { get { return collider != null ? collider.transform : null; } }
	}

	public static class Physics
	{
		public static bool Raycast(Vector3 origin, Vector3 direction, float maxDistance = float.PositiveInfinity, int layerMask = -5) { return false; }
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance = float.PositiveInfinity, int layerMask = -5) { hitInfo = default(RaycastHit); return false; }
		public static bool Raycast(Ray ray, float maxDistance = float.PositiveInfinity, int layerMask = -5) { return false; }
		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance = float.PositiveInfinity, int layerMask = -5) { hitInfo = default(RaycastHit); return false; }
		public static RaycastHit[] RaycastAll(Ray ray, float maxDistance = float.PositiveInfinity, int layerMask = -5) { return new RaycastHit[0]; }
		public static RaycastHit[] RaycastAll(Vector3 origin, Vector3 direction, float maxDistance = float.PositiveInfinity, int layerMask = -5) { return new RaycastHit[0]; }
		public static bool Linecast(Vector3 start, Vector3 end, int layerMask = -5) { return false; }
		public static bool Linecast(Vector3 start, Vector3 end, out RaycastHit hitInfo, int layerMask = -5) { hitInfo = default(RaycastHit); return false; }
	}

	public class Collider : Component
	{
		public bool enabled { get; set; } = true;
		public Bounds bounds { get { return new Bounds(transform.position, Vector3.zero); } }
	}
	public class MeshCollider : Collider { public Mesh sharedMesh { get; set; } }
	public class TerrainCollider : Collider { }

	public enum ParticleSystemSimulationSpace { Local, World, Custom }
	// Holds its settings, whether it plays and the particles it is given; no particle is simulated.
	public sealed class ParticleSystem : Component
	{
		bool m_Emission = true;
		Particle[] m_Particles = new Particle[0];
		public bool isPlaying { get; private set; }
		public int particleCount { get { return m_Particles.Length; } }
		public bool loop { get; set; } = true;
		public float duration { get; set; } = 5f;
		public float playbackSpeed { get; set; } = 1f;
		public ParticleSystemSimulationSpace simulationSpace { get; set; }
		public void Play() { isPlaying = true; foreach (var p in GetComponentsInChildren<ParticleSystem>(true)) p.isPlaying = true; }
		public void Simulate(float t, bool withChildren = true, bool restart = true) { }
		public struct EmissionModule
		{
			readonly ParticleSystem m_System;
			internal EmissionModule(ParticleSystem s) { m_System = s; }
			public bool enabled { get { return m_System.m_Emission; } set { m_System.m_Emission = value; } }
		}
		public EmissionModule emission { get { return new EmissionModule(this); } }
		public struct Particle
		{
			public Vector3 position { get; set; }
			public float startSize { get; set; }
			public float GetCurrentSize(ParticleSystem system) { return startSize; }
		}
		public int GetParticles(Particle[] particles) { int n = Math.Min(particles.Length, m_Particles.Length); Array.Copy(m_Particles, particles, n); return n; }
		public void SetParticles(Particle[] particles, int size) { m_Particles = new Particle[Math.Min(size, particles.Length)]; Array.Copy(particles, m_Particles, m_Particles.Length); }
	}

	public sealed class LineRenderer : Renderer
	{
		Vector3[] m_Positions = new Vector3[0];
		public float startWidth { get; private set; } = 1f;
		public float endWidth { get; private set; } = 1f;
		public Color startColor { get; private set; } = Color.white;
		public Color endColor { get; private set; } = Color.white;
		public void SetVertexCount(int count) { Array.Resize(ref m_Positions, count); }
		public void SetPosition(int index, Vector3 p) { m_Positions[index] = p; }
		public void SetWidth(float start, float end) { startWidth = start; endWidth = end; }
		public void SetColors(Color start, Color end) { startColor = start; endColor = end; }
	}
}
