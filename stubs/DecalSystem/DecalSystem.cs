// Stand-in for the Edelweiss Decal System (Edelweiss.DecalSystem: DecalProjector, DS_Decals,
// DecalsMesh, DecalsMeshCutter). Like the engine's stand-in it draws nothing: the decals mesh keeps
// its projectors and the decals object keeps the mesh it was last updated with; no vertices are
// built, cut or offset.
using System.Collections.Generic;
using UnityEngine;

namespace Edelweiss.DecalSystem
{
	public class DecalProjector
	{
		public Vector3 Position;
		public Quaternion Rotation;
		public Vector3 Scale;
		public float CullingAngle;
		public float MeshOffset;
		public int UV1RectangleIndex;
		public int UV2RectangleIndex;

		public DecalProjector( Vector3 a_Position, Quaternion a_Rotation, Vector3 a_Scale, float a_CullingAngle, float a_MeshOffset, int a_UV1RectangleIndex, int a_UV2RectangleIndex )
		{
			Position = a_Position;
			Rotation = a_Rotation;
			Scale = a_Scale;
			CullingAngle = a_CullingAngle;
			MeshOffset = a_MeshOffset;
			UV1RectangleIndex = a_UV1RectangleIndex;
			UV2RectangleIndex = a_UV2RectangleIndex;
		}
	}

	public class DS_Decals : MonoBehaviour
	{
		public Rect[] uvRectangles = new Rect[0];

		private Transform m_CachedTransform;
		private DecalsMesh m_DecalsMesh;

		public Transform CachedTransform
		{
			get
			{
				if ( m_CachedTransform == null )
					m_CachedTransform = transform;
				return m_CachedTransform;
			}
		}

		// There are no meshes to optimize: nothing is built.
		public void OptimizeDecalsMeshes()
		{
		}

		public void UpdateDecalsMeshes( DecalsMesh a_DecalsMesh )
		{
			m_DecalsMesh = a_DecalsMesh;
		}
	}

	public class DecalsMesh
	{
		private readonly DS_Decals m_Decals;
		private readonly List<DecalProjector> m_Projectors = new List<DecalProjector>();

		public DecalsMesh( DS_Decals a_Decals )
		{
			m_Decals = a_Decals;
		}

		public void AddProjector( DecalProjector a_Projector )
		{
			m_Projectors.Add( a_Projector );
		}

		public void RemoveProjector( DecalProjector a_Projector )
		{
			m_Projectors.Remove( a_Projector );
		}

		// Would build the active projector's vertices from the terrain's; nothing is built here.
		public void Add( Terrain a_Terrain, Matrix4x4 a_TerrainToDecalsMatrix )
		{
		}

		// No vertices were built, so none are offset.
		public void OffsetActiveProjectorVertices()
		{
		}
	}

	public class DecalsMeshCutter
	{
		// No vertices were built, so no planes are cut.
		public void CutDecalsPlanes( DecalsMesh a_DecalsMesh )
		{
		}
	}
}
