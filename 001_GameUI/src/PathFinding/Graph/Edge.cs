/*
 * A weighted edge between two Vertex objects. Identity comes from a per-instance id taken from a
 * static counter, so two edges with the same endpoints and weight are still unequal. GetLength
 * uses grid positions and ignores weight.
 */
using System;
using PathFinding.Geometry;

namespace PathFinding.Graph
{
    public class Edge
    {
        public float weight;
        public Vertex u;
        public Vertex v;
        /// <summary>
        /// The field initializer runs before the constructor body, so each new Edge takes the next
        /// counter value.
        /// </summary>
        public int id = idGenerator++;

        static int idGenerator = 0;
        public Edge(Vertex U, Vertex V, float Weight)
        {
            weight = Weight;
            u = U;
            v = V;
        }

        public float GetLength()
        {
            return Geometry.Geometry.distance(u.position, v.position);
        }

        public override bool Equals(object obj)
        {
            if (obj is Edge)
            {
                Edge other = (Edge)obj;
                return this.id == other.id;
            }
            return base.Equals(obj);
        }

        public override int GetHashCode()
        {
            return id.GetHashCode();
        }
    }
}
