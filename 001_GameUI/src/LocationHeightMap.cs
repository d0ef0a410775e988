/*
 * Samples ground heights on a regular X/Z grid covering the scene's MeshTerrain colliders and
 * stores them in a flat array that Unity can serialize. initializeFromCurrentScene sets the grid's
 * origin and size from the collider extents, then casts a ray straight down through each cell
 * centre. createDebugMesh later turns the stored samples into a visible mesh.
 */
using System;
using System.Linq;
using UnityEngine;

public class LocationHeightMap : ScriptableObject
{
    // public for Unity serialization purposes.
    [HideInInspector]
    public float[] map;
    public int width;   // X dimension
    public int height;  // Z dimension
    /// <summary>
    /// Serialized copy of the cell size used for sampling; createDebugMesh spaces vertices with
    /// this rather than the static value, which any instance can overwrite.
    /// </summary>
    public float m_squareSize;
    // World coordinate of the most -X, -Z tile's corner
    public Vector2 origin;  // Only X and Z coordinates are relevant.
    
    private static float M_SQUARE_SIZE = 1f;


    public LocationHeightMap()
    {
    }

    /// <summary>
    /// Row-major lookup with X varying fastest, index = x + z * width: with width 4, [1, 2] reads
    /// element 9.
    /// </summary>
    public float this[int x, int z]
    {
        get { return map[x + z * width]; }
        set { map[x + z * width] = value; }
    }

    public static float SQUARE_SIZE
    {
        get { return M_SQUARE_SIZE; }
        private set { M_SQUARE_SIZE = value; }
    }
    
    public void initializeFromCurrentScene(float squareSize = 1f)
    {
        SQUARE_SIZE = squareSize;
        m_squareSize = squareSize;
        MeshTerrain meshTerrain = UnityEngine.Object.FindObjectOfType<MeshTerrain>();
        MinMax[] ranges = Extensions.colliderRanges(meshTerrain.gameObject);
        origin = new Vector2(ranges[0].Min, ranges[2].Min);
        // Cell counts round up so the grid covers the whole extent: a 10.5-unit span with square
        // size 1 gives 11 cells, the last reaching past the edge.
        width = Mathf.CeilToInt(ranges[0].Length() / SQUARE_SIZE);
        height = Mathf.CeilToInt(ranges[2].Length() / SQUARE_SIZE);
        map = new float[width * height];

        for (int x = 0; x < width; x++)
        {
            for (int z = 0; z < height; z++)
            {
                Vector3 raycastStart = new Vector3(origin[0] + (x + 0.5f) * SQUARE_SIZE,
                                                   10000f,
                                                   origin[1] + (z + 0.5f) * SQUARE_SIZE);
                RaycastHit raycastHit;
                float y;
                // Only the first, topmost hit counts: if it is tagged "To Tall To Stand On", or
                // nothing is hit, the cell becomes positive infinity and nothing below it is
                // considered.
                if (Physics.Raycast(new Ray(raycastStart, -Vector3.up), out raycastHit)
                    && ! raycastHit.collider.gameObject.CompareTag("To Tall To Stand On"))
                {
                    y = raycastHit.point.y;
                }
                else
                {
                    y = float.PositiveInfinity;
                }
                this[x, z] = y;
            }
        }
    }

    public void createDebugMesh()
    {
        Mesh mesh = new Mesh();
        mesh.name = "Height Map Debug Mesh";
        Vector3[] vertices = new Vector3[width * height];
        for (int x = 0; x < width; x++)
        {
            for (int z = 0; z < height; z++)
            {
                float y = this[x, z];
                // Unstandable cells are drawn at a fixed height of 200 instead of producing
                // infinite vertices.
                if (y == float.PositiveInfinity)
                    y = 200f;
                vertices[x + z * width] = new Vector3(origin[0] + (x + 0.5f) * m_squareSize,
                                                      y,
                                                      origin[1] + (z + 0.5f) * m_squareSize);
            }
        }
        mesh.vertices = vertices;
        Vector2[] uvs = new Vector2[width * height];
        for (int x = 0; x < width; x++)
        {
            for (int z = 0; z < height; z++)
                uvs[x + z * width] = new Vector2((float) x / (width - 1), (float) z / (height - 1));
        }
        mesh.uv = uvs;
        // Each cell between four neighbouring samples becomes two triangles, six indices; with
        // width 3, cell (0,0) yields 4,1,0 and 3,4,0.
        int[] triangles = new int[(width - 1) * (height - 1) * 6];
        int trianglesI = 0;
        for (int x = 0; x < width - 1; x++)
        {
            for (int z = 0; z < height - 1; z++)
            {
                triangles[trianglesI++] = (x + 1) + (z + 1) * width;  // vr
                triangles[trianglesI++] = (x + 1) + z * width;  // r
                triangles[trianglesI++] = x + z * width;  // c
                triangles[trianglesI++] = x + (z + 1) * width;  // f
                triangles[trianglesI++] = (x + 1) + (z + 1) * width;  // vr
                triangles[trianglesI++] = x + z * width;  // c
            }
        }
        Utils.Assert(trianglesI == (width - 1) * (height - 1) * 6);
        mesh.triangles = triangles;
        mesh.RecalculateNormals();
        GameObject debugObject = new GameObject("Height Map Debug");
        MeshRenderer meshRenderer = debugObject.AddComponent<MeshRenderer>();
        meshRenderer.shadowCastingMode = UnityEngine.Rendering.ShadowCastingMode.Off;
        meshRenderer.receiveShadows = false;
        meshRenderer.GetComponent<Renderer>().sharedMaterial = new Material(Shader.Find("Diffuse"));
        MeshFilter meshFilter = debugObject.AddComponent<MeshFilter>();
        meshFilter.mesh = mesh;
    }
}
