using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Rendering;

namespace SimpleGraphics
{
    /*
     * GenericMesh is really just a convenient data storage thing, which lets us convert more easily between different
     * data formats. It is kind of like the OpenGL vertex arrays concept, where there are coordinate, texture, etc
     * arrays which support sharing of indices. Actually it is really just like that.
     * */
    public class GenericMesh
    {
        // Whether or not we cast and receive shadows
        public ShadowCastingMode m_shadowCastingMode;
        public bool m_receive_shadows;
        
        // Location of the generic mesh
        public Vector3 m_position = Vector3.zero;
        
        // List of vertices
        public List<Vector3> m_vertices = new List<Vector3>();
        public List<Vector3> m_normals = new List<Vector3>();
        public List<Vector2> m_tex_coords0 = new List<Vector2>();
        public List<Vector2> m_tex_coords1 = new List<Vector2>();
        public List<Color>   m_colors = new List<Color>();
        public List<Vector4> m_tangents = new List<Vector4>();
        
        // Index list for vertices (first one is controlling)
        public List<int> m_vertices_indices = new List<int>();
        public List<int> m_normals_indices = new List<int>();
        public List<int> m_texcoords0_indices = new List<int>();
        public List<int> m_texcoords1_indices = new List<int>();
        public List<int> m_colors_indices = new List<int>();
        public List<int> m_tangents_indices = new List<int>();

        public GenericMesh()
        {
        }
        // Clear the Generic mesh
        public void clear()
        {
            // Resetting also turns shadows off, not only the geometry.
            m_shadowCastingMode = ShadowCastingMode.Off;
            m_receive_shadows = false;
            // The meshes are clear
            m_vertices.Clear();
            m_normals.Clear();
            m_tex_coords0.Clear();
            m_tex_coords1.Clear();
            m_colors.Clear();
            m_tangents.Clear();
            // Build mesh list for indices
            m_vertices_indices.Clear();
            m_normals_indices.Clear();
            m_texcoords0_indices.Clear();
            m_texcoords1_indices.Clear();
            m_colors_indices.Clear();
            m_tangents_indices.Clear();
        }
    }
}
