/*
 * Holds a mesh as parallel per-vertex lists plus two triangle index lists, opaque and transparent,
 * and turns them into Unity Mesh objects. Instances are recycled through a static pool under one
 * lock: getFromPool hands one out, and putToPool clears it before returning it. buildTangents
 * derives tangents from positions, normals and the first UV set. makeUnityMesh writes one mesh
 * with an opaque submesh and a transparent submesh. makeCombinedUnityMesh concatenates many meshes
 * into a single submesh. createGameObject builds a renderer whose material order matches the
 * submesh order makeUnityMesh produces.
 */
using System.Collections.Generic;
using UnityEngine;
using BasicTypes;

namespace SimpleGraphics
{
    public class RenderingTrimesh
    {
        public RenderingTrimesh() { }

        /// <summary>
        /// Entry i of each per-vertex list describes vertex i whenever that list is non-empty. An
        /// empty optional list means the channel is absent.
        /// </summary>
        public List<Vector3> m_vertices = new List<Vector3>();
        public List<Vector3> m_normals = new List<Vector3>();
        public List<Vector4> m_tangents = new List<Vector4>();
        public List<Vector2> m_tex_coords0 = new List<Vector2>();
        public List<Vector2> m_tex_coords1 = new List<Vector2>();
        public List<Color> m_colors = new List<Color>();
        /// <summary>
        /// Triples of indices into m_vertices. These become submesh 0.
        /// </summary>
        public List<int> m_indices = new List<int>();
        /// <summary>
        /// Triangles that makeUnityMesh puts in a separate submesh, which createGameObject pairs
        /// with the transparent material.
        /// </summary>
        public List<int> m_transparent_indices = new List<int>();
        public UnityEngine.Rendering.ShadowCastingMode m_shadowCastingMode;
        public bool m_receive_shadows;
        public Vector3 m_position;
        public string name;

        /// <summary>
        /// Guards both the pool and the two counters, which are only changed inside getFromPool and
        /// putToPool.
        /// </summary>
        static object m_pool_lock = new object();
        static ObjectPool<RenderingTrimesh> m_pool = new ObjectPool<RenderingTrimesh>(() => new RenderingTrimesh());
        public static int m_got_from_pool = 0;
        public static int m_put_to_pool = 0;

        /// <summary>
        /// Empties every list in place and resets the shadow and position settings, so a pooled
        /// instance starts blank. name is not reset.
        /// </summary>
        public void clear()
        {
            m_vertices.Clear();
            m_normals.Clear();
            m_tangents.Clear();
            m_tex_coords0.Clear();
            m_tex_coords1.Clear();
            m_colors.Clear();
            m_indices.Clear();
            m_transparent_indices.Clear();
            m_shadowCastingMode = UnityEngine.Rendering.ShadowCastingMode.Off;
            m_receive_shadows = false;
            m_position = Vector3.zero;
        }

		public static RenderingTrimesh getFromPool()
        {
            lock (m_pool_lock)
            {
                m_got_from_pool++;
                RenderingTrimesh m = m_pool.getObject();
			    return m;
            }
        }

		/// <summary>
		/// The trimesh is cleared inside the lock before it reaches the pool, so its data is gone
		/// once this returns.
		/// </summary>
		public static void putToPool(RenderingTrimesh trimesh)
        {
            lock (m_pool_lock)
            {
                m_put_to_pool++;
                trimesh.clear();
                m_pool.putObject(trimesh);
            }
        }

