/*
 * Builds textured quads as children of this component's object: each add method creates one child
 * at the local origin, gives it a mesh from buildMesh or buildMeshFromRectangles, and gives it a
 * new material from one of the four build*Material methods. Mesh vertex positions are left at
 * zero. The rectangle corners travel in the second UV channel and the atlas region in the first.
 * The single-rectangle adds make one quad, and the many-rectangle adds merge every rectangle pair
 * into one mesh on one child. clearRectangles removes the children again, so callers can rebuild a
 * billboard from scratch.
 */
using UnityEngine;
using MemoryProfiler;

namespace SimpleGraphics
{
	public class BillboardGameObject : MonoBehaviour 
	{
		
		void Update() 
		{
			
		}

        public void clearRectangles()
        {
            // Removes child 0 again and again until no children remain; the index stays 0 because
            // childCount is read anew on every pass.
            while (0 < this.transform.childCount)
            {
                DestroyUnityGameObject.destroy(this.transform.GetChild(0).gameObject, true);
            }
        }

        /// <summary>
        /// Adds one quad with the mask material: rectangle supplies the corner positions and
        /// texture.m_uv the atlas region in 0-1 coordinates.
        /// </summary>
        public void addRectangleMask( IconData texture, Rect rectangle, float depth ) 
		{
			GameObject go = new GameObject();
			// The parent is set first and localPosition zeroed afterwards, so the zero is relative
			// to this billboard and the child sits at its origin.
			go.transform.parent = this.transform;
			go.transform.localPosition = new Vector3(0.0f, 0.0f, 0.0f);

			MeshFilter mf = go.AddComponent<MeshFilter>();
			mf.sharedMesh = buildMesh(texture, rectangle, depth);
	
			MeshRenderer mr = go.AddComponent<MeshRenderer> ();
			mr.material = buildMaterialMask( texture, depth );
		}

        /// <summary>
        /// Puts every rectangle into a single mesh on a single child, so N pieces cost one
        /// GameObject and one material. pos_rectangles and uv_rectangles pair up by index, and
        /// uv_rectangles are texel rectangles, not 0-1 coordinates.
        /// </summary>
        public void addManyRectangleMasks(IconData texture, System.Collections.Generic.List<Rect> pos_rectangles, System.Collections.Generic.List<Rect> uv_rectangles, float depth)
        {
            GameObject go = new GameObject();
            go.transform.parent = this.transform;
            go.transform.localPosition = new Vector3(0.0f, 0.0f, 0.0f);

            MeshFilter mf = go.AddComponent<MeshFilter>();
            mf.sharedMesh = buildMeshFromRectangles(texture, pos_rectangles, uv_rectangles, depth);

            MeshRenderer mr = go.AddComponent<MeshRenderer>();
            mr.material = buildMaterialMask(texture, depth);
        }

        /// <summary>
        /// Same mesh as addManyRectangleMasks; only the material differs.
        /// </summary>
        public void addManyRectangleBackground(IconData texture, System.Collections.Generic.List<Rect> pos_rectangles, System.Collections.Generic.List<Rect> uv_rectangles, float depth)
        {
            GameObject go = new GameObject();
            go.transform.parent = this.transform;
            go.transform.localPosition = new Vector3(0.0f, 0.0f, 0.0f);

            MeshFilter mf = go.AddComponent<MeshFilter>();
            mf.sharedMesh = buildMeshFromRectangles(texture, pos_rectangles, uv_rectangles, depth);

            MeshRenderer mr = go.AddComponent<MeshRenderer>();
            mr.material = buildMaterialBackground(texture, depth);
        }

        public void addRectangleBackground( IconData texture, Rect rectangle, float depth )
        {
			GameObject go = new GameObject();
			go.transform.parent = this.transform;
			go.transform.localPosition = new Vector3(0.0f, 0.0f, 0.0f);

			MeshFilter mf = go.AddComponent<MeshFilter>();
			mf.sharedMesh = buildMesh(texture, rectangle, depth);
	
			MeshRenderer mr = go.AddComponent<MeshRenderer> ();
			mr.material = buildMaterialBackground( texture, depth );
		}

		/// <summary>
		/// Each add call creates a new Material, so no two children share one.
		/// </summary>
		public void addRectangleTransparent( IconData texture, Rect rectangle, float depth )
		{
			GameObject go = new GameObject();
			go.transform.parent = this.transform;
			go.transform.localPosition = new Vector3(0.0f, 0.0f, 0.0f);
			
			MeshFilter mf = go.AddComponent<MeshFilter> ();
			mf.sharedMesh = buildMesh( texture, rectangle, depth );
			
			MeshRenderer mr = go.AddComponent<MeshRenderer> ();
			mr.material = buildTransparentMaterial( texture, depth );
		}

