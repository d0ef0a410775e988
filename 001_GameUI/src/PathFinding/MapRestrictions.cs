/*
 * Holds movement limits derived from an angle and a map resolution, plus helpers for filling,
 * copying and drawing into 2D grids. DrawPath draws each segment with DrawLine and marks points
 * with Set2DCircle, which writes the circle's points clipped to the array bounds.
 */
using System.Collections.Generic;
using UnityEngine;

namespace PathFinding
{
    public class MapRestrictions
    {
        public float m_maxSlope;
        public float m_maxObstacleRadius;
        private float m_degreeAngle;
        private float m_resolution;

        public MapRestrictions(float degreeAngle, float resolution, float radiusMultiplier = 1.5f)
        {
            m_degreeAngle = degreeAngle;
            m_resolution = resolution;
            // Degrees become radians before the tangent: 45 degrees at resolution 0.5 gives 0.5 *
            // tan(π/4) = 0.5.
            var slope = m_resolution * (float)System.Math.Tan(2f * Mathf.PI * (m_degreeAngle / 360f));
            // With resolution 0.5 and the default multiplier: ceil(1 / 0.5) = 2, times 1.5 gives
            // 3, plus 0.01 gives 3.01.
            var radiusAround = Mathf.Ceil(1f / m_resolution) * radiusMultiplier + 0.01f;
            m_maxSlope = slope;
            m_maxObstacleRadius = radiusAround;
        }
    }

    public static class ArraysTools
    {
        public static void Set1D<T>(T[] table, T value)
        {
            for (int i = 0; i < table.Length; i++)
            {
                table[i] = value;
            }

        }

        public static void Set2D<T>(this T[,] table, T value)
        {
            for (int i = 0; i < table.GetLength(0); i++)
            {
                for (int j = 0; j < table.GetLength(1); j++)
                {
                    table[i, j] = value;
                }
            }
        }
        public static char[,] bool2Dtochar2D(bool[,] boolTab, char trueChar, char falseChar)
        {
            int w = boolTab.GetLength(0);
            int h = boolTab.GetLength(1);
            char[,] charTab = new char[w, h];
            for (int i = 0; i < w; i++)
            {
                for (int j = 0; j < h; j++)
                {
                    if (boolTab[i, j])
                    {
                        charTab[i, j] = trueChar;
                    }
                    else {
                        charTab[i, j] = falseChar;
                    }
                }
            }
            return charTab;
        }

        public static Triple[,] bool2DtoTriple2D(bool[,] boolTab)
        {
            int w = boolTab.GetLength(0);
            int h = boolTab.GetLength(1);
            Triple[,] outTab = new Triple[w, h];
            return outTab;
        }

        public static void Set2DCircle<T>(this T[,] table, Pair point, float radius, T value)
        {
            // The array's own dimensions are passed as bounds, so points outside the array are not
            // written.
            var circle = PathFinding.Geometry.Geometry.PointsInCircle(point, radius, table.GetLength(0), table.GetLength(1));
            foreach (var p in circle)
            {
                table[p.x, p.y] = value;
            }
        }

        /// <summary>
        /// Steps from B toward A in unit steps and truncates each coordinate. For B = (0, 0) and A
        /// = (3, 4), the distance is 5 and it writes (0, 0) twice, then (1, 1), (1, 2) and (2, 3),
        /// leaving A unwritten. When A equals B, nothing is written.
        /// </summary>
        public static void DrawLine<T>(T[,] table, Pair A, Pair B, T value)
        {
            float dx = A.x - B.x;
            float dy = A.y - B.y;

            float distance = Mathf.Sqrt(dx * dx + dy * dy);

            float normx = dx / distance;
            float normy = dy / distance;

            for (int i = 0; i < distance; i++)
            {
                var cPoint = new Pair((int)(B.x + normx * i), (int)(B.y + normy * i));
                table[cPoint.x, cPoint.y] = value;
            }
        }

        public static int[,] copy2d(this int[,] array2D)
        {
            int[,] copy = new int[array2D.GetLength(0), array2D.GetLength(1)];
            for (int i = 0; i < array2D.GetLength(0); i++)
            {
                for (int j = 0; j < array2D.GetLength(1); j++)
                {
                    copy[i, j] = array2D[i, j];
                }
            }
            return copy;
        }
        private static List<Pair> extractPairPath(List<PathFinding.Graph.Vertex> path)
        {
            var pairpath = new List<Pair>();
            foreach (var p in path)
            {
                pairpath.Add(p.position);
            }
            return pairpath;
        }

        public static void DrawPath<T>(T[,] table, List<PathFinding.Graph.Vertex> vertices, T startValue, T lineValue, T dotValue)
        {
            var extracted = extractPairPath(vertices);
            DrawPath(table, extracted, startValue, lineValue, dotValue);
        }
        /// <summary>
        /// The start gets a radius-3 circle. Each segment's line is drawn before a radius-2 dot at
        /// its first point, so the dot covers the line's start and the centre of the start circle.
        /// The last point gets no dot.
        /// </summary>
        public static void DrawPath<T>(T[,] table, List<Pair> points, T startValue, T lineValue, T dotValue)
        {
            if (points.Count == 0) return;
            Set2DCircle(table, points[0], 3, startValue);
            for (int i = 1; i < points.Count; i++)
            {
                var pp = points[i - 1];
                var cp = points[i];
                DrawLine(table, pp, cp, lineValue);
                Set2DCircle(table, points[i - 1], 2, dotValue);
            }

        }
    }
}
