/*
 * Converts a pathfinding graph to and from an XML-serializable form, and reads or writes it from a
 * file or a Unity TextAsset. The graph constructor flattens each vertex into a position and a list
 * of edges given by endpoint ids. An edge held by both endpoints is therefore written twice.
 * ToGraph reverses this: it first rebuilds all vertices in saved order, then reconnects edges by
 * using the stored ids as list indices, keeping one copy of each edge. Grid size, radius,
 * resolution and maximum edge length are stored as root attributes.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using System.IO;
using UnityEngine;
/// <summary>
/// Graf w postaci serializowalnej do plików XML
/// </summary>
[XmlRoot("Graph")]
public class GraphSerializable
{
	[XmlAttribute("GridWidth")]
	public int m_width;
	[XmlAttribute("GridHeight")]
	public int m_height;
	[XmlAttribute("Radius")]
	public float m_radius;
	[XmlAttribute("MapResolution")]
	public float m_resolution;
	[XmlArray("VerticesList")]
	public List<VerticeSerializable> vertices = new List<VerticeSerializable> ();
	[XmlAttribute("MaxAllowedEdgeLength")]
	public float maxDistance = float.MaxValue;

	public GraphSerializable ()
	{
	}

	public GraphSerializable (PathFinding.Graph.Graph graph)
	{
		maxDistance = graph.maxDistance;
		m_width = graph.m_RangeX;
		m_height = graph.m_RangeZ;
		m_resolution = graph.m_resolution;
		m_radius = graph.m_invalidObstacleRadius;
		vertices = new List<VerticeSerializable> ();
		for (int i = 0; i < graph.vertices.Count; i++) {
			PathFinding.Graph.Vertex v = graph.vertices [i];
			// ToGraph uses stored ids as list indices, so an id at or past Count is rejected here
			// rather than failing when the graph is loaded.
			if (v.id >= graph.vertices.Count) {
				throw new System.Exception ("Vertex id:" + v.id + " is bigger than number of vertices: " + graph.vertices.Count);
			}
			vertices.Add (new VerticeSerializable (v));
		}
	}

	/// <summary>
	/// Serializacja grafu do plików .XML
	/// </summary>
	/// <param name="path">Ścieżka pliku do serializacji</param>
	public void Serialize (string path)
	{
		XmlSerializer serializer = new XmlSerializer (typeof(GraphSerializable)); // w danym przypadku chcemy zaserializować pełny
																				  // graf
		Stream stream = new FileStream (path, FileMode.Create);
		// The stream was opened with FileMode.Create, so an existing file at path is overwritten.
		serializer.Serialize (stream, this);
		stream.Close ();
	}

	/// <summary>
	/// Deserializacja grafu
	/// </summary>
	/// <param name="pathToGraph">Ścieżka do pliku z danym grafem</param>
	public static GraphSerializable Deserialize (string pathToGraph)
	{
		XmlSerializer serializer = new XmlSerializer (typeof(GraphSerializable));
		using (FileStream readStream = new FileStream (pathToGraph, FileMode.Open)) {
			// The as cast yields null instead of throwing if the result is not a
			// GraphSerializable; a missing file already throws in FileMode.Open.
			GraphSerializable graph = serializer.Deserialize (readStream) as GraphSerializable;
			return graph;
		}
	}

	/// <summary>
	/// Same parsing as the file overload, but it reads the XML from the asset's text.
	/// </summary>
	public static GraphSerializable Deserialize (TextAsset graphAsset)
	{
		using(TextReader sr = new StringReader(graphAsset.text)) {
	
		XmlSerializer serializer = new XmlSerializer(typeof(GraphSerializable));
		GraphSerializable graph;
		graph = serializer.Deserialize(sr) as GraphSerializable;
		return graph;
		}
	}

	/// <summary>
	/// Creates graph from parameters.
	/// </summary>
	/// <returns>A graph - that we get from serialization</returns>
	public PathFinding.Graph.Graph ToGraph ()
	{
		PathFinding.Graph.Graph graph = new PathFinding.Graph.Graph (); // pełen graf bez nadmiarowych krawędzi po drodze
		graph.maxDistance = maxDistance;
		graph.m_RangeX = m_width;
		graph.m_RangeZ = m_height;
		graph.m_resolution = m_resolution;
		graph.m_invalidObstacleRadius = m_radius;

		for (int i = 0; i < vertices.Count; i++) { // wierzchołki grafu
			VerticeSerializable v = vertices [i];
			// Vertices get empty edge lists and keep their saved order, so list index i holds the
			// vertex saved at position i, which the edge ids point to; edges are attached only
			// after every endpoint exists.
			PathFinding.Graph.Vertex vertice = new PathFinding.Graph.Vertex (new PathFinding.Pair (v.positionX, v.positionZ), new List<PathFinding.Graph.Edge> ());
			graph.vertices.Add (vertice);
		}

		Dictionary<PathFinding.Pair, PathFinding.Graph.Edge> edgesAdded = new Dictionary<PathFinding.Pair, PathFinding.Graph.Edge> (); // słownik
																															// dodanych krawędzi

		for (int i = 0; i < vertices.Count; i++) {
			VerticeSerializable v = vertices [i];
			foreach (var edge in v.edges) {
				try {
					// pair oznacza wierzchołki krawędzi
					PathFinding.Pair pair = new PathFinding.Pair ();
					// The key puts the smaller id first, so edge 7-3 listed under vertex 7 and
					// edge 3-7 listed under vertex 3 both become (3, 7); only the first one seen
					// is built, and its weight is the one kept.
					if (edge.u < edge.v) {
						pair.x = edge.u;
						pair.y = edge.v;
					} else {
						pair.y = edge.u;
						pair.x = edge.v;
					}
					if (!edgesAdded.ContainsKey (pair)) {
						// wierzchołek 'U' krawędzi
						PathFinding.Graph.Vertex u = graph.vertices [edge.u];
						// wierzchołek 'V' krawędzi
						PathFinding.Graph.Vertex v_temp = graph.vertices [edge.v];
						// One Edge object is shared by both endpoints' lists.
						PathFinding.Graph.Edge e = new PathFinding.Graph.Edge (u, v_temp, edge.weigth);
						// dodaj krawędź do słownika krawędzi dodanych
						edgesAdded.Add (pair, e);
						// dodaj krawędź pomiędzy wierzchołkami
						u.edges.Add (e);
						v_temp.edges.Add (e);
					}
				} catch (System.Exception e) {
					// An endpoint id outside graph.vertices ends up here; the new message adds
					// both vertex counts and the endpoint ids.
					throw new System.Exception (e.Message + "graph vertices size: " + graph.vertices.Count + " eSerialized :" + edge.u + ", " + edge.v + " ser graph v count: " + vertices.Count);
				}
			}
		}

		// cały graf -> for each dodanych edgów
		foreach (var addedEdge in edgesAdded.Values) {
			graph.edges.Add (addedEdge);
		}

		return graph;
	}
}

public class EdgeSerializable
{
	[XmlAttribute("FirstVertice")]
	public int u; // pierwszy wierzchołek krawędzi
	[XmlAttribute("SecondVertice")]
	public int v; // drugi wierzchołek krawędzi
	[XmlAttribute("EdgeWeight")]
	public float weigth; // waga krawędzi

	public EdgeSerializable ()
	{
	}

	public EdgeSerializable (PathFinding.Graph.Edge e)
	{
		u = e.u.id;
		v = e.v.id;
		weigth = e.weight;
	}
}

public class VerticeSerializable
{
	[XmlArray("EdgesList")]
	public List<EdgeSerializable> edges;
	[XmlAttribute("VerticePostionX")]
	public int positionX; // pozycja X
	[XmlAttribute("VerticePostionY")]
	public int positionZ;  // pozycja Y

	public VerticeSerializable ()
	{
	}

	/// <summary>
	/// Copies every edge in v.edges, so an edge shared by two vertices is saved under both.
	/// </summary>
	public VerticeSerializable (PathFinding.Graph.Vertex v)
	{
		positionX = v.position.x;
		// positionZ holds the y component of the vertex position.
		positionZ = v.position.y;
		edges = new List<EdgeSerializable> ();
		for (int i = 0; i < v.edges.Count; i++) {
			PathFinding.Graph.Edge e = v.edges [i];
			edges.Add (new EdgeSerializable (e));
		}
	}
}
