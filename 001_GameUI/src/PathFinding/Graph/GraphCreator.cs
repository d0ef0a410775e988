namespace PathFinding.Graph
{
    using System;
    using System.Collections.Generic;
    using UnityEngine;
    using PathFinding;
    using PathFinding.Geometry;
    using PathFinding.Layers;
    using PathFinding.Tools;
    /// <summary>
    /// Tworzy całkowity graf z wieloma krawędziami oraz wieloma wierzchołkami
    /// </summary>
    class GraphCreator
    {
        /// <summary>
        /// Scores a straight segment between two graph positions by sampling the valid texture
        /// along it; one instance reuses a single line calculator, so calls must not overlap.
        /// </summary>
        public class EdgeWeightCalculator
        {
            // parametry grafu
            private float graphWidth;
            private float graphHeight;
            private RLETextureInPlace validTexture;
            // kalkulator linii
            private Geometry.LineCalculator
               lineCalculator;

            /// <summary>
            /// Konstruktor typu EdgeWeightCalculator
            /// </summary>
            /// <param name="graphWidth"></param>
            /// <param name="graphHeight"></param>
            /// <param name="validTexture"></param>
            public EdgeWeightCalculator(float graphWidth, float graphHeight, RLETextureInPlace validTexture)
            {
                this.graphWidth = graphWidth;
                this.graphHeight = graphHeight;
                this.validTexture = validTexture;
                // kalkulator linii
                this.lineCalculator = new Geometry.LineCalculator(new Pair(0, 0), new Pair(0, 0));
            }

            /// <summary>
            /// Oblicza wagę krawędzi pomiędzy wierzchołkami
            /// </summary>
            /// <param name="v0">wierzchołek 0</param>
            /// <param name="v1">wierzchołek 1</param>
            /// <param name="radius">promień agenta</param>
            /// <param name="angle">kąt agenta</param>
            /// <returns>Wynik to odległość pomiędzy wierzchołkami lub nieskończoność, gdy teren pomiędzy nimi jest niedostępny</returns>
            public float calculateEdgeWeight(Pair v0, Pair v1, float radius, float angle = Mathf.PI / 3)
            {
                // Counts blocked texels along the whole segment, not contiguous ones, so several
                // small gaps add up the same as one wide gap.
                int invalidTexelCount = 0;
                // wysokość kółka z promienia i kąta
                var circleHeight = radius * Mathf.Sin(angle * 0.5f) * 2;
                // promień agenta w skali całej tekstury
                var circleRadiusOnXtexture = Mathf.FloorToInt(Utils.MapRange(circleHeight, 0, graphWidth, 0, validTexture.width));
                // Graph units are mapped separately per axis because the texture and the graph may
                // have different aspect ratios; the larger of the two is used as the tolerance.
                var circleRadiusOnYtexture = Mathf.FloorToInt(Utils.MapRange(circleHeight, 0, graphHeight, 0, validTexture.height));
                // max radius
                var maxCircleRadiusOnXYtexture = Mathf.Max(circleRadiusOnXtexture, circleRadiusOnYtexture);
                // mapping of pairs on textures
                Pair v0_texture = new Pair(
                        Mathf.FloorToInt(Utils.MapRange(v0.x, 0, graphWidth, 0, validTexture.width)),
                        Mathf.FloorToInt(Utils.MapRange(v0.y, 0, graphHeight, 0, validTexture.height))
                );
                Pair v1_texture = new Pair(
                        Mathf.FloorToInt(Utils.MapRange(v1.x, 0, graphWidth, 0, validTexture.width)),
                        Mathf.FloorToInt(Utils.MapRange(v1.y, 0, graphHeight, 0, validTexture.height))
                    );
                // ustaw kalkulator linii
                lineCalculator.reset(v0_texture, v1_texture);
                bool hasNext;
                Pair point = new Pair();

                // petla przechodząca po punktach linii między wierzchołkami krawędzi
                do
                {
                    // The texel at the current point is checked even on the call that returns
                    // false, so the segment's final point is sampled too.
                    hasNext = lineCalculator.next(ref point);
                    // to zlicza punkty, które nie są poprawne
                    // na danej teksturze -> ścieżka niedostępna
                    if (validTexture.getTexel(point.x, point.y) < 15)
                    {
                        // Texels below 15 count as blocked; the valid texture holds only 15 or 0.
                        invalidTexelCount++;
                    }

                } while (hasNext == true);

                // invalid terrain between those points
                // kalkulator linii znalazł niewłaściwy teren
                // zwracamy nieskończoność
                if (invalidTexelCount > maxCircleRadiusOnXYtexture)
                {
                    // The edge is rejected only when more blocked texels are crossed than the
                    // agent's chord spans in texels, so a short graze of an obstacle is tolerated.
                    return Single.PositiveInfinity;
                }

                // The weight is the plain graph-space distance, not the texel count.
                return Geometry.distance(v0, v1);
            }


        }
        /// <summary>
        /// Create full graph from LayerMap and RLEValidTexture
        /// </summary>
        /// <param name="layerMap">mapa poziomów na którą nałożona będzie mapa krawędzi i wierzchołków</param>
        /// <param name="validTexture">tekstura kompresji wartości logicznych 15 lub 0</param>
        /// <returns>Graf stworzony wg. określonych wag</returns>
        static public Graph CreateFullGraph(LayerMap layerMap, RLETextureInPlace validTexture)
        {
            // Builds layer rings, a coarse grid on open ground, links them, then strips links that
            // cross blocked terrain or exceed the maximum length.
            Graph fullGraph;
            // dodajemy krawędzie które naruszają reguły generowania grafu do kolejki
            // ażeby je usunąć
            Queue<Edge> edgesToRemove = new Queue<Edge>();
            // odległość pomiędzy sąsiednimi elementami
            float distanceThreshold = 5.0f;
            // create graf from LayerMap
            Graph layerGraph = CreateGraphFromLayerMap(layerMap, validTexture);
            // Edges of the layer graph are checked here, before grid joining, with a wider angle
            // (PI/2) than the default PI/3 used elsewhere, so the allowed blocked run is longer
            // here.
            Log.Info("LayerGraph #vertices: " + layerGraph.vertices.Count, Log.ECategory.PATH_FINDING);
            // tworz obliczarkę wag krawędzi na podstawie parametrów grafu wielowarstwowego (szerokość, wysokość, tekstura)
            EdgeWeightCalculator edgeWeightCalculator = new EdgeWeightCalculator(layerMap.m_width, layerMap.m_height, validTexture);

            // sprawdzasz tutaj istniejące już krawędzie
            // -> jeśli któraś z nich przechodzi przez niedostępny teren
            // to zakolejkuj ją na usunięcie
            foreach (var v in layerGraph.vertices)
            {
                foreach (var e in v.edges)
                {
                    var v2 = v.GetNeighbour(e);
                    // Edges are only queued here, not removed, because removing from v.edges
                    // inside this foreach would invalidate the enumerator.
                    float edgeWeight = edgeWeightCalculator.calculateEdgeWeight(v.position, v2.position, layerMap.m_widthLayers, Mathf.PI / 2);
                    if (Single.IsPositiveInfinity(edgeWeight))
                    {
                        // dodaj krawędź do kolejki do usunięcia / naruszające regułe
                        edgesToRemove.Enqueue(e);
                    }
                }
            }

            // create grid vertices
            // stworz siatke wierzchołków
            Graph gridGraph = CreateGridVertices(layerMap, distanceThreshold);
            // The grid step is m_widthLayers * 5; for example, m_widthLayers 4 gives grid points
            // every 20 cells.
            Log.Info("GridGraph w/out edges #vertices: " + gridGraph.vertices.Count, Log.ECategory.PATH_FINDING);

            // Grid points are joined up to step * sqrt(3), which reaches the eight surrounding
            // grid points (diagonal is step * sqrt(2)) but not the next row beyond.
            gridGraph = CreateJoints(gridGraph, 0.0f, layerMap.m_widthLayers * distanceThreshold * Mathf.Sqrt(3), layerMap, validTexture);
            Log.Info("GridGraph with edges #vertices: " + gridGraph.vertices.Count, Log.ECategory.PATH_FINDING);
           
            // połącz graf warstw z siatką
            fullGraph = CreateJoints(layerGraph, gridGraph, distanceThreshold * layerMap.m_widthLayers, layerMap, validTexture);
            Log.Info("FullGraph #vertices: " + fullGraph.vertices.Count, Log.ECategory.PATH_FINDING);
            // The +1 keeps the longest grid joins, which have length just under step * sqrt(3),
            // from being removed by the length check below.
            fullGraph.maxDistance = layerMap.m_widthLayers * distanceThreshold * Mathf.Sqrt(3) + 1;
            
            // An edge is visited from both of its ends, so it can be queued more than once; the
            // repeated Remove calls are then no-ops.
            foreach (var v in fullGraph.vertices)
            {
                foreach (var e in v.edges)
                {
                    // odrzucamy złe krawędzie
                    if (e.GetLength() > fullGraph.maxDistance)
                    {
                        edgesToRemove.Enqueue(e);
                    }
                    if (Single.IsPositiveInfinity(e.weight))
                    {
                        edgesToRemove.Enqueue(e);
                    }
                }
            }
            // wierzchołki + krawędzie
            foreach (var v in gridGraph.vertices)
            {
                foreach (var e in v.edges)
                {
                    var v2 = v.GetNeighbour(e);
                    // Grid edges are checked again with the default angle, a stricter tolerance
                    // than the PI/2 check used for layer edges.
                    float edgeWeight = edgeWeightCalculator.calculateEdgeWeight(v.position, v2.position, layerMap.m_widthLayers);
                    if (Single.IsPositiveInfinity(edgeWeight))
                    {
                        // dodaj krawędź do kolejki do usunięcia / naruszające
                        edgesToRemove.Enqueue(e);
                    }
                }
            }
            // usuwaj krawędzi naruszające regułe
            while (edgesToRemove.Count > 0)
            {
                Edge edge = edgesToRemove.Dequeue();
                // usuń krawędź
                edge.v.edges.Remove(edge);
                // Both endpoints hold the same Edge object, so it must be removed from both lists
                // or a one-sided link remains.
                edge.u.edges.Remove(edge);
            }
            // These fields are copied into the XML form, so they must be set before the graph is
            // saved.
            fullGraph.m_RangeX = layerMap.m_width;
            fullGraph.m_RangeZ = layerMap.m_height;
            fullGraph.m_invalidObstacleRadius = layerMap.m_widthLayers;
            fullGraph.m_resolution = layerMap.m_resolution;
            Log.Info("GridGraph with edges just before return #vertices: " + fullGraph.vertices.Count, Log.ECategory.PATH_FINDING);
            graphSanityCheck(fullGraph);
            return fullGraph;
        }
        /// <summary>
        /// Only logs isolated vertices; it does not remove them, so pathfinding can still start or
        /// end on one.
        /// </summary>
        static private void graphSanityCheck(Graph g)
        {
            for(int i=0; i < g.vertices.Count; i++)
            {
                if(g.vertices[i].edges.Count == 0)
                {
                    Debug.LogError(i.ToString() + "-th vertex in graph has no edges! pos: " + g.vertices[i].position.ToString() + 
                        "\nSprawdz białe linie na teksturze Valid!");
                }
            }
        }
        /// <summary>
        /// Stwórz graf z mapy poziomów
        /// </summary>
        /// <param name="layerMap">warstwa poziomów</param>
        /// <param name="validTexture">tektura RLE wartości logicznych (15 lub 0)</param>
        /// <returns>zwaca graf</returns>
        static private Graph CreateGraphFromLayerMap(LayerMap layerMap, RLETextureInPlace validTexture)
        {
            // Layer 1 is the obstacle layer, so rings start at layer 2; each ring is joined only
            // to the ring just before it.
            Graph addedGraph = null;
            Graph previousLayerGraph = null;
            // create graph from each layer -> incremential graph creation
            for (int layer = 2; layer <= layerMap.m_numberLayers; layer++)
            {
                // funkcja gęstości
                Func<int, float, int> densityFunction = (xlayer, yradius) =>
                {
                    // Gives the spacing between ring points; for example layer 2 gives (int)(10 *
                    // 94/95) = 9, and it falls as layer grows, so outer rings are denser. It
                    // reaches 0 from layer 96 upward, which would make the division below divide
                    // by zero.
                    return (int)(10 * (-1.0f / 95.0f * xlayer - (-96.0f / 95.0f)));
                };
                Graph layerGraph = CreateGraphFromLayer(layerMap, validTexture, layer, densityFunction);
                addedGraph = Graph.concatenate(addedGraph, layerGraph);
                // connect with adjacent layer
                CreateJoints(layerGraph, previousLayerGraph, 0.0f, layerMap.m_widthLayers * 2.9f, layerMap, validTexture);
                // incremental graph creation
                previousLayerGraph = layerGraph;
            }
            return addedGraph;
        }


        /// <summary>
        /// Stwórz warstwę grafu (krawędzie i wierzchołki)
        /// </summary>
        static private Graph CreateGraphFromLayer(LayerMap layerMap, RLETextureInPlace validTexture, int layer, Func<int, float, int> densityFunction)
        {
            // calculate supportingPolygon
            float radius = (layer + 1) * layerMap.m_widthLayers;
            // The ring radius assumes each layer is m_widthLayers thick; for example layer 2 with
            // width 4 gives radius 12 and circumference about 75.4.
            float polygonCircumference = 2 * Mathf.PI * radius;
            // z funkcji gęstości
            int IntervalMultiplier = (int)(polygonCircumference / densityFunction(layer, radius));
            // With the numbers above, 75.4 / 9 gives 8, so every 8th contour point becomes a
            // vertex; the minimum of 1 keeps the modulo below from failing.
            IntervalMultiplier = Mathf.Max(1, IntervalMultiplier);
            // obliczarka wag krawędzi
            EdgeWeightCalculator edgeWeightCalculator = new EdgeWeightCalculator(layerMap.m_width, layerMap.m_height, validTexture);
            List<Vertex> graphVertices = new List<Vertex>();
            Queue<Queue<Pair>> hulls = layerMap.GetLayerHulls(layer);

            // w "hulls" każda kolejka to punkty jednego konturu. Analizuj każdą z osobna.
            while (hulls.Count > 0)
            {
                Queue<Pair> contour = hulls.Dequeue();
                // Starting at -1 makes the first contour point always become a vertex.
                int counter = -1;
                Vertex prevVertex = null, firstVertex = null;
                // dla pojedyńczego konturu znajdź wierzchołki i wagi między nimi
                while (contour.Count > 0)
                {
                    Pair layerPoint = contour.Dequeue();
                    // badaj co IntervalMultiplier-ty punkt
                    counter = (counter + 1) % IntervalMultiplier;
                    if (counter != 0)
                    {
                        // Skipped points still advance the counter, so spacing is measured in
                        // contour points, not distance.
                        continue;
                    }
                    // stwórz wierzchołek z pozycji punktu
                    Vertex vertex = new Vertex(layerPoint, new List<Edge>());

                    // połącz wierzchołek z poprzednim wierzchołkiem konturu
                    if (prevVertex != null)
                    {
                        float edgeWeight = edgeWeightCalculator.calculateEdgeWeight(prevVertex.position, vertex.position, layerMap.m_widthLayers);
                        Edge edge = new Edge(prevVertex, vertex, edgeWeight);
                        prevVertex.edges.Add(edge);
                        vertex.edges.Add(edge);
                    }
                    // dodaj aktualny wierzchołek do wierzchołków
                    graphVertices.Add(vertex);
                    prevVertex = vertex;
                    if (firstVertex == null)
                    {
                        firstVertex = vertex;
                    }
                }
                // zamknij cykl połączeniem ostatniego z pierwszym wierzchołkiem
                if (prevVertex != firstVertex && prevVertex != null && Geometry.distance(firstVertex.position, prevVertex.position) < polygonCircumference / 8)
                {
                    float edgeWeight = edgeWeightCalculator.calculateEdgeWeight(prevVertex.position, firstVertex.position, layerMap.m_widthLayers);
                    Edge edge = new Edge(prevVertex, firstVertex, edgeWeight);
                    prevVertex.edges.Add(edge);
                    firstVertex.edges.Add(edge);
                }
            }
            // Edges live only in the vertices' lists here; the graph-level edge list is passed as
            // null.
            return new Graph(graphVertices, null);
        }

        /// <summary>
        /// Stwórz wierzchołki na siatce
        /// </summary>
        static private Graph CreateGridVertices(LayerMap layerMap, float distanceMultiplier)
        {
            // wykorzystaj podwójną pętlę i poprzez mapę poziomów stwórz wierzchołki w odległości distanceMultiplier
            List<Vertex> vertices = new List<Vertex>();
            // double loop 
            for (int i = 0; i < layerMap.m_width; i += (int)(layerMap.m_widthLayers * distanceMultiplier))
            {
                // The loop step is truncated to int; if m_widthLayers * distanceMultiplier is
                // below 1 the step is 0 and the loop never ends.
                for (int j = 0; j < layerMap.m_height; j += (int)(layerMap.m_widthLayers * distanceMultiplier))
                {
                    // jeżeli punkt należy do najwyższego poziomu to stwórz wierzchołek 
                    if (layerMap[i, j] == layerMap.m_highestLayer)
                    {
                        // Grid vertices sit only on the highest layer, the open ground farthest
                        // from obstacles.
                        vertices.Add(new Vertex(new Pair(i, j), new List<Edge>()));
                    }
                }
            }
            return new Graph(vertices, new List<Edge>());
        }

        /// <summary>
        /// Stwórz połączenia pomiędzy dwoma grafami
        /// </summary>
        /// <param name="graphA">graf A</param>
        /// <param name="graphB">graf B</param>
        /// <param name="threshold">maksymalna odległość pomiędzy 2 wierzchołkami</param>
        static private Graph CreateJoints(Graph graphA, Graph graphB, float threshold, LayerMap layerMap, RLETextureInPlace validTexture)
        {
            return CreateJoints(graphA, graphB, 0, threshold, layerMap, validTexture);
        }

        /// <summary>
        /// Stwórz połączenie pomiędzy dwoma grafami
        /// </summary>
        /// <param name="graphA">graf A</param>
        /// <param name="graphB">graf B</param>
        /// <param name="min">minimalna odległość pomiędzy 2 wierzchołkami</param>
        /// <param name="max">maksymalna odległość pomiędzy 2 wierzchołkami</param>
        static private Graph CreateJoints(Graph graphA, Graph graphB, float min, float max, LayerMap layerMap, RLETextureInPlace validTexture)
        {
            if (graphA == null || graphB == null)
            {
                // If one side is missing, the other is returned unchanged, so the first layer of a
                // chain needs no joins.
                return graphB == null ? graphA : graphB;
            }
            // tworz obliczarkę wag krawędzi
            EdgeWeightCalculator edgeWeightCalculator = new EdgeWeightCalculator(layerMap.m_width, layerMap.m_height, validTexture);

            foreach (var vertexA in graphA.vertices)
            {
                foreach (var vertexB in graphB.vertices)
                {
                    // This guards against both graphs sharing the same vertex objects.
                    if (vertexA == vertexB)
                    {
                        continue;
                    }
                    float distance = Geometry.distance(vertexB.position, vertexA.position);
                    // Both bounds are strict, so a min of 0 excludes vertices at exactly the same
                    // position.
                    if (distance < max && distance > min)
                    {
                        float edgeWeight = edgeWeightCalculator.calculateEdgeWeight(vertexB.position, vertexA.position, layerMap.m_widthLayers);
                        // Edges are created even when the weight is infinite; CreateFullGraph
                        // later removes them.
                        Edge edge = new Edge(vertexB, vertexA, edgeWeight);
                        vertexB.edges.Add(edge);
                        vertexA.edges.Add(edge);
                    }
                }
            }

            return Graph.concatenate(graphA, graphB);
        }

        /// <summary>
        /// Stwórz połączenie wewnątrz grafu
        /// </summary>
        /// <param name="graphA">graf A</param>
        /// <param name="min">minimalna długość krawędzi</param>
        /// <param name="max">maksymalna długość krawędzi</param>
        static private Graph CreateJoints(Graph graphA, float min, float max, LayerMap layerMap, RLETextureInPlace validTexture)
        {
            Graph graphB = graphA;
            if (graphA == null) return graphB;
            // Never true, since graphB equals graphA and graphA was already checked.
            if (graphB == null) return graphA;
            // tworz obliczarkę wag krawędzi
            EdgeWeightCalculator edgeWeightCalculator = new EdgeWeightCalculator(layerMap.m_width, layerMap.m_height, validTexture);

            // iteruj nad parami wierzchołków grafu
            foreach (var vertexA in graphA.vertices)
            {
                // Every unordered pair is visited twice, so each pair within range gets two
                // parallel edges.
                foreach (var vertexB in graphB.vertices)
                {
                    if (vertexA != vertexB)
                    {
                        float distance = Geometry.distance(vertexB.position, vertexA.position);
                        if (distance < max && distance > min)
                        {
                            float edgeWeight = edgeWeightCalculator.calculateEdgeWeight(vertexB.position, vertexA.position, layerMap.m_widthLayers);
                            Edge edge = new Edge(vertexB, vertexA, edgeWeight);
                            vertexB.edges.Add(edge);
                            vertexA.edges.Add(edge);
                        }
                    }
                }
            }

            return graphB;
        }
    }
}
