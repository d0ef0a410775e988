using System.Collections.Generic;
using System.Linq;
using PathFinding;
using PathFinding.Algorithm;
using PathFinding.Graph;
using PathFinding.Tools;
using UnityEngine;
using Xunit;
using Geom = PathFinding.Geometry.Geometry;

namespace GameClient.Tests
{
	public class PathFindingTests
	{
		static RLETextureInPlace validMap(int size, params Pair[] blocked)
		{
			var texture = new Texture2D(size, size);
			var pixels = Enumerable.Repeat(new Color32(255, 255, 255, 255), size * size).ToArray();
			foreach (var p in blocked)
				pixels[p.y * size + p.x] = new Color32(0, 0, 0, 255);
			texture.SetPixels32(pixels);
			return new RLETextureInPlace(texture);
		}

		static Edge link(Graph graph, Vertex u, Vertex v)
		{
			var e = new Edge(u, v, Vertex.Distance(u, v));
			graph.edges.Add(e);
			u.edges.Add(e);
			v.edges.Add(e);
			return e;
		}

		[Fact]
		public void TheSearchWalksTheGraphFromStartToGoalAndLeavesTheGraphAsItWas()
		{
			var corners = new[] { new Pair(2, 2), new Pair(8, 2), new Pair(8, 8), new Pair(2, 8), new Pair(14, 2) }
				.Select(p => new Vertex(p, new List<Edge>())).ToList();
			var graph = new Graph(corners, new List<Edge>()) { m_RangeX = 20, m_RangeZ = 20, maxDistance = 2, m_invalidObstacleRadius = 0.5f };
			link(graph, corners[0], corners[1]);
			link(graph, corners[1], corners[2]);
			link(graph, corners[2], corners[3]);
			link(graph, corners[1], corners[4]);

			var search = new Dijkstra(graph, new Pair(2, 2), new Pair(2, 8), new Vector2(1, 0), 2f, validMap(20), new MinMax(0, 0));
			Assert.True(search.calculatePath());

			var path = search.m_path.Select(v => v.position).Distinct().ToList();
			Assert.Equal(new[] { new Pair(2, 2), new Pair(8, 2), new Pair(8, 8), new Pair(2, 8) }, path);
			Assert.Equal(5, graph.vertices.Count);
			Assert.Equal(2, corners[1].edges.Count - 1);
		}

		[Fact]
		public void AStartOutsideTheMapIsRefused()
		{
			var only = new Vertex(new Pair(2, 2), new List<Edge>());
			var graph = new Graph(new List<Vertex> { only }, new List<Edge>()) { m_RangeX = 20, m_RangeZ = 20, maxDistance = 2 };

			var error = Assert.ThrowsAny<System.Exception>(() => new Dijkstra(graph, new Pair(30, 2), new Pair(2, 2), new Vector2(1, 0), 2f, validMap(20), new MinMax()));
			Assert.Contains("outside map", error.Message);
		}

		[Fact]
		public void TheValidMapKeepsEachTexelThroughItsRunLengthCoding()
		{
			var map = validMap(8, new Pair(3, 1), new Pair(4, 1), new Pair(0, 7));

			Assert.Equal(255, map.getTexel(2, 1));
			Assert.Equal(0, map.getTexel(3, 1));
			Assert.Equal(0, map.getTexel(4, 1));
			Assert.Equal(255, map.getTexel(5, 1));
			Assert.Equal(0, map.getTexel(0, 7));
			Assert.Equal(8, map.width);
		}

		[Fact]
		public void TheGridGeometryMeasuresAndClipsToTheMap()
		{
			Assert.Equal(5f, Geom.distance(new Pair(0, 0), new Pair(3, 4)));
			Assert.True(Geom.isInside(new Pair(0, 9), 10, 10));
			Assert.False(Geom.isInside(new Pair(10, 0), 10, 10));
			Assert.Equal(3, Geom.PointsInCircle(new Pair(0, 0), 1, 10, 10).Count);

			var line = new Geom.LineEnumerator(new Pair(0, 0), new Pair(4, 2)).ToList();
			Assert.Equal(new[] { new Pair(0, 0), new Pair(0, 0), new Pair(1, 0), new Pair(2, 1), new Pair(3, 1) }, line);
		}

		[Fact]
		public void ABooleanGridConvertsToATripleGridOfTheSameSize()
		{
			var triples = ArraysTools.bool2DtoTriple2D(new bool[3, 2]);
			Assert.Equal(new[] { 3, 2 }, new[] { triples.GetLength(0), triples.GetLength(1) });
		}
	}
}
