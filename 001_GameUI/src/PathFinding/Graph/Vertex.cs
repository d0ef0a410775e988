using System;
using System.Collections.Generic;
using UnityEngine;
using PathFinding;
using PathFinding.Geometry;

namespace PathFinding.Graph
{
    /// <summary>
    /// Reprezentuje podstawowe właściwości wierzchołka grafowego
    /// </summary>
    public class Vertex
    {
		/// <summary>
		/// Pozycja wierzchołka (x, z)
		/// </summary>
        public PathFinding.Pair position;

		/// <summary>
		/// Krawędzie wychodzące z wierzchołka
		/// </summary>
        public List<Edge> edges; // krawędzie dla wierzchołków

		/// <summary>
		/// Unikalny identyfikator wierzchołka
		/// </summary>
        public int id = idGenerator++; // identyfikator


        /// <summary>
        /// Inicjuje pozycję i krawędzie oraz nadaje unikatowe ID wierzchołka
        /// </summary>
        public Vertex(PathFinding.Pair Position, List<Edge> Edges)
        {
            // The id is assigned in a field initializer, so every instance, including temporary
            // ones, uses up an id.
            position = Position;
            edges = Edges;
        }

        /// <summary>
        /// Generator ID
        /// </summary>
        private static int idGenerator = 0;
        /// <summary>
        /// Resetuj generator
        /// </summary>
        public static void resetGenerator()
        {
            // Call before building a graph that will be serialized, so ids start at 0 and match
            // list indices.
            idGenerator = 0;
        }
        public static int getGenerator()
        {
            return idGenerator;
        }
        /// <summary>
        /// Zwraca sąsiada wierzchołka po danej krawędzi
        /// </summary>
        public Vertex GetNeighbour(Edge e)
        {
            // For a self-loop this returns the vertex itself.
            if (e.u == this) return e.v;
            return e.u;
        }

        /// <summary>
        /// Porównaj wierzchołki po identyfikatorze
        /// </summary>
        internal int CompareTo(Vertex vertice)
        {
            return id.CompareTo(vertice.id);
        }
        public static float Distance(Vertex A, Vertex B)
        {
            return PathFinding.Geometry.Geometry.distance(A.position, B.position);
        }
    }
}
