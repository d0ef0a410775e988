/*
 * Builds a skybox mesh on this object from a unit cube: a top face plus four walls whose lower
 * edge sits a chosen percentage below the horizon, with each wall's texture coordinates cropped to
 * match. buildMesh gathers vertices, UVs and per-face index lists, scales the vertices, and gives
 * each face its own submesh. The submeshes pair with six materials that buildMaterials creates
 * once, in the fixed order top, bottom, north, south, east, west. findSkyBoxGameObject separately
 * finds and caches a scene object named SkyBox.
 */
using UnityEngine;
using System.Collections.Generic;

public class SkyBoxCube : MonoBehaviour
{
	//Текстуры неба.
	public Texture2D texture_top,
					texture_bottom,
					texture_north,
					texture_south,
					texture_east,
					texture_west;

	/// <summary>
	/// Six materials indexed like the submeshes; created on the first build and reused afterwards.
	/// </summary>
	private Material[] m_cubeMtls;

	// Use this for initialization
	void Start()
	{
	}

	// Update is called once per frame
	void Update()
	{
	}

	/// <summary>
	/// Cache for findSkyBoxGameObject, shared by all instances.
	/// </summary>
	private static GameObject m_skyBoxGameObject;

	public void buildMesh(float scale, bool flipVertical, float skyBoxBelowHorizontPercentage)
	{
		// The material Scale is always 1 here; the scale argument only multiplies vertex positions
		// further down.
		buildMaterials(1f);
		//assign mesh
		MeshFilter mf = gameObject.GetComponent<MeshFilter>();
		if (mf == null)
		{
			mf = gameObject.AddComponent<MeshFilter>();
		}
		Mesh skyBox = new Mesh();

		List<Vector3> vertices = new List<Vector3>();
		List<Vector2> uv = new List<Vector2>();
		List<int> top_indices = new List<int>();
		List<int> bottom_indices = new List<int>();
		List<int> north_indices = new List<int>();
		List<int> south_indices = new List<int>();
		List<int> east_indices = new List<int>();
		List<int> west_indices = new List<int>();

		// The percentage becomes a wall bottom below y=0: 10 gives belowHorizontY -0.1 and
		// belowHorizontV 0.55. That is v = 0.5 - 0.5y, so a wall samples the same texture rows it
		// would on a full -1..1 wall.
		float belowHorizontY = -0.01f * skyBoxBelowHorizontPercentage;
		float belowHorizontV = 0.5f - 0.5f * belowHorizontY;

		//top
		buildTopSide(vertices, uv, top_indices, flipVertical);
		//north
		buildNorthSide(vertices, uv, north_indices, flipVertical, belowHorizontY, belowHorizontV);
		//south
		buildSouthSide(vertices, uv, south_indices, flipVertical, belowHorizontY, belowHorizontV);
		//east
		buildEastSide(vertices, uv, east_indices, flipVertical, belowHorizontY, belowHorizontV);
		//west
		buildWestSide(vertices, uv, west_indices, flipVertical, belowHorizontY, belowHorizontV);

		// Faces are built on a ±1 cube and scaled afterwards, so every side gets the same scale.
		for (int i = 0; i < vertices.Count; i++)
		{
			vertices[i] = vertices[i] * scale;
		}

		skyBox.vertices = vertices.ToArray();
		skyBox.uv = uv.ToArray();

		// Six submeshes keep the indices aligned with m_cubeMtls; submesh 1 receives
		// bottom_indices, which buildMesh leaves empty.
		skyBox.subMeshCount = 6;
		//top
		skyBox.SetTriangles(top_indices.ToArray(), 0);
		//bottom
		skyBox.SetTriangles(bottom_indices.ToArray(), 1);
		//north
		skyBox.SetTriangles(north_indices.ToArray(), 2);
		//south
		skyBox.SetTriangles(south_indices.ToArray(), 3);
		//east
		skyBox.SetTriangles(east_indices.ToArray(), 4);
		//west
		skyBox.SetTriangles(west_indices.ToArray(), 5);

		// Reading mf.mesh yields the filter's own mesh instance, and destroying it before the
		// replacement stops repeated builds from piling up meshes.
		Destroy(mf.mesh);
		mf.mesh = skyBox;

		//material
		MeshRenderer mr = gameObject.GetComponent<MeshRenderer>();
		if (mr == null)
		{
			mr = gameObject.AddComponent<MeshRenderer>();
		}
		// Materials are assigned by submesh index, so their order must match the SetTriangles
		// calls above.
		mr.materials = m_cubeMtls;
		mr.shadowCastingMode = UnityEngine.Rendering.ShadowCastingMode.Off;
		mr.receiveShadows = false;
	}

