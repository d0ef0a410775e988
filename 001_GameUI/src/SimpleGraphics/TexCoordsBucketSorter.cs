/*
 * Splits mesh points into output vertices whenever corners sharing a point need different texture
 * coordinates, and optionally different second UVs or tangents. reset must run first. It sets one
 * chain head per point and stores references to the caller's output lists, which add appends to.
 * Each add call walks the point's chain of output vertices and returns the first one whose
 * attributes match within epsilon. If none matches, add appends the attributes as a new output
 * vertex and links it to the end of the chain. The four overloads differ only in which attributes
 * they compare and append.
 */
using System.Collections.Generic;
using UnityEngine;

namespace SimpleGraphics
{
    public class TexCoordsBucketSorter
    {
        /// <summary>
        /// Tolerance for equality: 0.5 and 0.50005 compare equal, while 0.5 and 0.5002 do not.
        /// </summary>
        const float epsilon = 0.0001f;

        public List<Vector2> m_texcoords0;
        public List<Vector2> m_texcoords1;
        public List<Vector4> m_tangents;

        /// <summary>
        /// A node in a point's chain: index is the output vertex (-1 when unused), and next is the
        /// slot of the following node (-1 at the end).
        /// </summary>
        struct IndexNext
        {
            public int index;
            public int next;
        }

        /// <summary>
        /// The first num_points slots are the chain heads, one per point. Extra nodes are appended
        /// after them.
        /// </summary>
        private List<IndexNext> m_uv_remap_indices = new List<IndexNext>();

        public TexCoordsBucketSorter() { }

        /// <summary>
        /// The lists are stored by reference, not copied. Output indices continue from whatever the
        /// lists already hold, so lists that add extends together must start at equal lengths.
        /// </summary>
        public void reset(int num_points, List<Vector2> texcoords0, List<Vector2> texcoords1, List<Vector4> tangents)
        {
            m_uv_remap_indices.Clear();
            for (int i = 0; i < num_points; i++)
            {
                m_uv_remap_indices.Add(new IndexNext() {index = -1, next = -1});
            }
            m_texcoords0 = texcoords0;
            m_texcoords1 = texcoords1;
            m_tangents = tangents;
        }

        /// <summary>
        /// Returns 0 when a and b differ by at most epsilon. This equality is not transitive.
        /// </summary>
        static int compareFloat(float a, float b)
        {
            if (a - b < -epsilon)
            {
                return -1;
            }
            else if (a - b > epsilon)
            {
                return 1;
            }
            return 0;
        }

        /// <summary>
        /// Lexicographic comparison: y decides only when the x values compare equal.
        /// </summary>
        static int compareVector2(Vector2 a, Vector2 b)
        {
            int c = compareFloat(a.x, b.x);
            if (c == 0)
            {
                return compareFloat(a.y, b.y);
            }
            return c;
        }

        static int compareVector4(Vector4 a, Vector4 b)
        {
            int c = compareFloat(a.x, b.x);
            if (c == 0)
            {
                c = compareFloat(a.y, b.y);
                if (c == 0)
                {
                    c = compareFloat(a.z, b.z);
                    if (c == 0)
                    {
                        c = compareFloat(a.w, b.w);
                    }
                }
            }
            return c;
        }

        /// <summary>
        /// Trace with reset(2, empty list): add(0, (0,0)) finds head 0 unused and returns 0. add(0,
        /// (1,0)) misses, links a node at slot 2, and returns 1. A repeat of add(0, (1,0)) follows
        /// head 0 to slot 2 and returns 1 again. point has to be below num_points.
        /// </summary>
        public int add(int point, Vector2 uv0)
        {
            int target_index = -1;
            int index = point;
            while (m_uv_remap_indices[index].index != -1)
            {
                int found_index = m_uv_remap_indices[index].index;
                if (0 == compareVector2(m_texcoords0[found_index], uv0))
                {
                    return found_index;
                }
                else if (-1 == m_uv_remap_indices[index].next)
                {
                    // List<T>'s indexer returns a copy of a struct, so the node is replaced whole
                    // to set next to the slot added on the next line.
                    m_uv_remap_indices[index] = new IndexNext() {index = found_index, next = m_uv_remap_indices.Count};
                    target_index = m_texcoords0.Count;
                    m_texcoords0.Add(uv0);
                    m_uv_remap_indices.Add(new IndexNext() {index = target_index, next = -1});
                    return target_index;
                }
                else
                {
                    index = m_uv_remap_indices[index].next;
                }
            }
            target_index = m_texcoords0.Count;
            m_texcoords0.Add(uv0);
            m_uv_remap_indices[index] = new IndexNext() {index = target_index, next = -1};
            return target_index;
        }

