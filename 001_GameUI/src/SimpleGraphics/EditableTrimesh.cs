/*
 * Turns a RenderingTrimesh's triangle list into a half-edge mesh and can collapse an edge in it.
 * build must run first, because it fills m_faces and m_edges; contractEdge reads only m_edges.
 * m_edges maps each directed (start, end) vertex pair to its half-edge. Each half-edge links to
 * the next and previous half-edges of its triangle and, when the reversed pair exists, to its
 * opposite.
 */
using System;
using System.Collections.Generic;
using BasicTypes;

namespace SimpleGraphics {
    public class EditableTrimesh
    {
        public class HalfEdge
        {
            public HalfEdge next, previous;
            public HalfEdge opposite;
            public Face face;
            public int start_vertex, end_vertex;
	    
	        public HalfEdge()
	        {
	        }
        }
            
        public class Face
        {
            public List<HalfEdge> edges = new List<HalfEdge>();
        
            public Face()
            {
            }
        }
        
        public class Edge
        {
            public EditableTrimesh.HalfEdge[] edges = new EditableTrimesh.HalfEdge[2];
            
            public Edge()
            {
            }
        }
        
        // List to keep track of things
        public List<UnityEngine.Vector3> m_vertices;
        public List<UnityEngine.Vector3> m_normals;
        public List<UnityEngine.Vector2> m_texcoords;
        public List<Face> m_faces;
        /// <summary>
        /// The key is (start_vertex, end_vertex), so each directed edge can appear only once; the
        /// reverse direction is a separate key.
        /// </summary>
        public SortedList<Point2i, HalfEdge> m_edges;
	    public EditableTrimesh()
	    {
	    }
    
        // Create an Editable Trimesh from a RenderingTrimesh
        public void build(RenderingTrimesh rt)
        {   
            m_vertices = new List<UnityEngine.Vector3>(rt.m_vertices);
            m_normals = new List<UnityEngine.Vector3>(rt.m_normals);
            m_texcoords = new List<UnityEngine.Vector2>(rt.m_tex_coords0);
            m_faces = new List<Face>();
            m_edges = new SortedList<Point2i, HalfEdge>();
            int num_indices = rt.m_indices.Count;
            int[] indices = {-1,-1,-1};
            // Indices are read three at a time; a count not divisible by 3 makes the last read run
            // past the end of rt.m_indices.
            for (int i = 0; i < num_indices; i += 3)
            {
                indices[0] = rt.m_indices[i + 0];
                indices[1] = rt.m_indices[i + 1];
                indices[2] = rt.m_indices[i + 2];
                            
                // Add a new face
                Face f = new Face();
                m_faces.Add(f);
                
                // Add Half Edges for start -> end
                for (int j = 0; j < 3; j++)
                {
                    int next_index = (j + 1) % 3;
                    // Build a new half edge
                    HalfEdge he = new HalfEdge(){start_vertex = indices[j], end_vertex = indices[next_index], face = f};
                    // Link to the edges
                    f.edges.Add(he);
                    // Two triangles that list the same directed pair, such as both containing 4→7,
                    // stop the build with an exception; a shared edge is accepted only when the
                    // two triangles run it in opposite directions.
                    if (m_edges.ContainsKey(new Point2i(indices[j], indices[next_index])))
                    {
                        throw new Exception("non manifold trimesh! more than two faces share single edge!");
                    }
                    m_edges.Add(new Point2i(indices[j], indices[next_index]), he);
                }
                
                // Setup linked list
                for (int j = 0; j < 3; j++)
                {
                    int next_index = (j + 1) % 3;
                    f.edges[j].next = f.edges[next_index];
                    f.edges[next_index].previous = f.edges[j];
                }
            }
            // Add opposites
            foreach (Point2i key in m_edges.Keys)
            {
                // Pairs are linked from both sides in one step, so the null check skips a
                // half-edge already reached from its partner. A half-edge whose reversed key is
                // absent keeps a null opposite, as on an open border.
                if (null == m_edges[key].opposite)
                {
                    Point2i opposite = new Point2i(m_edges[key].end_vertex, m_edges[key].start_vertex);
                    if (m_edges.ContainsKey(opposite))
                    {
                        m_edges[key].opposite = m_edges[opposite];
                        m_edges[key].opposite.opposite = m_edges[key];
                    }
                }
            }
        }
        
        /// <summary>
        /// Merges v1 into v0 by removing the triangle on each side of the edge and joining that
        /// triangle's two outside neighbours as opposites. Example with triangle 1,2,3, v0=1 and
        /// v1=2: 1→2, 2→3 and 3→1 leave the map, the outside 3→2 is re-keyed to 3→1, and it becomes
        /// the opposite of 1→3. If neither direction is mapped, nothing changes.
        /// </summary>
        public void contractEdge(int v0, int v1)
        {
            // Contact in one direction
            HalfEdge he0;
            if (m_edges.TryGetValue(new Point2i(v0, v1), out he0))
            {
                // he1 ends at v0 and he2 starts at v1, since they come before and after he0 in its
                // triangle.
                HalfEdge he1 = he0.previous;
                HalfEdge he2 = he0.next;
                // Remove the edges
                m_edges.Remove(new Point2i(he1.start_vertex, he1.end_vertex));
                m_edges.Remove(new Point2i(he2.start_vertex, he2.end_vertex));
                m_edges.Remove(new Point2i(v0, v1));
                if (null != he1.opposite)
                {
                    he1.opposite.opposite = he2.opposite;
                }
                if (null != he2.opposite)
                {
                    he2.opposite.opposite = he1.opposite;
                    // Remove vertex at end of he2.opposite.end
                    // Add it back with end = v0
                    m_edges.Remove(new Point2i(he2.opposite.start_vertex, he2.opposite.end_vertex));
                    he2.opposite.end_vertex = v0;
                    // SortedList.Add throws if another half-edge already uses the new pair.
                    m_edges.Add(new Point2i(he2.opposite.start_vertex, he2.opposite.end_vertex), he2.opposite);
                }
            }
            HalfEdge opp;
            if (m_edges.TryGetValue(new Point2i(v1, v0), out opp))
            {
                // In the triangle on the other side, which holds v1→v0, he0 ends at v1 and he1
                // starts at v0. The outside half-edge leaving v1 is re-keyed to start at v0.
                he0 = opp.previous;
                HalfEdge he1 = opp.next;
                // Remove the edges
                m_edges.Remove(new Point2i(he0.start_vertex, he0.end_vertex));
                m_edges.Remove(new Point2i(he1.start_vertex, he1.end_vertex));
                m_edges.Remove(new Point2i(v1, v0));
                if (null != he0.opposite)
                {
                    he0.opposite.opposite = he1.opposite;
                    // Remap
                    m_edges.Remove(new Point2i(he0.opposite.start_vertex, he0.opposite.end_vertex));
                    he0.opposite.start_vertex = v0;
                    m_edges.Add(new Point2i(he0.opposite.start_vertex, he0.opposite.end_vertex), he0.opposite);
                }
                if (null != he1.opposite)
                {
                    he1.opposite.opposite = he0.opposite;
                }
            }
        }
    }
}