	private void buildMaterials(float scale)
	{
		// Materials are created once and reused; later calls only refresh the textures and Scale,
		// so a changed texture shows after the next buildMesh.
		if (m_cubeMtls == null)
		{
			m_cubeMtls = new Material[6];
			for (int i = 0; i < 6; i++)
			{
				// Shader.Find looks the shader up by name and finds it only if the shader is
				// included in the build.
				m_cubeMtls[i] = new Material(Shader.Find("Custom/shader_skybox"));
			}
		}
		//top
		m_cubeMtls[0].mainTexture = texture_top;
		m_cubeMtls[0].SetFloat("Scale", scale);
		//bottom
		m_cubeMtls[1].mainTexture = texture_bottom;
		m_cubeMtls[1].SetFloat("Scale", scale);
		//north
		m_cubeMtls[2].mainTexture = texture_north;
		m_cubeMtls[2].SetFloat("Scale", scale);
		//south
		m_cubeMtls[3].mainTexture = texture_south;
		m_cubeMtls[3].SetFloat("Scale", scale);
		//east
		m_cubeMtls[4].mainTexture = texture_east;
		m_cubeMtls[4].SetFloat("Scale", scale);
		//west
		m_cubeMtls[5].mainTexture = texture_west;
		m_cubeMtls[5].SetFloat("Scale", scale);
	}

	private void buildTopSide(List<Vector3> vertices, List<Vector2> uv, List<int> side_indices, bool flipVertical)
	{
		// startIndex offsets the indices past vertices added by earlier faces, so each face's
		// triangles address its own four vertices.
		int startIndex = vertices.Count;

		//vertices
		vertices.Add(new Vector3(+1, +1, -1)); //1
		vertices.Add(new Vector3(-1, +1, -1)); //2
		vertices.Add(new Vector3(-1, +1, +1)); //3
		vertices.Add(new Vector3(+1, +1, +1)); //4

		//uv
		if (flipVertical)
		{
			uv.Add(new Vector2(1, 0)); //1
			uv.Add(new Vector2(0, 0)); //2
			uv.Add(new Vector2(0, 1)); //3
			uv.Add(new Vector2(1, 1)); //4
		}
		else
		{
			uv.Add(new Vector2(1, 1)); //1
			uv.Add(new Vector2(0, 1)); //2
			uv.Add(new Vector2(0, 0)); //3
			uv.Add(new Vector2(1, 0)); //4
		}

		//indices

		side_indices.Clear();

		// The winding (2,1,0),(3,2,0) gives triangles whose normal points down, toward the cube
		// centre; only the UVs depend on flipVertical.
		if (flipVertical)
		{
			side_indices.Add(startIndex + 2);
			side_indices.Add(startIndex + 1);
			side_indices.Add(startIndex + 0);
			side_indices.Add(startIndex + 3);
			side_indices.Add(startIndex + 2);
			side_indices.Add(startIndex + 0);
		}
		else
		{
			side_indices.Add(startIndex + 2);
			side_indices.Add(startIndex + 1);
			side_indices.Add(startIndex + 0);
			side_indices.Add(startIndex + 3);
			side_indices.Add(startIndex + 2);
			side_indices.Add(startIndex + 0);
		}
	}

