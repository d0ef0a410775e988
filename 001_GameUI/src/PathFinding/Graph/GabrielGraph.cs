using System.Collections.Generic;
using UnityEngine;

using System;

using PathFinding.Tools;

namespace PathFinding.Graph
{	
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1052:StaticHolderTypesShouldBeSealed", Justification="Not compiled for PC.", Scope="type", Target="PathFinding.Graph.GabrielVertice")]
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1812:AvoidUninstantiatedInternalClasses", Justification="Not compiled for PC.", Scope="type", Target="PathFinding.Graph.GabrielVertice")]
	public class GabrielVertice
    {
        public List<GabrielEdge> edges;
        public Vector3 position;
        public Vector3 rotation;

        public GabrielVertice(Vector3 Position)
        {
            edges = new List<GabrielEdge>();
            position = Position;
            rotation = Vector3.zero;
        }

        public GabrielVertice(Vector3 Position, Vector3 Rotation)
        {
            edges = new List<GabrielEdge>();
            position = Position;
            rotation = Rotation;
        }

        public static float Distance(GabrielVertice A, GabrielVertice B)
        {
            return Vector3.Distance(A.position, B.position);
        }

        public GabrielVertice GetNeighbour(GabrielEdge e)
        {
            if (e.u == this)
            {
                return e.v;
            }
            return e.u;
        }
    }

	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1052:StaticHolderTypesShouldBeSealed", Justification="Not compiled for PC.", Scope="type", Target="PathFinding.Graph.GabrielEdge")]
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1812:AvoidUninstantiatedInternalClasses", Justification="Not compiled for PC.", Scope="type", Target="PathFinding.Graph.GabrielEdge")]
	public class GabrielEdge
    {
        public GabrielVertice u;
        public GabrielVertice v;

        public GabrielEdge(GabrielVertice U, GabrielVertice V)
        {
            u = U;
            v = V;
        }

        public void ConnectVertices()
        {
            u.edges.Add(this);
            v.edges.Add(this);
        }
    }
    
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1064:ExceptionsShouldBePublic", Justification="Not compiled for PC.", Scope="type", Target="PathFinding.Graph.GabrielGraph")]
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1052:StaticHolderTypesShouldBeSealed", Justification="Not compiled for PC.", Scope="type", Target="PathFinding.Graph.GabrielGraph")]
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1812:AvoidUninstantiatedInternalClasses", Justification="Not compiled for PC.", Scope="type", Target="PathFinding.Graph.GabrielGraph")]
	public class GabrielGraph
    {
        public string m_name;
        public List<GabrielVertice> vertices;

        public GabrielGraph(List<GabrielVertice> vertices_list, string name)
        {
            m_name = name;
            connectVertices(vertices_list);
        }

        public static GabrielGraph RetrieveFromLocation(Locations.Location location, string name)
        {
            #if !UNITY_WP8
            if (Locations.ActiveLocation.Get != null && Locations.ActiveLocation.Get.localLoad)
            {
                if (location.m_gabrielGraphs.Count == 0)
                {

                    Log.Info("StartLocalGame.Get.DebugGabrielGraphPositions has elements: " + StartLocalGame.Get.DebugGabrielGraphPositions.Length, Log.ECategory.PATH_FINDING);
                    List<GabrielVertice> list = new List<GabrielVertice>();
                    foreach (var item in StartLocalGame.Get.DebugGabrielGraphPositions)
                    {
                         list.Add(new GabrielVertice(item, new Vector3(0,0,0)));
                    }

                   location.m_gabrielGraphs.Add(new GabrielGraph(list, name));

                    Log.Info("Gabriel created with vertices: " + location.m_gabrielGraphs[0].vertices.Count + " with name: ->" + name + "<-", Log.ECategory.PATH_FINDING);
                }
                return location.m_gabrielGraphs[0];
            }
            #endif

            if (location.m_gabrielGraphs.Count == 0)
            {
                Log.Warning("Trying to get Gabriel Graph (of name " + name + "), but it's impossible, the location does *not* have any Gabriel Graph.");
                return null;
            }

            if (name == null)
            {
                Log.Warning("trying to get Gabriel Graph of null name\nReturning first graph on list instead. Returned graph name: " + location.m_gabrielGraphs[0].m_name);
                return location.m_gabrielGraphs[0];
            }

            foreach (var item in location.m_gabrielGraphs)
            {
                if (item.m_name == name)
                {
                    return item;
                }
            }

            Log.Warning("trying to get Gabriel Graph of given name: " + name + " but such a graph does not exist.\nReturning first graph on list instead. Returned graph name: " + location.m_gabrielGraphs[0].m_name);
            return location.m_gabrielGraphs[0];
        }

