using System;
using System.Collections.Generic;
using System.Diagnostics;


namespace SimpleGraphics
{
    using UnityEngine;
    using MemoryProfiler;
    /*
     * Converting between the Unity compatible RenderingTrimesh (which is essentially RAM that can go straight to GPU, and won't
     * go any of the realtime stuff (vertex manipulation, euler angles, extra storage, etc), and our GenericMesh, a generalized
     * format for map Mesh generation
     * 
     **/
    public class GenericMeshToRenderingTrimesh
    {
        // Waaay speeding up vertex addition by using a dictionary
        public static int num_converts = 0;
        public static double ms_in_convert = 0;
        private List<VertexPackage> m_used_vertices = new List<VertexPackage>();
        private Dictionary<VertexPackage, int> m_remap_to_used = new Dictionary<VertexPackage, int>(new VertexPackageComparer());

        // Constructor
        public GenericMeshToRenderingTrimesh()
        {
        }
        
        // Add a VP - returns the index to it
        private int addVP(VertexPackage vp)
        {
            // Search if we already have the vp
            int vp_index = -1;
            // Equality of packages means all six index values match.
            bool r = m_remap_to_used.TryGetValue(vp, out vp_index);
            if (r)
            {
                return vp_index;
            }
            
            // Add a new "used" index - if we made it to this point, this vp is not already in
            vp_index = m_used_vertices.Count;
            // Adds a copy because the caller reuses one instance for every corner; storing it
            // directly would change keys already in the dictionary.
            VertexPackage vp_to_add = new VertexPackage()
                                        {
                                            vertex = vp.vertex,
                                            normal = vp.normal,
                                            tex_coord0 = vp.tex_coord0, 
                                            tex_coord1 = vp.tex_coord1,
                                            color = vp.color,
                                            tangent = vp.tangent
                                        };
            m_used_vertices.Add(vp_to_add);
            m_remap_to_used.Add(vp_to_add, vp_index);
            return vp_index;
        }
        
        // Create Rendering Trimesh fastly (all indices match)
        public RenderingTrimesh convertFast(GenericMesh gm, RenderingTrimesh rt)
        {
            CpuProfiler.BeginSample("GenericMeshToRenderingTrimesh.convertFast", true);
            if (rt == null)
            {
                rt = new RenderingTrimesh();
            }
            else
            {
                rt.clear();
            }
            // Empty input returns before EndSample, so the begun profiler sample is left open.
            // Shadow settings are not copied when the input is empty.
            if (gm.m_vertices_indices.Count == 0 || gm.m_vertices.Count == 0)
            {
                Console.WriteLine("converting fast an empty GM: " + gm.m_position);
                return rt;
            }
            // If all indices sizes are not the same, then we can't convert fast
            int num_vertices = gm.m_vertices.Count;
            bool allMatch = true;
            // TexCoords
            if (gm.m_tex_coords0.Count > 0)
                if (num_vertices != gm.m_tex_coords0.Count) allMatch = false;
            if (gm.m_tex_coords1.Count > 0)
                if (num_vertices != gm.m_tex_coords1.Count) allMatch = false;
            // Normals
            if (gm.m_normals.Count > 0)
                if (num_vertices != gm.m_normals.Count) allMatch = false;
            // Colors
            if (gm.m_colors.Count > 0)
                if (num_vertices != gm.m_colors.Count) allMatch = false;
            // Tangents
            if (0 < gm.m_tangents.Count)
                if (num_vertices != gm.m_tangents.Count) allMatch = false;

            // Instead of writing repetitive code, the slow path is now convert
            if (!allMatch)
            {
                // Use regular converter
                return convert(gm, rt);
            }

            // Transfer shadow details
            rt.m_shadowCastingMode = gm.m_shadowCastingMode;
            rt.m_receive_shadows = gm.m_receive_shadows;
            // This many vertices, normals and texcoords
            // Finally, set the trimesh vertex data
            rt.m_vertices.AddRange(gm.m_vertices);
            rt.m_indices.AddRange(gm.m_vertices_indices);
            if (0 < gm.m_normals.Count)
                rt.m_normals.AddRange(gm.m_normals);
            if (0 < gm.m_tex_coords0.Count)
                rt.m_tex_coords0.AddRange(gm.m_tex_coords0);
            if (0 < gm.m_tex_coords1.Count)
                rt.m_tex_coords1.AddRange(gm.m_tex_coords1);
            if (0 < gm.m_colors.Count)
                rt.m_colors.AddRange(gm.m_colors);
            if (0 < gm.m_tangents.Count)
                rt.m_tangents.AddRange(gm.m_tangents);
            
            // Transfer position details
            rt.m_position = gm.m_position;
            
            CpuProfiler.EndSample(true);
            return rt;
        }
        