        /// <summary>
        /// For each triangle in m_indices, works out the object-space directions in which u and v
        /// grow and adds them to all three corners. Each vertex's u direction is then made
        /// orthogonal to its normal. m_tex_coords0 and m_normals need an entry for every vertex.
        /// triangle_count holds the index count, which the loop walks in steps of 3.
        /// </summary>
        public void buildTangents()
        {
            int triangle_count = m_indices.Count;
            int vertex_count = m_vertices.Count;

            Vector3[] tan1 = new Vector3[vertex_count];
            Vector3[] tan2 = new Vector3[vertex_count];

            for (int i = 0; i < triangle_count; i += 3)
            {
                int i1 = m_indices[i + 0];
                int i2 = m_indices[i + 1];
                int i3 = m_indices[i + 2];

                Vector3 v1 = m_vertices[i1];
                Vector3 v2 = m_vertices[i2];
                Vector3 v3 = m_vertices[i3];

                Vector2 w1 = m_tex_coords0[i1];
                Vector2 w2 = m_tex_coords0[i2];
                Vector2 w3 = m_tex_coords0[i3];

                float x1 = v2.x - v1.x;
                float x2 = v3.x - v1.x;
                float y1 = v2.y - v1.y;
                float y2 = v3.y - v1.y;
                float z1 = v2.z - v1.z;
                float z2 = v3.z - v1.z;

                float s1 = w2.x - w1.x;
                float s2 = w3.x - w1.x;
                float t1 = w2.y - w1.y;
                float t2 = w3.y - w1.y;

                // Degenerate UVs make the denominator 0, so such a triangle contributes nothing
                // to its vertices.
                float denom = s1 * t2 - s2 * t1;
                float r = denom != 0.0f ? 1.0f / denom : 0.0f;
                // sdir and tdir solve the edge vectors against the UV deltas. Example: corners
                // (0,0,0), (1,0,0), (0,1,0) with matching UVs give denom 1, sdir (1,0,0) and tdir
                // (0,1,0).
                Vector3 sdir = new Vector3((t2 * x1 - t1 * x2) * r, (t2 * y1 - t1 * y2) * r, (t2 * z1 - t1 * z2) * r);
                Vector3 tdir = new Vector3((s1 * x2 - s2 * x1) * r, (s1 * y2 - s2 * y1) * r, (s1 * z2 - s2 * z1) * r);

                tan1[i1] += sdir;
                tan1[i2] += sdir;
                tan1[i3] += sdir;

                tan2[i1] += tdir;
                tan2[i2] += tdir;
                tan2[i3] += tdir;
            }

            // A new list replaces m_tangents rather than clearing it, and it gets one entry per
            // vertex.
            m_tangents = new List<Vector4>();
            for (int i = 0; i < vertex_count; i++)
            {
                Vector3 n = m_normals[i];
                Vector3 t = tan1[i];

                // Subtracting the part of t along n leaves a tangent perpendicular to the normal
                // before normalizing.
                Vector3 tangent = (t - n * Vector3.Dot(n, t)).normalized;
                Vector4 tt = new Vector4(tangent.x, tangent.y, tangent.z);
                // w is -1 when the accumulated v direction points against cross(n, t), as it does
                // for mirrored UVs. In the example above with n = (0,0,1), cross(n, t) is (0,1,0)
                // and tdir is (0,1,0), so w = 1.
                tt.w = Vector3.Dot(Vector3.Cross(n, t), tan2[i]) < 0.0f ? -1.0f : 1.0f;

                m_tangents.Add(tt);
            }
        }

        public void makeUnityMesh(Mesh unity_mesh)
        {
            // An empty mesh clears the target. A mesh with only transparent indices is still built.
            if ((0 == m_indices.Count && 0 == m_transparent_indices.Count) || 0 == m_vertices.Count)
            {
                unity_mesh.Clear();
                return;
            }

            // The return value is not used. A mismatch is only logged, and the build continues.
            checkSanity();

            MemoryProfiler.CpuProfiler.BeginSample("makeUnityMesh - first part");
            Vector3[] v = m_vertices.ToArray();
            Vector3[] n = m_normals.ToArray();
            MemoryProfiler.CpuProfiler.EndSample();

            MemoryProfiler.CpuProfiler.BeginSample("makeUnityMesh - unity part");
            unity_mesh.Clear();
            unity_mesh.vertices = v;
            unity_mesh.normals = n;

            // Optional channels are written only when present. The Clear above removes any
            // channels left from an earlier build.
            if (0 < m_tex_coords0.Count)
            {
                Vector2[] t0 = m_tex_coords0.ToArray();
                unity_mesh.uv = t0;
            }
            MemoryProfiler.CpuProfiler.EndSample();
            if (0 < m_tex_coords1.Count)
            {
                Vector2[] t1 = m_tex_coords1.ToArray();
                unity_mesh.uv2 = t1;
            }

            if (0 < m_colors.Count)
            {
                // The assignment converts each float Color to a byte-per-channel Color32.
                Color32[] c = new Color32[m_colors.Count];
                for (int i = 0; i < m_colors.Count; i++)
                {
                    c[i] = m_colors[i];
                }
                unity_mesh.colors32 = c;
            }

            if (0 < m_tangents.Count)
            {
                Vector4[] t = m_tangents.ToArray();
                unity_mesh.tangents = t;
            }

            // Opaque triangles take submesh 0 and transparent ones take submesh 1. When only one
            // kind exists, it goes into submesh 0. createGameObject relies on this order.
            if (0 < m_transparent_indices.Count && 0 < m_indices.Count)
            {
                unity_mesh.subMeshCount = 2;
                unity_mesh.SetTriangles(m_indices.ToArray(), 0);
                unity_mesh.SetTriangles(m_transparent_indices.ToArray(), 1);
            }
            else if (0 < m_indices.Count)
            {
                unity_mesh.subMeshCount = 1;
                unity_mesh.SetTriangles(m_indices.ToArray(), 0);
            }
            else if (0 < m_transparent_indices.Count)
            {
                unity_mesh.subMeshCount = 1;
                unity_mesh.SetTriangles(m_transparent_indices.ToArray(), 0);
            }

            // Optimize can reorder the mesh's vertex and index data, so the Unity mesh's vertex
            // order may differ from m_vertices.
            unity_mesh.Optimize();
        }

