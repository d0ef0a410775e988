/*
 * Builds a grid of layer numbers over an access map. Blocked cells get 1 and open cells start at
 * the highest layer. Bands of intermediate layers are then painted outward from the blocked areas,
 * so a cell's value grows with its distance from obstacles. Each band comes from contours of the
 * previous layer that border higher cells: every cell within m_widthLayers of those contours is
 * lowered, and then a majority smoothing pass runs. GetLayerHulls is public so graph building can
 * walk the same contours in traversal order.
 */
using System.Collections.Generic;
using UnityEngine;
using PathFinding;
using PathFinding.Layers;

namespace PathFinding.Layers
{
    /// <summary>
    /// Mapa warstw: każdy punkt mapy
    /// przynależy do piętra lub jest niedostepny
    /// </summary>
    public class LayerMap
    {
        /// <summary>
        /// Indexed [x, z], where x is below m_width and z is below m_height.
        /// </summary>
        public int[,] m_layerMap;
        public int m_width, m_height, m_numberLayers, m_highestLayer;
        public float m_widthLayers, m_resolution;
        public int m_firstCrossableLayer = 1, m_obstacleLayer = 1;

        public LayerMap(AccessMap accessMap, int numberLayers, float widthLayers)
        {
            m_resolution = accessMap.m_resolution;
            m_height = accessMap.m_height; 
            m_width = accessMap.m_width; 
            // With numberLayers = 3, both values are 4, so bands 2 and 3 are painted and untouched
            // open cells keep 4.
            m_numberLayers = numberLayers + 1; 
            m_highestLayer = numberLayers + 1;
            m_widthLayers = widthLayers;

            m_layerMap = new int[m_width, m_height];
            string s = string.Format("hei {0}, wid {1}, numblay{2}, highlay{3}, widlay{4}", m_height, m_width, m_numberLayers, m_highestLayer, m_widthLayers);
            Log.Info(s, Log.ECategory.PATH_FINDING);
            for (int i = 0; i < m_height; i++)
            {
                for (int j = 0; j < m_width; j++)
                {
                    if (accessMap[j, i])
                    {
                        this[j, i] = m_highestLayer;
                    }
                    else
                    {
                        this[j, i] = 1;
                    }
                }
            }

            CreateLayers();

        }


        public int this[int x, int z]
        {
            get { return m_layerMap[x, z]; }
            set { m_layerMap[x, z] = value; }
        }


        public int this[Pair p]
        {
            get { return m_layerMap[p.x, p.y]; }
            set { m_layerMap[p.x, p.y] = value; }
        }

        /// <summary>
        /// Bands are built in increasing order because band i is traced from cells of value i-1,
        /// which the previous iteration painted; band 2 starts from the obstacles at 1.
        /// </summary>
        private void CreateLayers()
        {
            for (int i = 2; i < m_numberLayers; i++)
            {
                CreateLayer(i);
                SmoothLayer(i, m_widthLayers / 3f);
            }
        }

        /// <summary>
        /// Each non-obstacle cell that is not on the border is replaced by the majority layer
        /// around it. The update is in place, so cells visited later see values already changed in
        /// this pass.
        /// </summary>
        private void SmoothLayer(int i, float radius)
        {
            for (int j = 1; j < m_height - 1; j++)
            {
                for (int k = 1; k < m_width - 1; k++)
                {
                    if (this[k, j] == 1) continue;
                    this[k, j] = Overwhelmed(new Pair(k, j), radius);
                }
            }
        }

        /// <summary>
        /// Returns the first layer that holds more than half of the circle, by integer percent.
        /// With 13 points, 7 of layer 3 give 53 and win, while 6 give 46 and do not. If no layer
        /// has a majority, the cell keeps its value.
        /// </summary>
        private int Overwhelmed(Pair p, float radius)
        {
            var circlePoints = PathFinding.Geometry.Geometry.PointsInCircle
                (p, radius, m_width, m_height);
            int[] numbOfLayers = new int[m_highestLayer + 1];
            ArraysTools.Set1D(numbOfLayers, 0);
            int nop = circlePoints.Count;
            foreach (var cp in circlePoints) numbOfLayers[this[cp]]++;
            for (int i = 0; i < numbOfLayers.Length; i++)
            {
                int per = 100 * numbOfLayers[i] / nop;
                if (per > 50)
                {
                    return i;
                }
            }
            return this[p];
        }

        /// <summary>
        /// Every point of every contour paints a circle, so overlapping circles form a continuous
        /// band about m_widthLayers wide.
        /// </summary>
        private void CreateLayer(int layer)
        {

            var layerHulls = GetLayerHulls(layer);
            foreach (var contour in layerHulls)
            {
                foreach (var cp in contour) PaintLowerAroundPoint(cp, layer);
            }
        }

