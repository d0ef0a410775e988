/*
 * Merges many small static meshes of a location into fewer, larger meshes, and strips content
 * meant to be hidden in game. The constructor does all the work, in a fixed order. First, every
 * mesh filter is either destroyed (hidden layer), left alone, or queued into a batch in m_combine.
 * Then every open batch is built into a new object, which fills toRemove, and only after that are
 * the merged source objects destroyed or stripped. Last, light flares are cleared and
 * LocationBehaviours are disabled.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.Rendering;

namespace Locations
{
	/// <summary>
	/// Only the constructor is public, so all of its work is done while the object is being built.
	/// </summary>
	public class LocationOptimizer
	{
		// Ideally we would like some metric like all elements in a zone takes up no more than 1 MB of memory
		// and cover a whole location with n zones, but that would require simulating player movement, and
		// we don't have the resources. These values are kinda arbitrary, but seem to work.
		
		// location is divided into square grid with n x n zones
		const int ZONES_GRID = 4;
		const int ZONES_COUNT = ZONES_GRID * ZONES_GRID;
		// meshes with 3k or more vertices are left as they are and not combined
		const int TOO_MANY_VERTS_TO_COMBINE = 3000;
		// the actual limit is 65535 mesh indices, but we generate more vertices than indices (because of how texture coords map) so limit it to the number of verts
		private const uint MAX_COMBINED_VERTEXES = 65535;

		/// <summary>
		/// One pending batch for a single InstanceKey. instances and gameObjects grow in step, and
		/// verticesCount is their running vertex sum. The shadow mode and tag come from the first
		/// object added.
		/// </summary>
		class ObjectsToCombine
		{
			public List<CombineInstance> instances = new List<CombineInstance>();
			public List<GameObject> gameObjects = new List<GameObject>();
			public int verticesCount;
			public ShadowCastingMode shadowCastingMode;
			public string tag;
		}

		/// <summary>
		/// Set to the number of mesh filters found. It is used as the starting capacity of every
		/// batch list, so no batch list ever has to grow.
		/// </summary>
		int m_combineCapacity;
		/// <summary>
		/// Open batches keyed by material, zone, visibility mask and cull priority. A key is
		/// removed here as soon as its batch is flushed for size.
		/// </summary>
		Dictionary<InstanceKey, ObjectsToCombine> m_combine = new Dictionary<InstanceKey, ObjectsToCombine>();
		GameObject m_combineParent;
		/// <summary>
		/// World x and z extents of the location. zone() splits each of them into ZONES_GRID
		/// segments.
		/// </summary>
		MinMax m_xRange;
		MinMax m_zRange;
		/// <summary>
		/// Source objects whose meshes were already merged. They are filled by combineEnd and
		/// handled only once every batch exists.
		/// </summary>
		List<GameObject> toRemove = new List<GameObject>();
		string m_meshesPath;

		private int m_combinedMeshIndex;
		/// <summary>
		/// The order matters. destroyObjectsToRemove needs toRemove to be complete, and that holds
		/// only after finishCombine has flushed the batches still open after selection.
		/// </summary>
		public LocationOptimizer(LocationBehaviour behaviour, Vector3 observerPosition, MinMax xRange, MinMax zRange, bool editMode, string meshesPath)
		{
			// Without includeInactive, children that are inactive are not returned, so they are
			// neither combined nor removed.
			MeshFilter[] meshFilters = behaviour.gameObject.GetComponentsInChildren<MeshFilter>();
			m_meshesPath = meshesPath;

			m_combineCapacity = meshFilters.Length;
			m_xRange = xRange;
			m_zRange = zRange;
			m_combineParent = behaviour.gameObject;
			m_removedHiddenObjects = 0;
			m_combinedMeshIndex = 0;
			m_editMode = editMode;

			selectForCombineAndRemoveHidden(meshFilters);
			finishCombine();
			destroyObjectsToRemove();
			optimizeLights(behaviour);
			deactivateLocationBehaviours(behaviour.gameObject);
		}

		/// <summary>
		/// NameToLayer returns -1 for an undefined layer; since no object is on layer -1, nothing
		/// is then treated as hidden.
		/// </summary>
		int m_layerHideInGame = LayerMask.NameToLayer("Hide In Game");
		uint m_removedHiddenObjects;



		bool m_editMode; // we call DestroyImmediate if true, Destroy if false

		/// <summary>
		/// Row-major index into the grid. If x falls in segment 2 and z in segment 1, the zone is 2
		/// + 1*4 = 6; segments 0..3 give zones 0..15.
		/// </summary>
		private int zone(Vector3 position)
		{
			return m_xRange.segment(ZONES_GRID, position.x) + m_zRange.segment(ZONES_GRID, position.z) * ZONES_GRID;
		}

		/// <summary>
		/// Adds one mesh to the batch for its key, opening a batch when none exists. Before that, a
		/// batch that this mesh would push past MAX_COMBINED_VERTEXES is flushed.
		/// </summary>
		private void combineAdd(CombineInstance combineInstance, GameObject gameObject)
		{
			Material mtl = gameObject.GetComponent<Renderer>().sharedMaterial;

			// Spread the game objects to different zones...
			Vector3 pos = gameObject.transform.position;

			int zone = this.zone(pos);

			// Objects merge only when all four parts match, so the combined object can carry a
			// single material, visibility mask and priority.
			InstanceKey key = new InstanceKey(mtl, zone, VisibleOnLocation.calculateVisibilityMask(gameObject), CullPriority.calculatePriority(gameObject));

			ShadowCastingMode shadowCastingMode = gameObject.GetComponent<Renderer>().shadowCastingMode;
			string tag = gameObject.tag;

			ObjectsToCombine objs;

			// Example: a batch at 64000 vertices plus a 2000-vertex mesh gives 66000 > 65535. The
			// batch is built and removed, and the lookup below starts a fresh one under the same
			// key. A single mesh is under 3000 vertices, so a fresh batch never overflows at once.
			if (m_combine.TryGetValue(key, out objs))
			{
				if ((objs.verticesCount + combineInstance.mesh.vertexCount) > MAX_COMBINED_VERTEXES)
				{
					// flush this out already - too big
					combineEnd(key, true);
				}
			}

			if (!m_combine.TryGetValue(key, out objs))
			{
				objs = new ObjectsToCombine();
				objs.instances = new List<CombineInstance>();
				objs.shadowCastingMode = shadowCastingMode;
				objs.tag = tag;

				// Every batch reserves room for all filters in the location.
				objs.instances.Capacity = m_combineCapacity;

				m_combine[key] = objs;
			}

			objs.instances.Add(combineInstance);

			// A mismatch only logs a warning. The batch keeps the mode of its first object, and
			// the combined object uses that mode.
			if (objs.shadowCastingMode != shadowCastingMode)
			{
				Log.Warning("Different shadowCastingModes when trying to combine objects " + gameObject.name + ": '" + objs.shadowCastingMode + "' != '" + shadowCastingMode + "'. This is not supported, all objects with the same material should have equal shadowCastingModes.");
			}

			// Scans every object in every open batch. If this throws, the exception escapes the
			// constructor, so finishCombine and the later steps never run.
			foreach (ObjectsToCombine value in m_combine.Values)
			{
				foreach (GameObject go in value.gameObjects)
				{
					if (go == gameObject)
					{
						throw new Exception("GameObject " + gameObject + " already exists on list to combine, it is duplicated in the scene somehow??");
					}
				}
			}

			objs.gameObjects.Add(gameObject);

			objs.verticesCount += combineInstance.mesh.vertexCount;
		}

		/// <summary>
		/// Builds one GameObject holding the merged mesh, the key's material, and the batch's
		/// shadow mode and tag. It copies the key's visibility mask and cull priority onto it as
		/// components, and queues the source objects for removal. finishCombine passes removeAfter
		/// false because it is enumerating m_combine, and removing from the dictionary then would
		/// break the enumeration.
		/// </summary>
		private void combineEnd(InstanceKey key, bool removeAfter = true)
		{
			ObjectsToCombine objs = m_combine[key];

			string path = m_meshesPath;

			var t = UnityEngine.Object.FindObjectOfType(typeof(StartLocalGame)) as StartLocalGame;
			if (t != null && !string.IsNullOrEmpty(t.LocationXmlid))
			{
				path += t.LocationXmlid;
			}

			path += "_combinedMesh_" + m_combinedMeshIndex + ".asset";
			m_combinedMeshIndex++;

			GameObject combinedObject;

			combinedObject = new GameObject("Combined Objects_" + key.zone + "_" + key.visibility + "_" + key.mtl.name + "_" + key.priority);
			MeshFilter filter = combinedObject.AddComponent<MeshFilter>();

			Mesh combinedMesh = new Mesh();

			// The instance matrices are localToWorld, so the merged vertices are in world space.
			// The new object starts at the origin, and assigning transform.parent below keeps its
			// world pose, so the mesh shows where its sources stood.
			combinedMesh.CombineMeshes(objs.instances.ToArray());

			filter.sharedMesh = combinedMesh;

			// add a few components

			MeshRenderer meshRenderer = combinedObject.AddComponent<MeshRenderer>();
			meshRenderer.sharedMaterial = key.mtl;
			meshRenderer.shadowCastingMode = objs.shadowCastingMode;
			combinedObject.tag = objs.tag;

			combinedObject.isStatic = true;
			combinedObject.SetActive(true);

			if (m_combineParent != null)
			{
				combinedObject.transform.parent = m_combineParent.transform;
			}

			// The sources are not destroyed here; destroyObjectsToRemove handles them after all
			// batches are built.
			foreach (GameObject go in objs.gameObjects)
			{
				toRemove.Add(go);
			}

			// These copies let the combined object take part in the same per-player visibility and
			// priority culling as its sources.
			VisibleOnLocation vis = combinedObject.AddComponent<VisibleOnLocation>();
			vis.setVisibilityMask(key.visibility);

			CullPriority cullPriority = combinedObject.AddComponent<CullPriority>();
			cullPriority.Priority = key.priority;

			Log.Info("Combined " + objs.instances.Count + " meshes from zone " + key.zone + " into 1 mesh with material " + key.mtl
				+ " player vis mask: " + key.visibility
				+ " cull priority: " + key.priority
				+ " and " + objs.verticesCount + " vertexes",
				Log.ECategory.LOCATION_INSTANTIATE);

			if (removeAfter)
			{
				m_combine.Remove(key);
			}
		}

		/// <summary>
		/// A mesh qualifies only if its object has no collider, is static, and has exactly one
		/// non-null material. Its mesh must also be readable, since CombineMeshes reads the vertex
		/// data, and have fewer than 3000 vertices. Anything else is kept as it is.
		/// </summary>
		private bool testIfObjectSuitableForCombine(MeshFilter meshFilter, GameObject meshGo)
		{
			Collider collider = meshGo.GetComponent<Collider>();
			Renderer renderer = meshGo.GetComponent<Renderer>();
			return collider == null && meshGo.isStatic && renderer != null && renderer.sharedMaterial != null && renderer.sharedMaterials.Length == 1 && meshFilter.sharedMesh != null && meshFilter.sharedMesh.isReadable && meshFilter.sharedMesh.vertexCount < TOO_MANY_VERTS_TO_COMBINE;
		}

		/// <summary>
		/// Sorts each filter into one of three cases: destroyed for being on the hidden layer,
		/// added to a batch, or kept unchanged.
		/// </summary>
		private void selectForCombineAndRemoveHidden(MeshFilter[] meshFilters)
		{
			for (int i = 0; i < meshFilters.Length; i++)
			{
				MeshFilter mf = meshFilters[i];
				// Checks the parent chain, not the object itself; the object's own layer is tested
				// just below.
				if (mf == null || isUnderHiddenObject(mf.transform.parent))
				{
					// removed together with a hidden parent
					continue;
				}
				GameObject go = mf.gameObject;

				// Destroys the whole GameObject, children included; that is why the ancestor check
				// above skips its descendants.
				if (go.layer == m_layerHideInGame)
				{
					destroyObject(go);
					m_removedHiddenObjects++;
				}

				else if (testIfObjectSuitableForCombine(mf, go))
				{

					// The world matrix is stored, so CombineMeshes places this mesh where it
					// stands in the scene.
					CombineInstance i2 = new CombineInstance();
					i2.mesh = mf.sharedMesh;
					i2.transform = mf.transform.localToWorldMatrix;
					this.combineAdd(i2, go);
				}
				
				else
				{
					// keep gameobject as is
				}
			}
		}
		/// <summary>
		/// Only hidden-layer ancestors that also carry a MeshFilter count. Those are the ones the
		/// selection loop actually destroys, since hidden objects without a filter never appear in
		/// its list.
		/// </summary>
		private bool isUnderHiddenObject(Transform t)
		{
			for (; t != null; t = t.parent)
			{
				if (t.gameObject.layer == m_layerHideInGame && t.GetComponent<MeshFilter>() != null)
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Builds every batch still open. Batches flushed earlier for size are no longer in
		/// m_combine.
		/// </summary>
		private void finishCombine()
		{
			foreach (var combinedMeshes in m_combine)
			{
				combineEnd(combinedMeshes.Key, false);
			}
		}

		/// <summary>
		/// Objects with no collider and no children are destroyed outright. The others lose only
		/// their Renderer and MeshFilter, so their children and any collider remain.
		/// </summary>
		private void destroyObjectsToRemove()
		{
			foreach (GameObject goToDestroy in toRemove)
			{
				if (goToDestroy.GetComponent<Collider>() == null && goToDestroy.transform.childCount == 0)
				{
					destroyObject(goToDestroy);
				}
				else
				{
					// destroying components only - and leave game objects with colliders as is
					destroyObject(goToDestroy.GetComponent<Renderer>());
					destroyObject(goToDestroy.GetComponent<MeshFilter>());
				}
			}
		}

		/// <summary>
		/// DestroyImmediate is used in edit mode because Destroy cannot be called outside play
		/// mode. In play mode, Destroy takes effect at the end of the frame.
		/// </summary>
		void destroyObject(UnityEngine.Object o)
		{
			if (m_editMode)
			{
				UnityEngine.Object.DestroyImmediate(o);
			}
			else
			{
				UnityEngine.Object.Destroy(o);
			}
		}

		/// <summary>
		/// includeInactive is true, so behaviours on inactive children are disabled as well.
		/// </summary>
		void deactivateLocationBehaviours(GameObject locationGo)
		{
			// Deactivate all custom location scripts (like locationrain) now that they're done
			foreach (LocationBehaviour locBeh in locationGo.GetComponentsInChildren<LocationBehaviour>(true))
			{
				locBeh.enabled = false;
			}
		}

		/// <summary>
		/// Only the flare reference is cleared; the lights stay enabled. The logged count covers
		/// the active lights found under the location.
		/// </summary>
		void optimizeLights(LocationBehaviour behaviour)
		{
			Light[] lights = behaviour.gameObject.GetComponentsInChildren<Light>();
			foreach (Light light in lights)
			{
				light.flare = null;
			}
			Log.Info("Disabled halo and flare on " + lights.Length + " lights.");
		}
	}
}