        public GabrielVertice getRandomVertex()
        {
            int count = vertices.Count;
            int index = UnityEngine.Random.Range(0, count);

            return vertices[index];
        }

        public GabrielVertice GetClosestVertex(Vector2 positionFlat)
        {
            float bestDistance = float.MaxValue;
            GabrielVertice retVertex = null;

            foreach (var item in vertices)
            {
                float dist = Vector2.Distance(positionFlat, new Vector2(item.position.x, item.position.z));
                if (dist < bestDistance)
                {
                    retVertex = item;
                    bestDistance = dist;
                }
            }

            return retVertex;
        }

        public GabrielVertice getClosestForwardVertex(Vector2 positionFlat, Vector2 forward)
        {
            float bestScore = float.MaxValue;
            GabrielVertice retVertex = null;

            foreach (var item in vertices)
            {
                var diff = new Vector2(item.position.x - positionFlat.x, item.position.z - positionFlat.y);
                float distance = Vector2.Distance(positionFlat, new Vector2(item.position.x, item.position.z));
                float angle = Mathf.Abs(Vector2.Angle(forward, diff));


                float score = distance * 5f + 1.0f * angle;
                if (bestScore > score)
                {
                    retVertex = item;
                    bestScore = score;
                }
            }

            return retVertex;
        }

        public int[,] printOn2DTable(float width, float height)
        {
            int[,] table = new int[Mathf.CeilToInt(width) + 10, Mathf.CeilToInt(height) + 10];
            table.Set2D(0);

            foreach (var v in vertices)
            {
                foreach (var edge in v.edges)
                {
                    ArraysTools.DrawLine(table, new Pair((int)(edge.v.position.x), (int)(edge.v.position.y)),
                      new Pair((int)(edge.u.position.x), (int)(edge.u.position.y)), -42);
                }
            }

            foreach (var v in vertices)
            {
                table.Set2DCircle(new Pair((int)(v.position.x), (int)(v.position.y)), 2, -43);
            }

            return table;
        }

        private void connectVertices(List<GabrielVertice> Vertices)
        {
            vertices = Vertices;

            for (int index1 = 0; index1 < vertices.Count; ++index1)
            {
                GabrielVertice tmpu = vertices[index1];
                for (int index2 = index1 + 1; index2 < vertices.Count; ++index2)
                {
                    GabrielVertice tmpv = vertices[index2];

                    bool join = false;

                    for (int i = 0; i < vertices.Count; ++i)
                    {
                        GabrielVertice tmp = vertices[i];
                        if (i == index1 || i == index2)
                            continue;
                        if (!joinAB(tmpu, tmpv, tmp))
                        {
                            join = true;
                        }
                    }

                    if (!join)
                    {
                        GabrielEdge ge = new GabrielEdge(tmpu, tmpv);
                        ge.ConnectVertices();
                    }
                }
            }
        }

        private bool joinAB(GabrielVertice A, GabrielVertice B, GabrielVertice C)
        {
            float ab = GabrielVertice.Distance(A, B);
            float ac = GabrielVertice.Distance(A, C);
            float bc = GabrielVertice.Distance(B, C);

            float ab2 = ab * ab, ac2 = ac * ac, bc2 = bc * bc;

            bool ret = ab2 < ac2 + bc2;

            return ret;
        }
    }
}