	private void buildBottomSide(List<Vector3> vertices, List<Vector2> uv, List<int> side_indices, bool flipVertical)
	{
		int startIndex = vertices.Count;

		//vertices
		vertices.Add(new Vector3(+1, -1, -1));
		vertices.Add(new Vector3(-1, -1, -1));
		vertices.Add(new Vector3(-1, -1, +1));
		vertices.Add(new Vector3(+1, -1, +1));

		//uv
		if (flipVertical)
		{
			uv.Add(new Vector2(1, 0));
			uv.Add(new Vector2(0, 0));
			uv.Add(new Vector2(0, 1));
			uv.Add(new Vector2(1, 1));
		}
		else
		{
			uv.Add(new Vector2(1, 1));
			uv.Add(new Vector2(0, 1));
			uv.Add(new Vector2(0, 0));
			uv.Add(new Vector2(1, 0));
		}

		//indices
		side_indices.Clear();

		// The winding (0,1,2),(0,2,3) runs opposite to the top face's, so this face's normal
		// points up, toward the centre.
		side_indices.Add(startIndex + 0);
		side_indices.Add(startIndex + 1);
		side_indices.Add(startIndex + 2);
		side_indices.Add(startIndex + 0);
		side_indices.Add(startIndex + 2);
		side_indices.Add(startIndex + 3);
	}

	private void buildNorthSide(List<Vector3> vertices, List<Vector2> uv, List<int> side_indices, bool flipVertical, float belowHorizontY, float belowHorizontV)
	{
		int startIndex = vertices.Count;

		//vertices
		vertices.Add(new Vector3(+1, +1, +1));
		vertices.Add(new Vector3(-1, +1, +1));
		// The lower corners sit at belowHorizontY rather than -1, so the wall stops just below the
		// horizon.
		vertices.Add(new Vector3(-1, belowHorizontY, +1));
		vertices.Add(new Vector3(+1, belowHorizontY, +1));

		//uv
		if (flipVertical)
		{
			// When flipped, v runs from 0 at the top edge to belowHorizontV at the bottom;
			// otherwise it runs from 1 down to 1 - belowHorizontV.
			uv.Add(new Vector2(1, 0)); //1
			uv.Add(new Vector2(0, 0)); //2
			uv.Add(new Vector2(0, belowHorizontV)); //3
			uv.Add(new Vector2(1, belowHorizontV)); //4
		}
		else
		{
			uv.Add(new Vector2(1, 1)); //1
			uv.Add(new Vector2(0, 1)); //2
			uv.Add(new Vector2(0, 1 - belowHorizontV)); //3
			uv.Add(new Vector2(1, 1 - belowHorizontV)); //4
		}


		side_indices.Clear();

		if (flipVertical)
		{
			side_indices.Add(startIndex + 2);
			side_indices.Add(startIndex + 1);
			side_indices.Add(startIndex + 0);
			side_indices.Add(startIndex + 3);
			side_indices.Add(startIndex + 2);
			side_indices.Add(startIndex + 0);
		}
		else
		{
			side_indices.Add(startIndex + 2);
			side_indices.Add(startIndex + 1);
			side_indices.Add(startIndex + 0);
			side_indices.Add(startIndex + 3);
			side_indices.Add(startIndex + 2);
			side_indices.Add(startIndex + 0);
		}
	}

	private void buildSouthSide(List<Vector3> vertices, List<Vector2> uv, List<int> side_indices, bool flipVertical, float belowHorizontY, float belowHorizontV)
	{
		int startIndex = vertices.Count;

		//vertices
		vertices.Add(new Vector3(+1, +1, -1));
		vertices.Add(new Vector3(-1, +1, -1));
		vertices.Add(new Vector3(-1, belowHorizontY, -1));
		vertices.Add(new Vector3(+1, belowHorizontY, -1));

		//uv
		if (flipVertical)
		{
			// u is reversed relative to north, because seen from inside the cube, +x lies on the
			// other side of this wall.
			uv.Add(new Vector2(0, 0));
			uv.Add(new Vector2(1, 0));
			uv.Add(new Vector2(1, belowHorizontV));
			uv.Add(new Vector2(0, belowHorizontV));
		}
		else
		{
			uv.Add(new Vector2(0, 1));
			uv.Add(new Vector2(1, 1));
			uv.Add(new Vector2(1, 1 - belowHorizontV));
			uv.Add(new Vector2(0, 1 - belowHorizontV));
		}

		//indices
		side_indices.Clear();

		// The vertex order matches north but z is -1, so the winding is reversed to keep the face
		// pointing inward.
		side_indices.Add(startIndex + 0);
		side_indices.Add(startIndex + 1);
		side_indices.Add(startIndex + 2);
		side_indices.Add(startIndex + 0);
		side_indices.Add(startIndex + 2);
		side_indices.Add(startIndex + 3);
	}

