/*
 * Wraps a Vector2 so it can be sorted or used as a sorted key, ordering by x and then y.
 * Coordinates within 0.0001 of each other compare as equal, so (1.00005, 2) and (1, 2) are the
 * same key.
 */
using UnityEngine;

namespace SimpleGraphics
{
    public class Vector2Comparer : System.IComparable<Vector2Comparer>
    {
        public const float epsilon = 0.0001f;
        public Vector2 v;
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
        public int CompareTo(Vector2Comparer other)
        {
            int dx = compareFloat(v.x, other.v.x);
            if (dx == 0)
            {
                return compareFloat(v.y, other.v.y);
            }
            return dx;
        }
    }
}