        // Create Rendering Trimesh from Generic Mesh (this means we can write them in the tools to better formats if we want)
        public RenderingTrimesh convert(GenericMesh gm, RenderingTrimesh reuse_trimesh = null)
        {
            CpuProfiler.BeginSample("GenericMeshToRenderingTrimesh.convert", true);
            RenderingTrimesh rt = null;
            if (reuse_trimesh != null)
            {
                rt = reuse_trimesh;
                rt.clear();
            }
            else
            {
                rt = new RenderingTrimesh();
            }
            // Empty meshes should print with a warning
            if (gm.m_vertices_indices.Count == 0 || gm.m_vertices.Count == 0)
            {
                Log.Warning("converting an empty GM: " + gm.m_position);
                return rt;
            }
            // Transfer shadow details
            rt.m_shadowCastingMode = gm.m_shadowCastingMode;
            rt.m_receive_shadows = gm.m_receive_shadows;
            
            // Reset
            m_used_vertices.Clear();
            m_remap_to_used.Clear();
            
            VertexPackage vp = new VertexPackage();
            // All indices will be the same size because we are using vertex packages (each group of vertex attributes per index)
            int num_indices = gm.m_vertices_indices.Count;
            Stopwatch sw = Stopwatch.StartNew();
            CpuProfiler.BeginSample("Sorting (kind of)", true);

            // Colours and tangents are absent, so both are set to 0 and the comparison is skipped
            // for them.
            if (0 == gm.m_tangents.Count && 0 == gm.m_colors.Count)
            {
                for (int i = 0; i < num_indices; i++)
                {
                    // Indices are cast to 16 bits, so any value above 65535 wraps around and
                    // aliases another vertex.
                    vp.vertex = (UInt16)gm.m_vertices_indices[i];
                    // Optionals
                    if (gm.m_normals.Count == 0)
                    {
                        vp.normal = 0;
                    }
                    else
                    {
                        vp.normal = (UInt16)gm.m_normals_indices[i];
                    }
                    if (gm.m_tex_coords0.Count == 0)
                    {
                        vp.tex_coord0 = 0;
                    }
                    else
                    {
                        vp.tex_coord0 = (UInt16)gm.m_texcoords0_indices[i];
                    }
                    if (gm.m_tex_coords1.Count == 0)
                    {
                        vp.tex_coord1 = 0;
                    }
                    else
                    {
                        vp.tex_coord1 = (UInt16)gm.m_texcoords1_indices[i];
                    }
                    vp.color = 0;
                    vp.tangent = 0;
                    // Identical index tuples share one output vertex. For corners (3,1) and (3,1)
                    // one vertex is written; for (3,1) and (3,2) two are written.
                    rt.m_indices.Add(addVP(vp));
                }
            }
            else
            {
                for (int i = 0; i < num_indices; i++)
                {
                    vp.vertex = (UInt16)gm.m_vertices_indices[i];

                    // Optionals
                    if (gm.m_normals.Count == 0)
                    {
                        vp.normal = 0;
                    }
                    else
                    {
                        vp.normal = (UInt16)gm.m_normals_indices[i];
                    }
                    if (gm.m_tex_coords0.Count == 0)
                    {
                        vp.tex_coord0 = 0;
                    }
                    else
                    {
                        vp.tex_coord0 = (UInt16)gm.m_texcoords0_indices[i];
                    }
                    if (gm.m_tex_coords1.Count == 0)
                    {
                        vp.tex_coord1 = 0;
                    }
                    else
                    {
                        vp.tex_coord1 = (UInt16)gm.m_texcoords1_indices[i];
                    }

                    if (gm.m_colors.Count == 0)
                    {
                        vp.color = 0;
                    }
                    else
                    {
                        vp.color = (UInt16)gm.m_colors_indices[i];
                    }
                    if (gm.m_tangents.Count == 0)
                    {
                        vp.tangent = 0;
                    }
                    else
                    {
                        vp.tangent = (UInt16)gm.m_tangents_indices[i];
                    }
                    rt.m_indices.Add(addVP(vp));
                }
            }
            CpuProfiler.EndSample(true);

            // Now write each item
            foreach (VertexPackage v in m_used_vertices)
            {
                rt.m_vertices.Add(gm.m_vertices[v.vertex]);
            }
            if (gm.m_normals.Count != 0)
            {
                foreach (VertexPackage v in m_used_vertices)
                {
                    rt.m_normals.Add(gm.m_normals[v.normal]);
                }
            }
            if (gm.m_tex_coords0.Count != 0)
            {
                foreach (VertexPackage v in m_used_vertices)
                {
                    rt.m_tex_coords0.Add(gm.m_tex_coords0[v.tex_coord0]);
                }
            }
            if (gm.m_tex_coords1.Count != 0)
            {
                foreach (VertexPackage v in m_used_vertices)
                {
                    rt.m_tex_coords1.Add(gm.m_tex_coords1[v.tex_coord1]);
                }
            }
            if (gm.m_colors.Count != 0)
            {
                foreach (VertexPackage v in m_used_vertices)
                {
                    rt.m_colors.Add(gm.m_colors[v.color]);
                }
            }
            if (gm.m_tangents.Count != 0)
            {
                foreach (VertexPackage v in m_used_vertices)
                {
                    rt.m_tangents.Add(gm.m_tangents[v.tangent]);
                }
            }
            // Records how many vertices were saved. The value is negative when deduplication
            // creates more vertices than the source list had.
            MemProfiler.allocate("Saved vertexes", gm.m_vertices.Count - m_used_vertices.Count);

            sw.Stop();
            TimeSpan t = sw.Elapsed;
            ms_in_convert += t.TotalMilliseconds;
            num_converts++;
            CpuProfiler.EndSample(true);
            
            // Transfer position details
            rt.m_position = gm.m_position;

            return rt;
        }

