using System;
using System.Collections.Generic;

namespace SimpleGraphics
{
    /*
     * Convert Trimesh to our normal format for rendering
     * 
     **/
    public class EditableTrimeshToRenderingTrimesh
    {
        // Used in reconstruction into VPackages
        private List<int> m_used_vertices = new List<int>();
        /// <summary>
        /// Maps an original vertex number to its new compact index; m_used_vertices holds the
        /// reverse mapping.
        /// </summary>
        private SortedList<int, int> m_remap_to_used = new SortedList<int, int>();

        // Constructor
        public EditableTrimeshToRenderingTrimesh()
        {
        }
        
        // Add a vertex - returns the index to it
        private int addVertex(int vertex)
        {
            // Search if we already have the vertex
            int vertex_index = m_remap_to_used.IndexOfKey(vertex);
            // Reuses the compact index for a vertex that was already added, so a shared corner is
            // written once.
            if (vertex_index != -1)
            {
                return m_remap_to_used.Values[vertex_index];
            }

            // Add a new "used" index - if we made it to this point, this vertex is not already in
            vertex_index = m_used_vertices.Count;
            m_used_vertices.Add(vertex);
            m_remap_to_used.Add(vertex, vertex_index);
            return vertex_index;
        }
        
        // Create a rendering trimesh from an editable trimesh
        public RenderingTrimesh convert(EditableTrimesh source)
        {
            RenderingTrimesh destination = new RenderingTrimesh();
            
            // Reset everyone
            m_used_vertices.Clear();
            m_remap_to_used.Clear();
            // Indexed like m_edges.Keys; -1 means not yet emitted, otherwise it holds the number
            // of the output triangle.
            List<int> processed_half_edges = new List<int>();
            for (int i = 0; i < source.m_edges.Keys.Count; i++)
            {
                processed_half_edges.Add(-1); 
            }
            
            destination.m_indices = new List<int>();
        
            int key_index = 0;
            
            // Keys are sorted, so the order of output triangles follows (start, end) order rather
            // than the original face order.
            foreach (BasicTypes.Point2i hdkey in source.m_edges.Keys)
            {
                if (processed_half_edges[key_index] == -1)
                {
                    // Previous number of indices
                    int current_index = destination.m_indices.Count / 3;
                    EditableTrimesh.HalfEdge outer_he = source.m_edges[hdkey];
                    while (true)
                    {
                        destination.m_indices.Add( addVertex(outer_he.start_vertex) );
                        // Get the index of the outer edge key
                        int outer_hdkey = source.m_edges.IndexOfKey( new BasicTypes.Point2i(outer_he.start_vertex, outer_he.end_vertex));
                        // Marks every edge of the cycle so the other two keys of this face are
                        // skipped.
                        processed_half_edges[outer_hdkey] = current_index;
                        outer_he = outer_he.next;
                        // Stops once the cycle returns to its starting half-edge. A broken next
                        // link would make this loop forever or throw.
                        if (outer_he == source.m_edges[hdkey]) break;
                    }
                }
                key_index++;
            }
            
            destination.m_vertices = new List<UnityEngine.Vector3>();
            destination.m_normals = new List<UnityEngine.Vector3>();
            destination.m_tex_coords0 = new List<UnityEngine.Vector2>();
            
            // All three attribute lists are indexed by the same number, so the source lists must
            // be equal in length.
            foreach (int vertex_index in m_used_vertices)
            {
                destination.m_vertices.Add(source.m_vertices[vertex_index]);
                destination.m_normals.Add(source.m_normals[vertex_index]);
                destination.m_tex_coords0.Add(source.m_texcoords[vertex_index]);
            }
                    
            return destination;
        }
    }
}
