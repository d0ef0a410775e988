// The engine's stand-in: physics (colliders, raycasts against their shapes) and particles: they hold values; nothing is simulated.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	// The built-in layers, then the project's own: a name not among them takes the next free user layer (8 to 31), as
	// the project's settings would give it one.
	public struct LayerMask
	{
		static readonly List<string> s_Names = new List<string> { "Default", "TransparentFX", "Ignore Raycast", "", "Water", "UI", "", "" };
		public static int NameToLayer(string name)
		{
			if (string.IsNullOrEmpty(name)) return -1;
			lock (s_Names)
			{
				int i = s_Names.IndexOf(name);
				if (i < 0 && s_Names.Count < 32) { s_Names.Add(name); i = s_Names.Count - 1; }
				return i;
			}
		}
	}

	public struct RaycastHit
	{
		public Vector3 point { get; set; }
		public Vector3 normal { get; set; }
		public float distance { get; set; }
		public Collider collider { get; set; }
		public Transform transform { get { return collider != null ? collider.transform : null; } }
	}

	// Raycasts are answered for real against the colliders that have a shape here (terrains, meshes' bounds); nothing
	// else is simulated. A ray that starts inside a shape does not hit it.
	public static class Physics
	{
		public static bool Raycast(Vector3 origin, Vector3 direction, float maxDistance = float.PositiveInfinity, int layerMask = -5) { return Raycast(new Ray(origin, direction), out _, maxDistance, layerMask); }
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance = float.PositiveInfinity, int layerMask = -5) { return Raycast(new Ray(origin, direction), out hitInfo, maxDistance, layerMask); }
		public static bool Raycast(Ray ray, float maxDistance = float.PositiveInfinity, int layerMask = -5) { return Raycast(ray, out _, maxDistance, layerMask); }
		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance = float.PositiveInfinity, int layerMask = -5)
		{
			hitInfo = default(RaycastHit);
			bool found = false;
			foreach (var h in RaycastAll(ray, maxDistance, layerMask))
				if (!found || h.distance < hitInfo.distance) { hitInfo = h; found = true; }
			return found;
		}
		public static RaycastHit[] RaycastAll(Vector3 origin, Vector3 direction, float maxDistance = float.PositiveInfinity, int layerMask = -5) { return RaycastAll(new Ray(origin, direction), maxDistance, layerMask); }
		public static RaycastHit[] RaycastAll(Ray ray, float maxDistance = float.PositiveInfinity, int layerMask = -5)
		{
			var hits = new List<RaycastHit>();
			foreach (var g in GameObject.s_All.ToArray())
			{
				if (!g.activeInHierarchy || (layerMask & (1 << g.layer)) == 0) continue;
				foreach (var c in g.m_Components)
					if (c is Collider col && col.enabled && col.Cast(ray, out float d, out Vector3 normal) && d <= maxDistance)
						hits.Add(new RaycastHit { point = ray.origin + ray.direction * d, normal = normal, distance = d, collider = col });
			}
			return hits.ToArray();
		}
		public static bool Linecast(Vector3 start, Vector3 end, int layerMask = -5) { return Linecast(start, end, out _, layerMask); }
		public static bool Linecast(Vector3 start, Vector3 end, out RaycastHit hitInfo, int layerMask = -5) { return Raycast(new Ray(start, end - start), out hitInfo, (end - start).magnitude, layerMask); }

		// Where a ray enters a box given in an object's local space: the distance along the (world) ray and the face's normal.
		internal static bool CastBox(Ray ray, Transform t, Bounds box, out float distance, out Vector3 normal)
		{
			distance = 0f; normal = Vector3.zero;
			var toLocal = t.worldToLocalMatrix;
			Vector3 o = toLocal.MultiplyPoint3x4(ray.origin), d = toLocal.MultiplyVector(ray.direction);
			float enter = float.NegativeInfinity, exit = float.PositiveInfinity; int axis = -1;
			for (int i = 0; i < 3; i++)
			{
				if (Math.Abs(d[i]) < 1e-9f) { if (o[i] < box.min[i] || o[i] > box.max[i]) return false; continue; }
				float a = (box.min[i] - o[i]) / d[i], b = (box.max[i] - o[i]) / d[i];
				if (a > b) { var x = a; a = b; b = x; }
				if (a > enter) { enter = a; axis = i; }
				exit = Math.Min(exit, b);
			}
			if (axis < 0 || enter > exit || enter < 0f) return false;
			var n = Vector3.zero; n[axis] = d[axis] > 0 ? -1f : 1f;
			var world = t.localToWorldMatrix;
			distance = (world.MultiplyPoint3x4(o + d * enter) - ray.origin).magnitude;
			normal = world.MultiplyVector(n).normalized;
			return true;
		}
	}

	public class Collider : Component
	{
		public bool enabled { get; set; } = true;
		public Bounds bounds { get { return new Bounds(transform.position, Vector3.zero); } }
		// Where a ray enters this collider's shape (a plain collider has none here).
		internal virtual bool Cast(Ray ray, out float distance, out Vector3 normal) { distance = 0f; normal = Vector3.zero; return false; }
	}
	// Its mesh's bounds stand for its shape.
	public class MeshCollider : Collider
	{
		public Mesh sharedMesh { get; set; }
		internal override bool Cast(Ray ray, out float distance, out Vector3 normal)
		{
			distance = 0f; normal = Vector3.zero;
			return sharedMesh != null && Physics.CastBox(ray, transform, sharedMesh.bounds, out distance, out normal);
		}
	}
	// The surface of its terrain: heights are not held, so it is flat at the terrain's height, over the terrain's size.
	public class TerrainCollider : Collider
	{
		internal override bool Cast(Ray ray, out float distance, out Vector3 normal)
		{
			distance = 0f; normal = Vector3.up;
			var terrain = GetComponent<Terrain>();
			if (terrain == null || Math.Abs(ray.direction.y) < 1e-9f) return false;
			Vector3 p = transform.position, size = terrain.terrainData.size;
			distance = (p.y - ray.origin.y) / ray.direction.y;
			var at = ray.origin + ray.direction * distance;
			return distance >= 0f && at.x >= p.x && at.x <= p.x + size.x && at.z >= p.z && at.z <= p.z + size.z;
		}
	}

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
