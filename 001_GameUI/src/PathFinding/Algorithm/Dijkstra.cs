/*
 * Finds a low-cost route between two grid positions on a shared graph, with costs that punish
 * sharp turns and, by a random factor, straying from the straight start–end line. The constructor
 * attaches both positions to the graph, validates them, plants a temporary dummy vertex behind the
 * start so the first move already has a heading, and seeds the queue. calculatePath runs the
 * search, rebuilds the route into m_path and detaches the temporary vertices and edge from the
 * shared graph. If the constructor throws after joining, ClearGraphState undoes the joins; after a
 * completed search it does nothing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PathFinding.Graph;
using UnityEngine;
using PathFinding.Geometry;
using PathFinding.Tools;

namespace PathFinding.Algorithm
{
    class Dijkstra
    {
        /// <summary>
        /// Set by calculatePath once the route is built and the graph detached; ClearGraphState
        /// checks it so the detach is not repeated.
        /// </summary>
        public bool m_isComputed;
        /// <summary>
        /// True after construction; cleared just before throwing when the graph is null or
        /// checkInput finds a problem.
        /// </summary>
        public bool m_isInitialized;

        private Vertex m_startVertex;
        private Vertex m_endVertex;
        private Graph.Graph m_graph;
        private float m_costExponent;
        /// <summary>
        /// Links the dummy vertex to the start; kept so it can be removed from the start vertex's
        /// edge list afterwards.
        /// </summary>
        private Edge m_artificialEdge;
        /// <summary>
        /// Route from start to end, both included, or empty if the end was never reached; null
        /// until calculatePath runs.
        /// </summary>
        public List<Vertex> m_path;

        /// <summary>
        /// Priority queue keyed by tentative distance; Key sorts in descending order so the
        /// cheapest entry is always last. A vertex may sit here several times with different
        /// distances, because older entries are not removed when a better one is found.
        /// </summary>
        private SortedList<Key, Vertex> m_dijkstraQueue = new SortedList<Key, Vertex>();

        class VertexAndDistance
        {
            public Vertex v;
            public float d;
        }

        /// <summary>
        /// Keyed by vertex id; holds the best distance and predecessor found so far. An entry with
        /// a null predecessor marks where getPath's back-trace stops.
        /// </summary>
        private Dictionary<int, VertexAndDistance> m_previousDistanceDictionary = new Dictionary<int, VertexAndDistance>();

        private MinMax m_rangeAstar = new MinMax();

        public Dijkstra(Graph.Graph graph, Pair startPosition, Pair endPosition, Vector2 startingVector, float costExponent, RLETextureInPlace validTexture, MinMax aStarRandomization)
        {
            System.Random rand = new System.Random();

            // Shifts the exponent by a whole number from -5 to 5 (Next() % 11 gives 0..10), so
            // repeated searches on the same input can prefer different routes.
            costExponent += ((rand.Next() % 11) - 5) * 1f;

            m_rangeAstar = aStarRandomization;

            m_isComputed = false;
            m_isInitialized = true;

            if (graph == null)
            {
                m_isComputed = false;
                m_isInitialized = false;

                throw new System.Exception("No graph exists. Probably CompassCreator wasn't initialized\n");
            }

            // Joins start and end to the graph before validation, so a failed check must still
            // undo those joins, which the catch does before rethrowing.
            setMembers(graph, startPosition, endPosition, costExponent, validTexture);
            try
            {
                checkInput();
            }
            catch
            {
                ClearGraphState();
                throw;
            }
            fillDictionaries(startingVector);
        }

        /// <summary>
        /// Gathers every problem into one message before throwing, so a single exception reports
        /// all of them: an endpoint outside the graph's X/Z range, or an endpoint with no edges
        /// after joining.
        /// </summary>
        void checkInput()
        {
            string dijkstraLogObject = string.Empty;
            int ASTAR = 1;
            bool error = false;

            if (!Geometry.Geometry.isInside(m_startVertex.position, m_graph.m_RangeX, m_graph.m_RangeZ) ||
                    !Geometry.Geometry.isInside(m_endVertex.position, m_graph.m_RangeX, m_graph.m_RangeZ))
                    dijkstraLogObject += ASTAR + " // Dijkstra starting or ending point was outside map!!! Start: " + m_startVertex.position + " End: " + m_endVertex.position + "\n";

            if (m_startVertex.edges.Count == 0)
                dijkstraLogObject += ASTAR + " // Starting vertice has no incident edges. Start: " + m_startVertex.position + " End: " + m_endVertex.position + "\n";

            if (m_endVertex.edges.Count == 0)
                dijkstraLogObject += ASTAR + " // Ending vertice has no incident edges. Start: " + m_startVertex.position + " End: " + m_endVertex.position + "\n";

            error = dijkstraLogObject != string.Empty ;

            if (error)
            {
                m_isComputed = false;
                m_isInitialized = false;

                throw new System.Exception(dijkstraLogObject);
            }
        }

        public bool calculatePath()
        {
            while (m_dijkstraQueue.Count > 0)
            {
                // The cheapest entry is last because of Key's reversed order; removing from the
                // end also avoids shifting the list.
                int lastIndex = m_dijkstraQueue.Count - 1;
                Vertex vertex = m_dijkstraQueue.Values[lastIndex];

                m_dijkstraQueue.RemoveAt(lastIndex);

                // Stopping when the end is popped leaves its distance and predecessor final in the
                // dictionary.
                if (vertex == m_endVertex)
                {
                    break;
                }

                // Uses the stored best distance and predecessor rather than the key's distance, so
                // a stale duplicate entry is expanded with current values.
                VertexAndDistance ptAndDistance = m_previousDistanceDictionary[vertex.id];
                Vertex prev = ptAndDistance.v;
                float prevDistance = ptAndDistance.d;


                for (int i = 0; i < vertex.edges.Count; i++)
                {
                    Edge edge = vertex.edges[i];

                    Vertex targetVertex = vertex.GetNeighbour(edge);
                    // The turn cost depends on the predecessor, so from the start vertex the dummy
                    // behind it makes the first step cost relative to startingVector.
                    float angleWeight = calculateTransitionWeight(prev.position, vertex.position, targetVertex.position, m_costExponent);

                    float distanceFromLine = getDistanceFromLinePath(targetVertex.position);

                    // Adds a detour penalty: the perpendicular distance from the start–end line
                    // times a value from m_rangeAstar.Random().
                    float randomEdgeWeight = edge.weight + (distanceFromLine * m_rangeAstar.Random());

                    float newDistance = prevDistance + (randomEdgeWeight * angleWeight);

                    float oldDistance = Mathf.Infinity;
                    VertexAndDistance previous = null;
                    if (m_previousDistanceDictionary.TryGetValue(targetVertex.id, out previous))
                        oldDistance = previous.d;

                    // Only strict improvements are stored; since a vertex's distance only drops,
                    // its queue keys stay distinct, which matters because SortedList.Add throws on
                    // a duplicate key.
                    if (oldDistance > newDistance)
                    {
                        m_previousDistanceDictionary[targetVertex.id] = new VertexAndDistance { v = vertex, d = newDistance };

                        Key key = new Key(newDistance, targetVertex);
                        m_dijkstraQueue.Add(key, targetVertex);
                    }
                }
            }

            // If the end was never reached the dictionary has no entry for it and getPath returns
            // an empty list.
            m_path = getPath(m_previousDistanceDictionary, m_endVertex);

            // Removes this search's dummy edge and joined endpoints so the shared graph no longer
            // carries them.
            m_startVertex.edges.Remove(m_artificialEdge);
            m_graph.unsnapFromGraph(m_startVertex);
            m_graph.unsnapFromGraph(m_endVertex);

            m_isComputed = true;

            return true;
        }

        /// <summary>
        /// Undoes the joins only when calculatePath has not already done so; List.Remove simply
        /// returns false if the artificial edge was never added.
        /// </summary>
        public void ClearGraphState()
        {
            if (!m_isComputed)
            {
                m_graph.unsnapFromGraph(m_startVertex);
                m_graph.unsnapFromGraph(m_endVertex);
                m_startVertex.edges.Remove(m_artificialEdge);
                m_isComputed = false;
            }
        }

        void setMembers(Graph.Graph graph, Pair startPosition, Pair endPosition, float costExponent, RLETextureInPlace validTexture)
        {
            m_graph = graph;
            m_startVertex = graph.joinToGraph(startPosition, graph.maxDistance, validTexture);
            m_endVertex = graph.joinToGraph(endPosition, graph.maxDistance, validTexture);
            m_costExponent = costExponent;
           
            m_previousDistanceDictionary.Clear();
            m_dijkstraQueue.Clear();
        }


        void fillDictionaries(Vector2 startingVector)
        {
            addDummy(startingVector);

            m_dijkstraQueue.Add(new Key(m_previousDistanceDictionary[m_startVertex.id].d, m_startVertex), m_startVertex);
        }

        void addDummy(Vector2 startingVector)
        {
            Vector2 normStarting = startingVector.normalized;
            // Places the dummy about 20 units behind the start, against startingVector. Example:
            // (3,0) normalizes to (1,0), Ceiling gives (20,0), so the dummy sits at start − (20,0)
            // and a move from start toward +x counts as going straight.
            Pair artifical = m_startVertex.position - new Pair((int)Math.Ceiling(normStarting.x * 20), (int)Math.Ceiling(normStarting.y * 20));

            Vertex v = new Vertex(artifical, new List<Edge>());
            m_artificialEdge = new Edge(v, m_startVertex, 1);
            v.edges.Add(m_artificialEdge);
            m_startVertex.edges.Add(m_artificialEdge);
            // The null predecessor stops getPath here, and the zero distances mean the dummy adds
            // no cost.
            m_previousDistanceDictionary[v.id] = new VertexAndDistance { d = 0, v = null };
            m_previousDistanceDictionary[m_startVertex.id] = new VertexAndDistance { d = 0, v = v };
        }

        /// <summary>
        /// Multiplier for turning at B when coming from A and heading to C. temp equals (1 − cos
        /// θ)/2 for the angle ABC, so sqrtTemp is sin(θ/2). Going straight (θ = 180°) gives 1; a
        /// right angle gives √2 to the power a, e.g. 2 for a = 2; a full reversal gives sqrtTemp 0
        /// and the fixed 1000.
        /// </summary>
        float calculateTransitionWeight(Pair A, Pair B, Pair C, float a)
        {
            Vector2 BA = new Vector2(A.x - B.x, A.y - B.y);
            Vector2 BC = new Vector2(C.x - B.x, C.y - B.y);

            BA.Normalize();
            BC.Normalize();

            float temp = (Vector2.Dot(BA, BC) - 1f) * (-0.5f);
            float sqrtTemp = Mathf.Sqrt(temp);
            float weight;

            if (sqrtTemp > 0.001f)
            {
                weight = Mathf.Pow(1f / sqrtTemp, ((float)(a)));
            }
            else
            {
                weight = 1000;
            }

            return weight;
        }

        /// <summary>
        /// Walks predecessors back from the end until a null predecessor or a missing entry. The
        /// last item added is the dummy, or the end itself when unreachable, and is dropped;
        /// reversing yields start to end, or an empty list.
        /// </summary>
        List<Vertex> getPath(Dictionary<int, VertexAndDistance> previous, Vertex end)
        {
            List<Vertex> path = new List<Vertex>();

            while (true)
            {
                path.Add(end);

                VertexAndDistance ptAndDist = null;
                if (previous.TryGetValue(end.id, out ptAndDist))
                {
                    if (ptAndDist.v == null)
                    {
                        break;
                    }
                    else
                    {
                        end = ptAndDist.v;
                    }
                }
                else
                {
                    break;
                }
            }

            path.RemoveAt(path.Count - 1);
            path.Reverse();

            return path;

        }

        /// <summary>
        /// Perpendicular distance from position to the infinite line through start and end, as |ax
        /// + by + c| / √(a² + b²). Example: start (0,0), end (10,0), position (5,3): yComp 0, xComp
        /// 10, c 0, result 30 / 10 = 3.
        /// </summary>
        private float getDistanceFromLinePath(Pair position)
        {
            float x2 = m_startVertex.position.x;
            float y2 = m_startVertex.position.y;
            float x1 = m_endVertex.position.x;
            float y1 = m_endVertex.position.y;

            float yComp = -(y1 - y2);
            float xComp = x1 - x2;
            float c = ((-y2 * x1) + (y2 * x2) + (y1 * x2) - (y2 * x2));

            float distance = ((yComp * position.x) + (xComp * position.y) + c) / Mathf.Sqrt((yComp * yComp) + (xComp * xComp));

            return Math.Abs(distance);
        }

        /// <summary>
        /// CompareTo compares other against this, so larger distances sort first and the smallest
        /// ends up last; equal distances are split by vertex id, also descending. Example: (3, id
        /// 7), (1, id 9), (1, id 4) sort in that order, so (1, id 4) is taken next.
        /// </summary>
        private struct Key : IComparable<Key>
        {
            public int vertexId;
            public float distance;

            public Key(float distance, Vertex v)
            {
                vertexId = v.id;
                this.distance = distance;
            }

            public Key(float distance, int vertexId)
            {
                this.vertexId = vertexId;
                this.distance = distance;
            }

            public override bool Equals(object obj)
            {
                if (obj is Key)
                {
                    Key other = ((Key)obj);
                    return other.vertexId == vertexId && other.distance == distance;
                }

                return base.Equals(obj);
            }

            public override int GetHashCode()
            {
                return vertexId.GetHashCode() ^ distance.GetHashCode();
            }

            public int CompareTo(Key other)
            {
                int cmp = other.distance.CompareTo(this.distance); return cmp == 0 ? other.vertexId.CompareTo(this.vertexId) : cmp;
            }
        }
    }
}
