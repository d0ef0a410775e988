/*
 * Wraps two Vector2 values as one sortable key, ordered by v.x, then v.y, then v2.x, then v2.y,
 * each compared with a tolerance of 0.0001. The first coordinate that differs by more than the
 * tolerance decides, and the pair compares equal only when all four are within it.
 */
using UnityEngine;

namespace SimpleGraphics
{
    public class Vector2PairComparer : System.IComparable<Vector2PairComparer>
    {
        public const float epsilon = 0.0001f;
        public Vector2 v;
        public Vector2 v2;
        public static int compareFloat(float a, float b)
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
        public int CompareTo(Vector2PairComparer other)
        {
            int dx = compareFloat(v.x, other.v.x);
            if (dx != 0)
            {
                return dx;
            }
            dx = compareFloat(v.y, other.v.y);
            if (dx != 0)
            {
                return dx;
            }
            dx = compareFloat(v2.x, other.v2.x);
            if (dx != 0)
            {
                return dx;
            }
            return compareFloat(v2.y, other.v2.y);
        }
    }
}