        /// <summary>
        /// Matches only when both UV sets agree. The new index is taken from m_texcoords1.Count,
        /// which equals m_texcoords0.Count only if the two lists grow in step.
        /// </summary>
        public int add(int point, Vector2 uv0, Vector2 uv1)
        {
            int target_index = -1;
            int index = point;
            while (m_uv_remap_indices[index].index != -1)
            {
                int found_index = m_uv_remap_indices[index].index;
                if (0 == compareVector2(m_texcoords0[found_index], uv0) && 0 == compareVector2(m_texcoords1[found_index], uv1))
                {
                    return found_index;
                }
                else if (-1 == m_uv_remap_indices[index].next)
                {
                    m_uv_remap_indices[index] = new IndexNext() {index = found_index, next = m_uv_remap_indices.Count};
                    target_index = m_texcoords1.Count;
                    m_texcoords0.Add(uv0);
                    m_texcoords1.Add(uv1);
                    m_uv_remap_indices.Add(new IndexNext() {index = target_index, next = -1});
                    return target_index;
                }
                else
                {
                    index = m_uv_remap_indices[index].next;
                }
            }
            target_index = m_texcoords1.Count;
            m_texcoords0.Add(uv0);
            m_texcoords1.Add(uv1);
            m_uv_remap_indices[index] = new IndexNext() {index = target_index, next = -1};
            return target_index;
        }

        /// <summary>
        /// Matches only when uv0 and the tangent agree, including the tangent's w component.
        /// m_tangents must grow in step with m_texcoords0.
        /// </summary>
        public int add(int point, Vector2 uv0, Vector4 tangent)
        {
            int target_index = -1;
            int index = point;
            while (m_uv_remap_indices[index].index != -1)
            {
                int found_index = m_uv_remap_indices[index].index;
                if (0 == compareVector2(m_texcoords0[found_index], uv0) && 0 == compareVector4(m_tangents[found_index], tangent))
                {
                    return found_index;
                }
                else if (-1 == m_uv_remap_indices[index].next)
                {
                    m_uv_remap_indices[index] = new IndexNext() {index = found_index, next = m_uv_remap_indices.Count};
                    target_index = m_texcoords0.Count;
                    m_texcoords0.Add(uv0);
                    m_tangents.Add(tangent);
                    m_uv_remap_indices.Add(new IndexNext() {index = target_index, next = -1});
                    return target_index;
                }
                else
                {
                    index = m_uv_remap_indices[index].next;
                }
            }
            target_index = m_texcoords0.Count;
            m_texcoords0.Add(uv0);
            m_tangents.Add(tangent);
            m_uv_remap_indices[index] = new IndexNext() {index = target_index, next = -1};
            return target_index;
        }

        /// <summary>
        /// Matches only when all three attributes agree. All three lists are appended together, so
        /// their lengths have to stay equal.
        /// </summary>
        public int add(int point, Vector2 uv0, Vector2 uv1, Vector4 tangent)
        {
            int target_index = -1;
            int index = point;
            while (m_uv_remap_indices[index].index != -1)
            {
                int found_index = m_uv_remap_indices[index].index;
                if (0 == compareVector2(m_texcoords0[found_index], uv0) && 0 == compareVector2(m_texcoords1[found_index], uv1) && 0 == compareVector4(m_tangents[found_index], tangent))
                {
                    return found_index;
                }
                else if (-1 == m_uv_remap_indices[index].next)
                {
                    m_uv_remap_indices[index] = new IndexNext() {index = found_index, next = m_uv_remap_indices.Count};
                    target_index = m_texcoords1.Count;
                    m_texcoords0.Add(uv0);
                    m_texcoords1.Add(uv1);
                    m_tangents.Add(tangent);
                    m_uv_remap_indices.Add(new IndexNext() {index = target_index, next = -1});
                    return target_index;
                }
                else
                {
                    index = m_uv_remap_indices[index].next;
                }
            }
            target_index = m_texcoords1.Count;
            m_texcoords0.Add(uv0);
            m_texcoords1.Add(uv1);
            m_tangents.Add(tangent);
            m_uv_remap_indices[index] = new IndexNext() {index = target_index, next = -1};
            return target_index;
        }
    }
}