        /// <summary>
        /// Seeds along the four borders are tried before interior seeds, so a contour that touches
        /// the map edge starts from an edge cell. The shared vis array puts each cell in at most
        /// one contour.
        /// </summary>
        public Queue<Queue<Pair>> GetLayerHulls(int layer)
        {
            bool[,] vis = new bool[m_width, m_height];
            ArraysTools.Set2D(vis, false);
            Queue<Queue<Pair>> layerHulls = new Queue<Queue<Pair>>();

            for (int i = 0; i < m_width; i++)
            {
                if (!vis[i, 0] && this[i, 0] == layer - 1 && ContactsHigherLayer(new Pair(i, 0)))
                {
                    var q = GetNextHullAtPoint(new Pair(i, 0), vis);
                    layerHulls.Enqueue(q);
                }
                if (!vis[i, m_height - 1] && this[i, m_height - 1] == layer - 1 && ContactsHigherLayer(new Pair(i, m_height - 1)))
                {
                    var q = GetNextHullAtPoint(new Pair(i, m_height - 1), vis);
                    layerHulls.Enqueue(q);
                }
            }

            for (int i = 0; i < m_height; i++)
            {
                if (!vis[0, i] && this[0, i] == layer - 1 && ContactsHigherLayer(new Pair(0, i)))
                {
                    var q = GetNextHullAtPoint(new Pair(0, i), vis);
                    layerHulls.Enqueue(q);
                }
                if (!vis[m_width - 1, i] && this[m_width - 1, i] == layer - 1 && ContactsHigherLayer(new Pair(m_width - 1, i)))
                {
                    var q = GetNextHullAtPoint(new Pair(m_width - 1, i), vis);
                    layerHulls.Enqueue(q);
                }
            }

            for (int i = 0; i < m_width; i++)
            {
                for (int j = 0; j < m_height; j++)
                {
                    if (!vis[i, j] && this[i, j] == layer - 1 && ContactsHigherLayer(new Pair(i, j)))
                    {
                        Queue<Pair> hull = GetNextHullAtPoint(new Pair(i, j), vis);
                        layerHulls.Enqueue(hull);
                    }
                }
            }

            return layerHulls;
        }

        private Queue<Pair> GetNextHullAtPoint(Pair point, bool[,] vis)
        {
            return GetNextHullAtPointDFS(point, vis);
        }

        /// <summary>
        /// Iterative depth-first walk: stack holds the current path and stackAdj holds, in step,
        /// the neighbours each path point still has to try. A neighbour joins when it is unvisited,
        /// borders a higher cell and has the start point's value, so the queue lists contour cells
        /// in discovery order.
        /// </summary>
        private Queue<Pair> GetNextHullAtPointDFS(Pair point, bool[,] vis)
        {
            var stackAdj = new Stack<Queue<Pair>>();
            var stack = new Stack<Pair>();
            var contour = new Queue<Pair>();
            float radius = 1.0f;

            stack.Push(point);
            contour.Enqueue(point);
            var adjacentPointsQ = PathFinding.Geometry.Geometry.PointsInCircleQ
                (point, radius, m_width, m_height);
            stackAdj.Push(adjacentPointsQ);
            vis[point.x, point.y] = true;

            while (stack.Count > 0)
            {
                var currentStackTop = stackAdj.Peek();

                if (currentStackTop.Count == 0)
                {
                    stack.Pop();
                    stackAdj.Pop();
                    continue;
                }

                var sibling = currentStackTop.Dequeue();
                if (this.ContactsHigherLayer(sibling) && !vis[sibling.x, sibling.y] && this[point] == this[sibling])
                {
                    contour.Enqueue(sibling);
                    vis[sibling.x, sibling.y] = true;
                    adjacentPointsQ = PathFinding.Geometry.Geometry.PointsInCircleQ
                        (sibling, radius, m_width, m_height);
                    stack.Push(sibling);
                    stackAdj.Push(adjacentPointsQ);
                }
            }
            return contour;
        }

        private bool ContactsHigherLayer(Pair point)
        {
            var circlePoints = PathFinding.Geometry.Geometry.PointsInCircle(point, 1.9f, m_width, m_height);
            foreach (var cp in circlePoints)
            {
                if (this[cp] > this[point]) return true;
            }
            return false;
        }

        /// <summary>
        /// Only lowers values, so obstacle cells and cells already in a lower band are kept, and
        /// where circles from several contours overlap the smallest layer remains.
        /// </summary>
        private void PaintLowerAroundPoint(Pair point, int layer)
        {
            var circlePoints = PathFinding.Geometry.Geometry.PointsInCircle(point, m_widthLayers, m_width, m_height);
            foreach (var cp in circlePoints)
            {
                if (this[cp] > layer)
                {
                    this[cp] = layer;
                }
            }
        }
    }
}