        // Each vertex/texture coordinate package is an entry into each 
        private class VertexPackage : IComparable<VertexPackage>
        {
            public UInt16 vertex;
            public UInt16 normal;
            public UInt16 tex_coord0;
            public UInt16 tex_coord1;
            public UInt16 tangent;
            public UInt16 color;
            public VertexPackage()
            {
            }
            
            // For comparing the vertices, a static comparison between a and b
            public static int compareInt(int a, int b)
            {
                if (a < b) return -1;
                if (a > b) return 1;
                return 0;
            }
            public int CompareTo(VertexPackage other)
            {
                int r = compareInt(vertex, other.vertex);
                if (r != 0) return r;
                r = compareInt(normal, other.normal);
                if (r != 0) return r;
                r = compareInt(tex_coord0, other.tex_coord0);
                if (r != 0) return r;
                r = compareInt(tex_coord1, other.tex_coord1);
                if (r != 0) return r;
                r = compareInt(color, other.color);
                if (r != 0) return r;
                r = compareInt(tangent, other.tangent);
                return r;
            }
        }

        // For comparing Kernel
        private class VertexPackageComparer : IEqualityComparer<VertexPackage>
        {
            // A constructor that sets the kernel
            public VertexPackageComparer() {}

            public bool Equals(VertexPackage b1, VertexPackage b2)
            {
                if (b1.vertex == b2.vertex &&
                    b1.normal == b2.normal && 
                    b1.tex_coord0 == b2.tex_coord0 && 
                    b1.tex_coord1 == b2.tex_coord1 &&
                    b1.color == b2.color &&
                    b1.tangent == b2.tangent)
                {
                    return true;
                }
                return false;
            }
            
            /// <summary>
            /// Only vertex, normal and texcoord0 feed the hash. Packages that differ only in other
            /// fields collide but stay unequal. Operator precedence makes this v.vertex XOR (normal
            /// + (tex_coord0 &lt;&lt; 16)).
            /// </summary>
            public int GetHashCode(VertexPackage v)
            {
                return (v.vertex ^ v.normal + (v.tex_coord0 << 16)).GetHashCode();
            }
        }
    }
}
