/*
 * Holds a position, a normal and a texture coordinate along with an index. Packages are ordered by
 * comparing those three fields component by component within a tolerance, so near-equal values
 * sort as equal.
 */
using System;
using UnityEngine;

namespace SimpleGraphics
{
    /*
     * A vertex with its normal and texture coordinate, which can be compared roughly
     * */
    public class VertexPackage : IComparable<VertexPackage>
    {
        // Epsilon for comparing floats
        public const float epsilon = 0.0001f;
        
        public int index;
        public Vector3 vertex;
        public Vector3 normal;
        public Vector2 tex_coord;
        
        // Constructor
        public VertexPackage(int i, Vector3 v, Vector3 n, Vector2 t)
        {
            index = i;
            vertex = v;
            normal = n;
            tex_coord = t;
        }
        
        // For comparing floats roughly
        public static int compareFloat(float a, float b)
        {
            // Differences within epsilon count as equal: compareFloat(1.0f, 1.00005f) gives 0,
            // while comparing 1.0f with 1.0002f gives -1.
            if (a - b < -epsilon) return -1;
            if (a - b > epsilon) return 1;
            return 0;
        }
        
        // Compare two Vector2
        public static int compareVector2(Vector2 a, Vector2 b)
        {
            int r = compareFloat(a.x, b.x);
            if (r == 0)
            {
                return compareFloat(a.y, b.y);
            }
            return r;
        }
        
        // Compare two Vector3
        public static int compareVector3(Vector3 a, Vector3 b)
        {
            int r = compareFloat(a.x, b.x);
            if (r != 0) return r;
            r = compareFloat(a.y, b.y);
            if (r != 0) return r;
            return compareFloat(a.z, b.z);
        }
        
        /// <summary>
        /// Compares position first, then normal, then texture coordinate. Index plays no part, so
        /// packages with different indices can still compare as 0.
        /// </summary>
        public int CompareTo(VertexPackage other)
        {
            int r = compareVector3(vertex, other.vertex);
            if (r != 0) return r;
            r = compareVector3(normal, other.normal);
            if (r != 0) return r;
            return compareVector2(tex_coord, other.tex_coord);
        }
    }
}