		public void addRectangleAnimatedTransparent( IconData texture, Rect rectangle, float depth, int num_frames, float frame_width, float frames_speed )
		{
			GameObject go = new GameObject();
			go.transform.parent = this.transform;
			go.transform.localPosition = new Vector3(0.0f, 0.0f, 0.0f);

			// With several frames the mesh UVs cover only the first frame: the width of
			// texture.m_uv is divided by num_frames, e.g. 0.8 wide with 4 frames gives 0.2. The
			// material still receives the full IconData with frame count, width and speed.
			if (num_frames != 1)
			{
				Rect first_frame_uv = new Rect( texture.m_uv.x, texture.m_uv.y, texture.m_uv.width / num_frames, texture.m_uv.height );
				IconData texture_frame = new IconData{ m_texture = texture.m_texture, m_uv = first_frame_uv };

				MeshFilter mf = go.AddComponent<MeshFilter> ();
				mf.sharedMesh = buildMesh( texture_frame, rectangle, depth );
			}
			else 
			{
				MeshFilter mf = go.AddComponent<MeshFilter> ();
				mf.sharedMesh = buildMesh( texture, rectangle, depth );
			}

			MeshRenderer mr = go.AddComponent<MeshRenderer> ();
			mr.material = buildAnimatedTransparentMaterial( texture, depth, num_frames, frame_width, frames_speed );
		}

		/// <summary>
		/// Builds one quad whose four corners are ordered xMin/yMax, xMax/yMax, xMin/yMin,
		/// xMax/yMin. Triangles 0-1-2 and 2-1-3 cover it with two triangles sharing the 1-2 edge.
		/// </summary>
		private Mesh buildMesh( IconData texture, Rect rectangle, float depth )
		{
			Mesh m = new Mesh();

			int[] triangles = new int[]
			{
				0, 1, 2,
				2, 1, 3
			};

			// All four positions are zero; the shape of the quad is carried only by uv2 below.
			Vector3[] vertices = new Vector3[]
			{
				new Vector3( 0.0f, 0.0f, 0.0f ),
				new Vector3( 0.0f, 0.0f, 0.0f ),
				new Vector3( 0.0f, 0.0f, 0.0f ),
				new Vector3( 0.0f, 0.0f, 0.0f ),
			};

			// First UV channel maps each corner to the matching corner of texture.m_uv, used as
			// given in 0-1 texture space.
			Vector2[] uv = new Vector2[]
			{
				new Vector2( texture.m_uv.xMin, texture.m_uv.yMax ), 
				new Vector2( texture.m_uv.xMax, texture.m_uv.yMax ),
				new Vector2( texture.m_uv.xMin, texture.m_uv.yMin ), 
				new Vector2( texture.m_uv.xMax, texture.m_uv.yMin )
			};

			// Second UV channel holds rectangle's corners in the same order as uv, so index i in
			// both arrays belongs to the same corner.
			Vector2[] uv2 = new Vector2[]
			{
				new Vector2( rectangle.xMin, rectangle.yMax ), 
				new Vector2( rectangle.xMax, rectangle.yMax ),
				new Vector2( rectangle.xMin, rectangle.yMin ), 
				new Vector2( rectangle.xMax, rectangle.yMin )
			};

			// Vertices are assigned before uv, uv2 and triangles, because Unity checks those
			// against the current vertex count.
			m.Clear();
			m.vertices = vertices;
			m.uv = uv;
			m.uv2 = uv2;
			m.subMeshCount = 1;
			m.SetTriangles( triangles, 0);
			
			return m;
		}

