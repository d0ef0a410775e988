/*
 * Mirrors a UI graphic's mesh vertices horizontally, vertically or both about the center of its
 * RectTransform. It can also swap each vertex's x and y afterwards. The flags are serialized, and
 * OnValidate marks the Graphic's vertices dirty so editor changes trigger a mesh rebuild that
 * passes through ModifyMesh.
 */
namespace UnityEngine.UI.Extensions
{
	[DisallowMultipleComponent]
	[AddComponentMenu("UI/Effects/Extensions/Flippable")]
	[RequireComponent(typeof(RectTransform), typeof(Graphic))]
	public class UIFlippable : MonoBehaviour, IMeshModifier
	{
		[SerializeField] private bool m_Horizontal;
		[SerializeField] private bool m_Veritical;
        [SerializeField] private bool m_Diagonal;

		public bool horizontal
		{
			get
			{
				return m_Horizontal;
			}
			set
			{
				m_Horizontal = value;				
			}
		}

		public bool vertical
		{
			get
			{
				return m_Veritical;
			}
			set
			{
				m_Veritical = value;
			}
		}

        public bool diagonal
        {
            get
            {
                return m_Diagonal;
            }
            set
            {
                m_Diagonal = value;
            }
        }

        protected void OnValidate()
        {
            GetComponent<Graphic>().SetVerticesDirty();    
        }

		// IMeshModifier Methods

		public void ModifyMesh(VertexHelper verts)
		{
			RectTransform rt = this.transform as RectTransform;
			for (int i = 0; i < verts.currentVertCount; i++)
			{
                UIVertex vert = new UIVertex();
                verts.PopulateUIVertex(ref vert, i);

                // x + (cx - x) * 2 equals 2cx - x, a reflection about the center; with cx 0, a
                // vertex at 30 moves to -30.
                float posX = m_Horizontal ? vert.position.x + (rt.rect.center.x - vert.position.x) * 2 : vert.position.x;
                float posY = m_Veritical ? vert.position.y + (rt.rect.center.y - vert.position.y) * 2 : vert.position.y;

                // The diagonal swap uses the already flipped coordinates. For example, horizontal
                // plus diagonal turns (30, 10) around center 0 into (10, -30).
                vert.position = new Vector3(m_Diagonal ? posY : posX, m_Diagonal ? posX : posY, vert.position.z);
				verts.SetUIVertex(vert, i);
			}
		}

		public void ModifyMesh(Mesh mesh)
		{
			// Intentionally unimplemented.  Limit scope to CanvasRenderer mesh
		}
	}
}
