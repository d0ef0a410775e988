/*
 * A grid-space navigation graph held as Vertex and Edge lists, with a grid extent, obstacle
 * radius, resolution and maximum distance. cloneMe and concatenate build new lists but share the
 * Vertex and Edge objects. joinToGraph temporarily inserts a start vertex wired to nearby
 * vertices, with weights from EdgeWeightCalculator, and unsnapFromGraph removes such a vertex, so
 * the two are used as a pair. printOn2DTable and getVerticesInWorldCoords are for display and
 * world mapping.
 */
using System;
using System.Collections.Generic;
using PathFinding.Geometry;
using PathFinding.Layers;
using System.Diagnostics.CodeAnalysis;
using PathFinding.Tools;
using System.Linq;
using UnityEngine;

namespace PathFinding.Graph
{
    [SuppressMessage("Microsoft.Performance", "CA1812:AvoidUninstantiatedInternalClasses", Justification="Not compiled for PC.", Scope="type", Target="PathFinding.Graph.Graph")]
	[SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", Justification="Not compiled for PC.")]
	public class Graph
    {
        public int m_RangeX, m_RangeZ;
        public float m_invalidObstacleRadius, m_resolution;
        public float maxDistance;

        public List<Vertex> vertices;
        public List<Edge> edges;

        public Graph(List<Vertex> Vertices, List<Edge> Edges)
        {
            vertices = Vertices;
            edges = Edges;
        }

        public Graph()
        {
            vertices = new List<Vertex>();
            edges = new List<Edge>();
        }

        /// <summary>
        /// Shallow: the clone's lists are new, but its vertices and edges are the same objects, so
        /// changing a vertex's edges shows in both graphs.
        /// </summary>
        public Graph cloneMe()
        {
            Graph clone = new Graph();
            clone.vertices.AddRange(vertices);
            clone.edges.AddRange(edges);
            return clone;
        }

        /// <summary>
        /// If either graph is null, the other is returned as the same instance, not a copy.
        /// </summary>
        public static Graph concatenate(Graph x, Graph y)
        {
            List<Vertex> concatVertices = new List<Vertex>();
            List<Edge> concatEdges = new List<Edge>();


            if (x == null)
            {
                return y;
            }
            if (y == null)
            {
                return x;
            }

            // Vertices or edges are merged only when both lists are non-null; otherwise that list
            // in the result is empty.
            if (x.vertices != null && y.vertices != null)
            {
                concatVertices.AddRange(x.vertices);
                concatVertices.AddRange(y.vertices);
            }

            if (x.edges != null && y.edges != null)
            {
                concatEdges.AddRange(x.edges);
                concatEdges.AddRange(y.edges);
            }

            return new Graph(concatVertices, concatEdges);
        }
        /// <summary>
        /// Draws edges with -42 on a copy of the layer map, so the LayerMap itself is not modified.
        /// </summary>
        public int[,] printOn2DTable(LayerMap layerMap)
        {
            int[,] table = (layerMap.m_layerMap).copy2d();

            foreach (var v in vertices)
            {
                foreach (var edge in v.edges)
                {
                    ArraysTools.DrawLine(table, edge.v.position, edge.u.position, -42);
                }
            }

            // Vertex marks are drawn after every line, so they overwrite edge marks where they
            // overlap.
            foreach (var v in vertices)
            {
                table.Set2DCircle(v.position, 2, -43);
            }

            return table;
        }

        /// <summary>
        /// Looks up the scene's MeshTerrain at each call; entries 0 and 2 of its collider ranges
        /// serve as the world X and Z ranges.
        /// </summary>
        public List<Vector2> getVerticesInWorldCoords()
        {
            List<Vector2> retList = new List<Vector2>();
            MeshTerrain terrain = UnityEngine.Object.FindObjectOfType<MeshTerrain>();
            MinMax[] ranges = terrain.gameObject.colliderRanges();

            foreach (var item in this.vertices)
            {
                retList.Add(vertexPositionToWorldCoord(item, ranges[0], ranges[2]));
            }

            return retList;
        }

        /// <summary>
        /// Grid x in [0, m_RangeX] maps to world X and grid y in [0, m_RangeZ] maps to world Z
        /// through Utils.MapRange.
        /// </summary>
        private Vector2 vertexPositionToWorldCoord(Vertex vertex, MinMax worldRangeX, MinMax worldRangeZ)
        {
            return new Vector2(
                Utils.MapRange(vertex.position.x, 0f, m_RangeX, worldRangeX.Min, worldRangeX.Max),
                Utils.MapRange(vertex.position.y, 0f, m_RangeZ, worldRangeZ.Min, worldRangeZ.Max));
        }

        /// <summary>
        /// Creates a vertex at position and connects it to every existing vertex closer than
        /// threshold whose computed weight is finite. The vertex is appended even if it gets no
        /// edges and is returned so it can later be removed with unsnapFromGraph.
        /// </summary>
        public Vertex joinToGraph(Pair position, float threshold, Tools.RLETextureInPlace validTexture)
        {
            var edgeCalculator = new GraphCreator.EdgeWeightCalculator(this.m_RangeX, this.m_RangeZ, validTexture);

            float maxAngle = (float)(Math.PI / 4.0);
            float smallest = float.MaxValue;
            Vertex startVertex = new Vertex(position, new List<Edge>());
            foreach (var v in vertices)
            {
                var distance = Geometry.Geometry.distance(position, v.position);
                if (distance < smallest)
                {
                    smallest = distance;
                }
                if (distance <
                    threshold)              // create inside connection between start vertices (all start connections will be created, none deleted)
                {
                    // The weight uses the graph's obstacle radius and a π/4 angle limit; positive
                    // infinity means no passable connection, and then no edge is made.
                    var weight = edgeCalculator.calculateEdgeWeight(position, v.position, m_invalidObstacleRadius, maxAngle);
                    if (!float.IsPositiveInfinity(weight))
                    {
                        Edge e = new Edge(startVertex, v, weight);
                        startVertex.edges.Add(e);
                        v.edges.Add(e);
                    }
                }
            }
            // New edges go only into the two endpoints' edge lists, not into the graph's edges
            // list.
            vertices.Add(startVertex);
            return startVertex;
        }

        /// <summary>
        /// Removes v's edges from each neighbour, then clears v and drops it from vertices, undoing
        /// joinToGraph. Edge removal matches by edge id.
        /// </summary>
        public void unsnapFromGraph(Vertex v)
        {
            for (int i = 0; i < v.edges.Count; ++i)
            {
                Edge e = v.edges[i];
                Vertex u = v.GetNeighbour(e);
                u.edges.Remove(e);
            }
            v.edges.Clear();
            vertices.Remove(v);
        }
    }
}
