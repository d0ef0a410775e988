/*
 * Wraps an incremental Dijkstra search over the shared CompassCreator.m_sceneGraph and converts
 * between world positions and the graph's integer grid. Callers start with newSearch, call
 * continueSearch until it returns true, then read retrieveSearchResult as a list of world points.
 * stopSearch clears the graph state of a search left unfinished. The static helpers map world X
 * and Z through ActiveLocation's ranges onto the graph's m_RangeX and m_RangeZ.
 * getFirstValidPointOnLine uses the same grid to find where a line first reaches a cell whose
 * texture value exceeds 15.
 */
using UnityEngine;
using System.Collections.Generic;
using PathFinding.Algorithm;
using PathFinding.Graph;
using PathFinding.Geometry;
using static PathFinding.Geometry.Geometry;
using PathFinding.Tools;
using Locations;

namespace PathFinding
{
	class Compass 
	{
		/// <summary>
		/// Holds float.MaxValue in both components until newSearch stores the requested end point.
		/// </summary>
		public Vector2 m_compassTarget = new Vector2(float.MaxValue, float.MaxValue);
		/// <summary>
		/// Set true when a search is created and cleared the first time continueSearch advances it.
		/// It is not reset when the search finishes.
		/// </summary>
		public bool isNewReady = false;
		Dijkstra m_dijkstra = null;

		public Compass() { }

		public void newSearch(Vector2 worldStartPosition, Vector2 worldEndPosition, Vector2 directionVector, float costExponent, RLETextureInPlace validTexture, MinMax aStarRandomization)
		{
			m_compassTarget = worldEndPosition;

			Pair start = WorldToAbstract(worldStartPosition);
			Pair end = WorldToAbstract(worldEndPosition);
			m_dijkstra = new Dijkstra(CompassCreator.m_sceneGraph, start, end, directionVector, costExponent, validTexture, aStarRandomization);
			isNewReady = true;
		}

		public bool continueSearch()
		{
			if(m_dijkstra == null)
			{
				Log.Info("Compass cannot find path when no search was created. Use NewSearch() first.", Log.ECategory.PATH_FINDING);
				return false;
			}
			// A finished search keeps returning true without running more steps, so the caller can
			// poll repeatedly.
			if(m_dijkstra.m_isComputed)
				return true;
			isNewReady = false;
			// The caller repeats this until it returns true, because retrieveSearchResult throws
			// unless m_isComputed is set.
			return m_dijkstra.calculatePath();
		}

		public List<Vector2> retrieveSearchResult()
		{
			if( !m_dijkstra.m_isComputed )
			{
				throw new System.Exception("Compass cannot retrieve path. Use ContinueSearch() till true is returned.");
			}

			// Path vertices are reduced to their grid positions, and each one is mapped back to
			// world space in the same order.
			List<Pair> resultAbstract = ConvertToPairList(m_dijkstra.m_path);
			List<Vector2> resultWorld = new List<Vector2>();

			foreach(Pair p in resultAbstract)
			{
				Vector2 vWorld = AbstractToWorld(p);
				resultWorld.Add(vWorld);
			}
			return resultWorld;
		}

		public void stopSearch()
		{
			// Only an unfinished search clears graph state; a completed one is left as it is.
			if(m_dijkstra != null && !m_dijkstra.m_isComputed)
				m_dijkstra.ClearGraphState();
		}

		public static Vector2 getFirstValidPointOnLine(Vector2 worldStart, Vector2 worldEnd, RLETextureInPlace validTexture)
		{
			Pair abstractStart = WorldToAbstract(worldStart);
			Pair abstractEnd = WorldToAbstract(worldEnd);
			PathFinding.Geometry.Geometry.LineEnumerator lineEnumerator = new LineEnumerator(abstractStart, abstractEnd);
			foreach(Pair abstractPosition in lineEnumerator)
			{
				// Each grid cell on the line is remapped into texture coordinates, because the
				// texture and the graph ranges can differ in size.
				int indexX = Mathf.FloorToInt(Utils.MapRange(abstractPosition.x, 0, CompassCreator.m_sceneGraph.m_RangeX, 0, validTexture.width));
				int indexZ = Mathf.FloorToInt(Utils.MapRange(abstractPosition.y, 0, CompassCreator.m_sceneGraph.m_RangeZ, 0, validTexture.height));
				if(validTexture.getTexel(indexX, indexZ) > 15)
				{
					return AbstractToWorld(abstractPosition);
				}
			}
			Log.Info("Segment from " + worldStart + " to " + worldEnd + " is entirely inside invalid area.", Log.ECategory.DEFAULT);
			// When no cell qualifies, the end point is still returned, but as its grid cell
			// converted back, so it may differ from worldEnd.
			return AbstractToWorld(abstractEnd);
		}

		public static Vector2 AbstractToWorld(Pair p)
		{
			Graph.Graph sceneGraph = CompassCreator.m_sceneGraph;
			float x = Utils.MapRange(p.x, 0, sceneGraph.m_RangeX, ActiveLocation.Get.XRange.Min, ActiveLocation.Get.XRange.Max);
			float z = Utils.MapRange(p.y, 0, sceneGraph.m_RangeZ, ActiveLocation.Get.ZRange.Min, ActiveLocation.Get.ZRange.Max);
			return new Vector2(x, z);
		}

		public static Pair WorldToAbstract(Vector2 vec)
		{
			Graph.Graph sceneGraph = CompassCreator.m_sceneGraph;
			// FloorToInt drops the fractional grid coordinate, so all world points within one cell
			// produce the same Pair, and converting back does not restore the exact input.
			int x = Mathf.FloorToInt(Utils.MapRange(vec.x, ActiveLocation.Get.XRange.Min, ActiveLocation.Get.XRange.Max, 0, sceneGraph.m_RangeX));
			int y = Mathf.FloorToInt(Utils.MapRange(vec.y, ActiveLocation.Get.ZRange.Min, ActiveLocation.Get.ZRange.Max, 0, sceneGraph.m_RangeZ));
			return new Pair(x,y);
		}

		private List<Pair> ConvertToPairList(List<Vertex> verticeList)
		{
			List<Pair> result = new List<Pair>();
			foreach(Vertex v in verticeList)
			{
				result.Add(v.position);
			}
			return result;
		}
	}
}