        /// <summary>
        /// Rectangle i owns vertices 4i to 4i+3 and triangle slots 6i to 6i+5; for i = 2 that gives
        /// indices 8,9,10 and 10,9,11. Both lists must have the same count: uv2 is sized from
        /// uv_rectangles but filled from pos_rectangles.
        /// </summary>
        private Mesh buildMeshFromRectangles( IconData texture, System.Collections.Generic.List<Rect> pos_rectangles, System.Collections.Generic.List<Rect> uv_rectangles, float depth ) 
        {
            Mesh m = new Mesh();

            // -- === Triangle indicies ===
            int[] triangles = new int[ pos_rectangles.Count * 6 ];
            for (int i = 0; i < pos_rectangles.Count; ++i)
            {
                int triangle_index = i * 6;
                int base_index = i * 4;
                triangles[triangle_index] = base_index;
                triangles[triangle_index + 1] = base_index + 1;
                triangles[triangle_index + 2] = base_index + 2;
                triangles[triangle_index + 3] = base_index + 2;
                triangles[triangle_index + 4] = base_index + 1;
                triangles[triangle_index + 5] = base_index + 3;
            }

            // -- === Vertices ===
            Vector3[] vertices = new Vector3[ pos_rectangles.Count * 4 ];
            for (int i = 0; i < pos_rectangles.Count; ++i)
            {
                vertices[i * 4] = new Vector3( 0.0f, 0.0f, 0.0f );
                vertices[i * 4 + 1] = new Vector3( 0.0f, 0.0f, 0.0f );
                vertices[i * 4 + 2] = new Vector3( 0.0f, 0.0f, 0.0f );
                vertices[i * 4 + 3] = new Vector3( 0.0f, 0.0f, 0.0f );
            }

            // -- === UV Texture coords ===
            Vector2[] uv = new Vector2[ uv_rectangles.Count * 4 ];
            // Each corner of the texel rectangle is converted to 0-1 coordinates by
            // remapTexelsToCoords, in the same corner order as buildMesh.
            for (int i = 0; i < uv_rectangles.Count; ++i)
            {
                uv[i*4] = remapTexelsToCoords( texture.m_texture, texture.m_uv, new Vector2( uv_rectangles[i].xMin, uv_rectangles[i].yMax ) );
                uv[i*4+1] = remapTexelsToCoords( texture.m_texture, texture.m_uv, new Vector2( uv_rectangles[i].xMax, uv_rectangles[i].yMax ) );
                uv[i*4+2] = remapTexelsToCoords( texture.m_texture, texture.m_uv, new Vector2( uv_rectangles[i].xMin, uv_rectangles[i].yMin ) );
                uv[i*4+3] = remapTexelsToCoords( texture.m_texture, texture.m_uv, new Vector2( uv_rectangles[i].xMax, uv_rectangles[i].yMin ) );
            }

            // -- === in-world rectangle ===
            Vector2[] uv2 = new Vector2[ uv_rectangles.Count * 4 ];
            // Unlike buildMesh, y is negated here. A rect with y 40 and height 73 yields yMax -113
            // and yMin -40.
            for (int i = 0; i < pos_rectangles.Count; ++i)
            {
                uv2[i*4] = new Vector2( pos_rectangles[i].xMin, -pos_rectangles[i].yMax );
                uv2[i*4+1] = new Vector2( pos_rectangles[i].xMax, -pos_rectangles[i].yMax );
                uv2[i*4+2] = new Vector2( pos_rectangles[i].xMin, -pos_rectangles[i].yMin );
                uv2[i*4+3] = new Vector2( pos_rectangles[i].xMax, -pos_rectangles[i].yMin );
            }

            m.Clear();
            m.vertices = vertices;
            m.uv = uv;
            m.uv2 = uv2;
            m.subMeshCount = 1;
            m.SetTriangles( triangles, 0 );

            return m;
        }
		
		/// <summary>
		/// u is texture_uv.x plus texel x over the texture width. v adds texel y over the height to
		/// texture_uv.y and flips the sum so rows count from the top. Example: a 256x256 texture,
		/// texture_uv at 0,0 and texel (64, 13) give u 0.25 and v 1 - 0.0508 = 0.949.
		/// </summary>
		private Vector2 remapTexelsToCoords( Texture2D texture, Rect texture_uv, Vector2 texel_pos )
		{
			float u = (float)texture_uv.x + texel_pos.x / texture.width;
			float v = 1.0f - ((float)texture_uv.y + texel_pos.y / texture.height);
			
			return new Vector2( u, v );
		}

		/// <summary>
		/// Each build*Material looks up a shader by name, creates a fresh Material, and sets
		/// _MainTex and _Depth from the arguments.
		/// </summary>
		private Material buildMaterialBackground( IconData texture, float depth )
		{
			Material material = new Material (Shader.Find ("Custom/shader_gui_poster"));
			material.SetTexture( "_MainTex", texture.m_texture );
			material.SetFloat( "_Depth", depth );
			return material;
		}

		private Material buildTransparentMaterial( IconData texture, float depth )
		{
			Material material = new Material (Shader.Find ("Custom/shader_gui_poster_transparent"));
			material.SetTexture( "_MainTex", texture.m_texture );
			material.SetFloat( "_Depth", depth );
			return material;
		}

		/// <summary>
		/// The animated material also receives frame count, frame width and speed; num_frames is
		/// passed as a float.
		/// </summary>
		private Material buildAnimatedTransparentMaterial( IconData texture, float depth, int num_frames, float frame_width, float frames_speed )
		{
			Material material = new Material (Shader.Find ("Custom/shader_gui_poster_animated_transparent"));
			material.SetTexture( "_MainTex", texture.m_texture );
			material.SetFloat( "_Depth", depth );
			material.SetFloat( "_NumFrames", num_frames );
			material.SetFloat( "_FrameWidth", frame_width );
			material.SetFloat( "_FramesSpeed", frames_speed );
			return material;
		}

		private Material buildMaterialMask( IconData texture, float depth )
		{
			// The mask material additionally gets a fixed _Cutoff of 0.9.
			Material material = new Material (Shader.Find ("Custom/shader_gui_poster_mask"));
			material.SetTexture( "_MainTex", texture.m_texture);
			material.SetFloat( "_Depth", depth );
			material.SetFloat( "_Cutoff", 0.9f );
			return material;
		}
	}
}
