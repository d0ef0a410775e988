// The engine's stand-in: the mesh of a UI graphic (VertexHelper, IMeshModifier), the Shadow effect and GraphicRaycaster.
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
	public interface IMeshModifier
	{
		void ModifyMesh(Mesh mesh);
		void ModifyMesh(VertexHelper verts);
	}

	public class VertexHelper
	{
		readonly List<UIVertex> m_Verts = new List<UIVertex>();
		public int currentVertCount { get { return m_Verts.Count; } }
		public void AddVert(UIVertex v) { m_Verts.Add(v); }
		public void PopulateUIVertex(ref UIVertex vertex, int i) { vertex = m_Verts[i]; }
		public void SetUIVertex(UIVertex vertex, int i) { m_Verts[i] = vertex; }
		public void Clear() { m_Verts.Clear(); }
	}

	public class Shadow : UIBehaviour
	{
		[SerializeField] Color m_EffectColor = new Color(0f, 0f, 0f, 0.5f);
		[SerializeField] Vector2 m_EffectDistance = new Vector2(1f, -1f);
		public Color effectColor { get { return m_EffectColor; } set { m_EffectColor = value; } }
		public Vector2 effectDistance { get { return m_EffectDistance; } set { m_EffectDistance = value; } }
	}

	public class GraphicRaycaster : UIBehaviour
	{
		// The camera of the canvas on this object; none for a screen-overlay canvas without one.
		public virtual Camera eventCamera { get { var c = GetComponent<Canvas>(); return c != null ? c.worldCamera : null; } }
	}
}
