using UnityEngine;
using System;
using System.Collections.Generic;

using Edelweiss.DecalSystem;

/// <summary>
/// LetsHunt Decal projector.
/// </summary>
public class LHDecalProjector: DecalProjector
{
	/// <summary>
	/// Create a new decal projector.
	/// </summary>
	/// <returns>The decal projector.</returns>
	/// <param name="a_Position">World position.</param>
	/// <param name="a_Rotation">World rotation.</param>
	/// <param name="a_Scale">Scale.</param>
	/// <param name="a_CullingAngle">Culling angle.</param>
	/// <param name="a_UV1RectangleIndex">UV1 rectangle index.</param>
	/// <param name="a_UV2RectangleIndex">UV2 rectangle index.</param>
	public LHDecalProjector(Vector3 a_Position, Quaternion a_Rotation, Vector3 a_Scale, float a_CullingAngle, float a_meshOffset, int a_UV1RectangleIndex, int a_UV2RectangleIndex) :
		base(a_Position, a_Rotation, a_Scale, a_CullingAngle, a_meshOffset, a_UV1RectangleIndex, a_UV2RectangleIndex)
	{}

	public void dispose()
	{}
}

/// <summary>
/// Keeps at most MaxProjectors decals; placing one more evicts the oldest first.
/// </summary>
public class GroundDecals
{
	DS_Decals m_Decals;
	Matrix4x4 m_WorldToDecalsMatrix;
	DecalsMesh m_DecalsMesh;
	DecalsMeshCutter m_DecalsMeshCutter;
	int m_UVRectangleIndex;
			
	List<LHDecalProjector> m_DecalProjectors = new List<LHDecalProjector>();


	public float decalProjectorOffset = 0.5f;
	public Vector3 decalProjectorScale = new Vector3(1f, 1f, 1f);
	public float cullingAngle = 90f;
	public MinMax meshOffset = new MinMax() { Min = 0.01f, Max = 0.05f };
	public int MaxProjectors = 50;


	public GroundDecals(GameObject decalsObject)
	{
		m_Decals = decalsObject.GetComponent<DS_Decals>();
		m_Decals.OptimizeDecalsMeshes();
		
		m_DecalsMesh = new DecalsMesh(m_Decals);
		m_DecalsMeshCutter = new DecalsMeshCutter();

		// Cached once, so the decals object must not move after construction.
		m_WorldToDecalsMatrix = m_Decals.CachedTransform.worldToLocalMatrix;
	}
	
	/// <summary>
	/// Rotates the UV rectangle index sequentially and indefinitely.
	/// </summary>
	private void NextUVRectangleIndex()
	{
		// Wraps to 0: with 4 rectangles the sequence is 0, 1, 2, 3, 0. It advances only after a
		// successful placement.
		m_UVRectangleIndex++;
		if(m_UVRectangleIndex >= m_Decals.uvRectangles.Length)
			m_UVRectangleIndex = 0;
	}
	
	/// <summary>
	/// Reverts the DecalsMesh to it's base stance, no projections on it.
	/// </summary>
	public void Clear()
	{
		while(m_DecalProjectors.Count > 0)
		{
			LHDecalProjector decalProjector = m_DecalProjectors[m_DecalProjectors.Count - 1];
			m_DecalsMesh.RemoveProjector(decalProjector);
			m_DecalProjectors.RemoveAt(m_DecalProjectors.Count - 1);
		}
		m_Decals.UpdateDecalsMeshes(m_DecalsMesh);
	}
	
	/// <summary>
	/// Removes a projector from the DecalsMesh.
	/// </summary>
	/// <param name="projector">Projector to remove.</param>
	public void Remove(LHDecalProjector projector)
	{
		projector.dispose();
		m_DecalProjectors.Remove(projector);
		// No UpdateDecalsMeshes here, so the visible mesh changes only at the next Place or Clear.
		m_DecalsMesh.RemoveProjector(projector);
	}

	/// <summary>
	/// Places a decal on the terrain that was hit.
	/// </summary>
	/// <param name="hit">Raycast hit.</param>
	/// <param name="rotationY">Rotation around the Y axis.</param>
	public LHDecalProjector Place(RaycastHit hit, float rotationY)
	{
		// Eviction runs before the terrain check, so a non-terrain hit can still drop the oldest
		// decal.
		if(m_DecalProjectors.Count >= MaxProjectors)
		{
			LHDecalProjector projector = m_DecalProjectors[0];
			projector.dispose();
			m_DecalProjectors.RemoveAt(0);
			m_DecalsMesh.RemoveProjector(projector);
		}
			
		// Starts the projector decalProjectorOffset above the hit point, 0.5 by default.
		var hitPoint = hit.point + decalProjectorOffset * Vector3.up;
		var rotation = Utils.QuaternionEuler(0f, rotationY, 0f);
		LHDecalProjector decalProjector = null;

		// Only keep if its hit detector is a terrain
		TerrainCollider hitTerrainCollider = hit.collider as TerrainCollider;
		if(hitTerrainCollider != null)
		{
			Terrain hitTerrain = hitTerrainCollider.GetComponent<Terrain>();
			
			if(hitTerrain != null)
			{
				// Creating decal projector ------------------------
				decalProjector = new LHDecalProjector(
					hitPoint, 
					rotation, 
					decalProjectorScale,
					cullingAngle,
                    meshOffset.Random(),
					m_UVRectangleIndex, 
					m_UVRectangleIndex
				);
									
				m_DecalProjectors.Add(decalProjector);
				m_DecalsMesh.AddProjector(decalProjector);		
				
				// Uses only the terrain position, not its rotation or scale.
				var terrainToDecalsMatrix = Matrix4x4.TRS(hitTerrain.transform.position, Quaternion.identity, Vector3.one) * m_WorldToDecalsMatrix;
				m_DecalsMesh.Add(hitTerrain, terrainToDecalsMatrix);
								
				// Cutting and offsetting act on the projector added above, so they must follow the
				// Add calls.
				m_DecalsMeshCutter.CutDecalsPlanes(m_DecalsMesh);
				m_DecalsMesh.OffsetActiveProjectorVertices();
				
				m_Decals.UpdateDecalsMeshes(m_DecalsMesh);
				
				NextUVRectangleIndex();
			}
			else
			{
				Log.Info("Terrain is null!");
			}
		}
		// Null when the hit is not a terrain collider carrying a Terrain component.
		return decalProjector;
	}
}