	private void buildEastSide(List<Vector3> vertices, List<Vector2> uv, List<int> side_indices, bool flipVertical,
			float belowHorizontY, float belowHorizontV)
	{
		int startIndex = vertices.Count;

		//vertices
		vertices.Add(new Vector3(+1, +1, -1));
		vertices.Add(new Vector3(+1, +1, +1));
		vertices.Add(new Vector3(+1, belowHorizontY, +1));
		vertices.Add(new Vector3(+1, belowHorizontY, -1));

		//uv
		if (flipVertical)
		{
			uv.Add(new Vector2(1, 0));
			uv.Add(new Vector2(0, 0));
			uv.Add(new Vector2(0, belowHorizontV));
			uv.Add(new Vector2(1, belowHorizontV));
		}
		else
		{
			uv.Add(new Vector2(1, 1));
			uv.Add(new Vector2(0, 1));
			uv.Add(new Vector2(0, 1 - belowHorizontV));
			uv.Add(new Vector2(1, 1 - belowHorizontV));
		}

		//indices
		side_indices.Clear();

		side_indices.Add(startIndex + 2);
		side_indices.Add(startIndex + 1);
		side_indices.Add(startIndex + 0);
		side_indices.Add(startIndex + 3);
		side_indices.Add(startIndex + 2);
		side_indices.Add(startIndex + 0);
	}

	private void buildWestSide(List<Vector3> vertices, List<Vector2> uv, List<int> side_indices, bool flipVertical,
			float belowHorizontY, float belowHorizontV)
	{
		int startIndex = vertices.Count;

		//vertices
		vertices.Add(new Vector3(-1, +1, -1));
		vertices.Add(new Vector3(-1, +1, +1));
		vertices.Add(new Vector3(-1, belowHorizontY, +1));
		vertices.Add(new Vector3(-1, belowHorizontY, -1));

		//uv
		if (flipVertical)
		{
			// Like south, u is reversed relative to east because this wall is viewed from the
			// opposite side.
			uv.Add(new Vector2(0, 0));
			uv.Add(new Vector2(1, 0));
			uv.Add(new Vector2(1, belowHorizontV));
			uv.Add(new Vector2(0, belowHorizontV));
		}
		else
		{
			uv.Add(new Vector2(0, 1));
			uv.Add(new Vector2(1, 1));
			uv.Add(new Vector2(1, 1 - belowHorizontV));
			uv.Add(new Vector2(0, 1 - belowHorizontV));
		}

		//indices
		side_indices.Clear();

		side_indices.Add(startIndex + 0);
		side_indices.Add(startIndex + 1);
		side_indices.Add(startIndex + 2);
		side_indices.Add(startIndex + 0);
		side_indices.Add(startIndex + 2);
		side_indices.Add(startIndex + 3);
	}

	public static GameObject findSkyBoxGameObject()
	{
		// The search runs only while the cache is null. Unity's == treats a destroyed object as
		// null, so a destroyed cached object triggers a fresh search.
		if (m_skyBoxGameObject == null)
		{
			m_skyBoxGameObject = GameObject.Find("SkyBox");
		}
		if (m_skyBoxGameObject == null)
		{
			// Logs on every call while no such object exists, and then returns null.
			Log.Error("No 'SkyBox' gameObject was found!");
		}
		return m_skyBoxGameObject;
	}
}
