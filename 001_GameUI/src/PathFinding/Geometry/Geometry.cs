/*
 * Helpers for an integer grid of Pair cells and float Vec2 vectors: bounds and distance tests, a
 * heading angle, collecting cells within a radius, and vector angles. Two line rasterizers are
 * included. LineEnumerator samples unit steps along a float direction and truncates to cells.
 * LineCalculator is an incremental Bresenham walker that the caller drives with next after reset.
 * Vec2 is a small mutable class with value equality.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Linq;
using UnityEngine;

namespace PathFinding.Geometry
{
    public static class Geometry
    {
        /// <summary>
        /// Half-open grid bounds: indices run from 0 to w−1 and from 0 to h−1.
        /// </summary>
        public static bool isInside(Pair p, int w, int h)
        {
            return (p.x >= 0 && p.x < w && p.y >= 0 && p.y < h);
        }

        public static float distance(Pair a, Pair b)
        {
            int xDelta = a.x - b.x;
            int yDelta = a.y - b.y;
            return Mathf.Sqrt(xDelta * xDelta + yDelta * yDelta);
        }

        public static float Distance(Vector2 a, Vector2 b)
        {
            return Vector2.Distance(a, b);
        }

        /// <summary>
        /// Atan2 gets x first and y second, so the angle in degrees is measured from the +y axis
        /// toward +x. B−A = (0,1) gives 0°, (1,0) gives 90° and (−1,0) gives −90°.
        /// </summary>
        public static float GetRotation(Vector2 A, Vector2 B)
        {
            var xDelta = B.x - A.x;
            var yDelta = B.y - A.y;

            return Mathf.Atan2(xDelta, yDelta) * Mathf.Rad2Deg;
        }

        /// <summary>
        /// Scans the square of side 2·ceil(radius)+1 around point, row by row (y offset outer, x
        /// offset inner), and keeps cells inside the grid within Euclidean radius. Radius 1 yields
        /// 5 cells: the centre and its 4 neighbours, while diagonals at about 1.414 are excluded.
        /// </summary>
        public static List<Pair> PointsInCircle(Pair point, float radius, int width, int height)
        {
            List<Pair> result = new List<Pair>();
            int treshold = (int)Math.Ceiling(radius);
            for (int i = -treshold; i <= treshold; i++)
            {
                for (int j = -treshold; j <= treshold; j++)
                {
                    Pair testPos = point + new Pair(j, i);
                    if (isInside(testPos, width, height) && distance(point, testPos) <= radius)
                    {
                        result.Add(testPos);
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Same scan and order as PointsInCircle, delivered as a queue so callers dequeue cells in
        /// row-major order.
        /// </summary>
        public static Queue<Pair> PointsInCircleQ(Pair point, float radius, int width, int height)
        {
            Queue<Pair> result = new Queue<Pair>();
            int treshold = (int)Mathf.Ceil(radius);
            for (int i = -treshold; i <= treshold; i++)
            {
                for (int j = -treshold; j <= treshold; j++)
                {
                    Pair tmp = point + new Pair(j, i);
                    if (isInside(tmp, width, height) && distance(point, tmp) <= radius)
                    {
                        result.Enqueue(tmp);
                    }
                }
            }
            return result;
        }

        /**
         * @param p1, p2, p3 the Pair points
         * @return angle from vectors p2p1 to p2p3 in radians
         * @note p2 is the central point
         */

        public static float GetAngle(Pair p1, Pair p2, Pair p3)
        {
            // Vectors run from the central p2 to p1 and to p3; the result is unsigned, in [0, π].
            Vec2 v1 = new Vec2(p2, p1), v2 = new Vec2(p2, p3);
            Vec2 vn1 = v1.normalized(), vn2 = v2.normalized();
            return Mathf.Acos(DotProduct(vn1, vn2));
        }

        public static float GetAngle(Vec2 A, Vec2 B)
        {
            Vec2 An = A.normalized();
            Vec2 Bn = B.normalized();
            return Mathf.Acos(DotProduct(An, Bn));
        }

        public static float DotProduct(Vec2 A, Vec2 B)
        {
            return A.x * B.x + A.y * B.y;
        }

        /// <summary>
        /// Steps from start toward end in unit-length increments and truncates each sample to a
        /// cell with (int).
        /// </summary>
        public class LineEnumerator : IEnumerable<Pair>
        {
            private Pair m_start;
            private Pair m_end;

            public LineEnumerator(Pair start, Pair end)
            {
                m_start = start;
                m_end = end;
            }

            IEnumerator IEnumerable.GetEnumerator()
            {
                return GetEnumerator();
            }

            // Enumerates the result.
            public IEnumerator<Pair> GetEnumerator()
            {
                float vecX = m_end.x - m_start.x;
                float vecY = m_end.y - m_start.y;
                float len = Mathf.Sqrt(vecX * vecX + vecY * vecY);

                // Because coordinates are integers, a length under 1 means start equals end; only
                // end is yielded.
                if (len < 1)
                {
                    yield return m_end;
                    yield break;
                }
                float dx = vecX / len;
                float dy = vecY / len;
                int i = 0;
                // Samples i = 0 up to the last integer below len, so the end cell is yielded only
                // if an earlier sample lands on it, and cells can repeat. For (0,0)→(3,4): len 5,
                // step (0.6,0.8) gives (0,0),(0,0),(1,1),(1,2),(2,3).
                while (i < len)
                {
                    yield return new Pair((int)(m_start.x + dx * i), (int)(m_start.y + dy * i));
                    i++;
                }
                yield break;
            }
        }

        /// <summary>
        /// Integer Bresenham line walker. reset prepares the state and each next call emits one
        /// cell and advances.
        /// </summary>
        public class LineCalculator
        {
            private Pair m_start;
            private Pair m_end;

            private bool m_steep;
            private int x0;
            private int x1;
            private int y0;
            private int y1;
            private int dX;
            private int dY;
            private int err;
            private int ystep;
            private int x;
            private int y;

            public LineCalculator(Pair start, Pair end)
            {
                reset(start, end);
            }

            private void Swap<T>(ref T left, ref T right)
            {
                T temp = left;
                left = right;
                right = temp;
            }

            public void reset(Pair start, Pair end)
            {
                m_start = start;
                m_end = end;

                x0 = m_start.x;
                y0 = m_start.y;
                x1 = m_end.x;
                y1 = m_end.y;
                // For steep lines x and y are swapped, so the loop always advances along the major
                // axis; next swaps them back on output.
                m_steep = Math.Abs(y1 - y0) > Math.Abs(x1 - x0);

                if (m_steep)
                {
                    Swap(ref x0, ref y0);
                    Swap(ref x1, ref y1);
                }

                // The endpoints are ordered so that x increases, so cells may come out from end to
                // start.
                if (x0 > x1)
                {
                    Swap(ref x0, ref x1);
                    Swap(ref y0, ref y1);
                }

                dX = x1 - x0;
                dY = Math.Abs(y1 - y0);
                // Starting the error at half of dX centres the rounding of the minor axis.
                err = (dX / 2);
                ystep = ((y0 < y1) ? 1 : -1);
                y = y0;
                x = x0;
            }

            /// <summary>
            /// Writes the current cell to p, then advances. The call that returns false still
            /// writes the last cell, x1. For (0,0)→(3,1), calls write (0,0),(1,0),(2,1) returning
            /// true, then (3,1) returning false.
            /// </summary>
            public bool next(ref Pair p)
            {
                if (m_steep)
                {
                    p.x = y;
                    p.y = x;
                }
                else
                {
                    p.x = x;
                    p.y = y;
                }
                if (x < x1)
                {
                    x++;
                    err -= dY;
                    if (err < 0)
                    {
                        y += ystep;
                        err += dX;
                    }
                    return true;
                }
                return false;
            }
        }
    }
    /// <summary>
    /// Mutable float vector whose equality compares components exactly.
    /// </summary>
    public class Vec2
    {
        public float x;
        public float y;

        public Vec2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }

        public Vec2(Vector2 vec)
        {
            x = vec.x;
            y = vec.y;
        }

        public Vec2(Pair p1, Pair p2)
        {
            x = p2.x - p1.x;
            y = p2.y - p1.y;
        }

        /// <summary>
        /// Two Vec2 are equal only when both components match bit-for-bit in float comparison;
        /// non-Vec2 objects are never equal.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (!(obj is Vec2)) return false;
            Vec2 p = (Vec2)obj;
            return this == p;
        }

        public float Length()
        {
            return Mathf.Sqrt(x * x + y * y);
        }

        public override int GetHashCode()
        {
            int hash = 0;
            hash += x.GetHashCode();
            hash += y.GetHashCode();
            return hash;
        }

        public override string ToString()
        {
            return String.Format("({0},{1})", x, y);
        }

        /// <summary>
        /// Divides by the length, so a zero vector gives NaN components.
        /// </summary>
        public Vec2 normalized()
        {
            float d = Mathf.Sqrt(x * x + y * y);
            return new Vec2(x / d, y / d);
        }

        public static Vec2 operator -(Vec2 x, Vec2 y)
        {
            return new Vec2(x.x - y.x, x.y - y.y);
        }

        public static Vec2 operator +(Vec2 x, Vec2 y)
        {
            return new Vec2(x.x + y.x, x.y + y.y);
        }

        public static bool operator ==(Vec2 x, Vec2 y)
        {
            return x.x == y.x && x.y == y.y;
        }

        public static bool operator !=(Vec2 x, Vec2 y)
        {
            return x.x != y.x || x.y != y.y;
        }

        /// <summary>
        /// Each ordering operator is true if either component satisfies it, so for (1,3) and (2,2)
        /// both &lt; and &gt; are true, and &gt;= and &lt;= are defined as their negations.
        /// </summary>
        public static bool operator >(Vec2 A, Vec2 B)
        {
            return A.x > B.x || A.y > B.y;
        }

        public static bool operator <(Vec2 A, Vec2 B)
        {
            return A.x < B.x || A.y < B.y;
        }
        public static bool operator >=(Vec2 A, Vec2 B)
        {
            return !(A < B);
        }
        public static bool operator <=(Vec2 A, Vec2 B)
        {
            return !(A > B);
        }
    }
}