        /// <summary>
        /// An empty normal or UV list passes the check. Only the first mismatch is logged. Colors
        /// and tangents are not compared.
        /// </summary>
        private bool checkSanity()
        {
            if (m_vertices.Count != m_normals.Count && m_normals.Count > 0)
            {
                Log.Warning("mesh verts: " + m_vertices.Count + ", differs from normals: " + m_normals.Count + ", name: " + name);
                return false;
            }
            else if (m_vertices.Count != m_tex_coords0.Count && m_tex_coords0.Count > 0)
            {
                Log.Warning("mesh verts: " + m_vertices.Count + ", differs from uv0: " + m_tex_coords0.Count + ", name: " + name);
                return false;
            }
            else if (m_vertices.Count != m_tex_coords1.Count && m_tex_coords1.Count > 0)
            {
                Log.Warning("mesh verts: " + m_vertices.Count + ", differs from uv1: " + m_tex_coords1.Count + ", name: " + name);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Copies the first count items of source into destination starting at offset start. The
        /// caller sizes destination.
        /// </summary>
        private static void copyData<T>(int start, int count, T[] destination, List<T> source)
        {
            for (int i = 0; i < count; i++)
            {
                destination[start + i] = source[i];
            }
        }

        /// <summary>
        /// Shifts each index by the number of vertices already copied. Example: if the first source
        /// had 4 vertices, the second source's index 0 becomes 4.
        /// </summary>
        private static void copyIndicesData(int start, int count, int[] destination, List<int> source, int vertex_offset)
        {
            for (int i = 0; i < count; i++)
            {
                destination[start + i] = source[i] + vertex_offset;
            }
        }

        /// <summary>
        /// Only the upper bound is tested, and only the first out-of-range index is logged.
        /// </summary>
        private static bool checkIndices(int[] indices, int num_vertices)
        {
            for (int i = 0; i < indices.Length; i++)
            {
                if (indices[i] >= num_vertices)
                {
                    Log.Warning("index out of range: [" + i + "]: " + indices[i] + " total: " + num_vertices);
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Concatenates the vertices and opaque indices of every source into one single-submesh
        /// mesh. m_transparent_indices are not read. Which optional channels the result has is
        /// decided by sources[0] alone. A later source with fewer entries in a channel leaves
        /// default zero values in its slice.
        /// </summary>
        public static void makeCombinedUnityMesh(List<RenderingTrimesh> sources, Mesh unity_mesh)
        {
            unity_mesh.Clear();
            int overall_num_indices = 0;
            int overall_num_vertices = 0;
            for (int k = 0; k < sources.Count; k++)
            {
                overall_num_indices += sources[k].m_indices.Count;
                overall_num_vertices += sources[k].m_vertices.Count;
                sources[k].checkSanity();
            }
            Log.Warning("combining rmeshes: " + sources.Count + " v: " + overall_num_vertices + ", i: " + overall_num_indices);

            // The mesh was already cleared above, so empty input leaves it empty.
            if (0 == sources.Count || 0 == overall_num_indices || 0 == overall_num_vertices)
            {
                return;
            }


            MemoryProfiler.CpuProfiler.BeginSample("makeCombinedUnityMesh - first part");
            int[] i = new int[overall_num_indices];
            Vector3[] v = new Vector3[overall_num_vertices];
            Vector3[] n = null;
            if (sources[0].m_normals.Count > 0)
            {
                n = new Vector3[overall_num_vertices];
            }
            Vector2[] uv0 = null;
            if (sources[0].m_tex_coords0.Count > 0)
            {
                uv0 = new Vector2[overall_num_vertices];
            }
            Vector2[] uv1 = null;
            if (sources[0].m_tex_coords1.Count > 0)
            {
                uv1 = new Vector2[overall_num_vertices];
            }
            Color[] c = null;
            if (sources[0].m_colors.Count > 0)
            {
                c = new Color[overall_num_vertices];
            }
            Vector4[] t = null;
            if (sources[0].m_tangents.Count > 0)
            {
                t = new Vector4[overall_num_vertices];
            }
            MemoryProfiler.CpuProfiler.EndSample();

            MemoryProfiler.CpuProfiler.BeginSample("makeUnityMesh - copying part");
            // Running offsets into the combined arrays. current_vertices also serves as the index
            // shift for each source.
            int current_indices = 0;
            int current_vertices = 0;
            for (int j = 0; j < sources.Count; j++)
            {
                copyIndicesData(current_indices, sources[j].m_indices.Count, i, sources[j].m_indices, current_vertices);
                copyData<Vector3>(current_vertices, sources[j].m_vertices.Count, v, sources[j].m_vertices);
                if (null != n) copyData<Vector3>(current_vertices, sources[j].m_normals.Count, n, sources[j].m_normals);
                if (null != uv0) copyData<Vector2>(current_vertices, sources[j].m_tex_coords0.Count, uv0, sources[j].m_tex_coords0);
                if (null != uv1) copyData<Vector2>(current_vertices, sources[j].m_tex_coords1.Count, uv1, sources[j].m_tex_coords1);
                if (null != c) copyData<Color>(current_vertices, sources[j].m_colors.Count, c, sources[j].m_colors);
                if (null != t) copyData<Vector4>(current_vertices, sources[j].m_tangents.Count, t, sources[j].m_tangents);
                current_indices += sources[j].m_indices.Count;
                current_vertices += sources[j].m_vertices.Count;
            }
            checkIndices(i, overall_num_vertices);
            MemoryProfiler.CpuProfiler.EndSample();

            MemoryProfiler.CpuProfiler.BeginSample("makeUnityMesh - unity part");
            unity_mesh.vertices = v;
            unity_mesh.normals = n;
            unity_mesh.uv = uv0;
            unity_mesh.uv2 = uv1;
            if (null != c)
            {
                Color32[] c32 = new Color32[c.Length];
                for (int j = 0; j < c.Length; j++)
                {
                    c32[j] = c[j];
                }
                unity_mesh.colors32 = c32;
            }
            else
            {
                unity_mesh.colors32 = null;
            }
            unity_mesh.tangents = t;
            // Triangles are assigned after the vertices so their indices are checked against the
            // new vertex count.
            unity_mesh.triangles = i;
            MemoryProfiler.CpuProfiler.EndSample();

            MemoryProfiler.CpuProfiler.BeginSample("makeUnityMesh - optimize");
            unity_mesh.Optimize();
            MemoryProfiler.CpuProfiler.EndSample();
        }

        /// <summary>
        /// Builds a GameObject with a MeshRenderer and a MeshFilter, fills the filter's mesh
        /// through makeUnityMesh, and gives the renderer one material per submesh in the same
        /// order. With no triangles at all, the mesh is cleared and no materials are assigned.
        /// </summary>
        public GameObject createGameObject(string name, Material opaque, Material transparent)
        {
            GameObject go = new GameObject(name);
            MeshRenderer mr = go.AddComponent<MeshRenderer>();
            mr.shadowCastingMode = m_shadowCastingMode;
            mr.receiveShadows = m_receive_shadows;
            MeshFilter mf = go.AddComponent<MeshFilter>();
            Mesh m = mf.mesh;
            makeUnityMesh(m);
            if (0 < m_transparent_indices.Count && 0 < m_indices.Count)
            {
                go.GetComponent<Renderer>().sharedMaterials = new Material[] { opaque, transparent };
            }
            else if (0 < m_indices.Count)
            {
                go.GetComponent<Renderer>().sharedMaterials = new Material[] { opaque };
            }
            else if (0 < m_transparent_indices.Count)
            {
                go.GetComponent<Renderer>().sharedMaterials = new Material[] { transparent };
            }
            return go;
        }
    }
}
