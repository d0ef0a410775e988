/*
 * Builds a width by height grid of booleans marking which cells are accessible, exposed through
 * the indexer. One constructor starts from a height map: it marks every cell open, then closes
 * interior cells whose height differs too much from an orthogonal neighbour. The other constructor
 * samples a run-length encoded texture, opening a cell when its texel value exceeds 15, and
 * derives the radius from the texture resolution. MarkInaccessCircle, Inside and Distance provide
 * disk and bounds arithmetic on Pair grid coordinates.
 */
using UnityEngine;
using System.Collections.Generic;

namespace PathFinding
{
	public class AccessMap
	{
		public bool[,] m_accesMap;
		public int m_width;
		public int m_height;
		public float m_radius;
		public float m_resolution;

		public AccessMap(LocationHeightMap heightMap, MapRestrictions mapRestricitons)
		{
			m_width = heightMap.width;
			m_height = heightMap.height;
			m_radius = mapRestricitons.m_maxObstacleRadius;
			m_resolution = heightMap.m_squareSize;

			// fill in acces array
			m_accesMap = new bool[m_width, m_height];

			// allow access everywhere
			for(int i = 0; i < m_accesMap.Length; i++)
				m_accesMap[i % m_width, i / m_width] = true; 

			Queue<Pair> inaccessQueue = new Queue<Pair>();
			// Border rows and columns are skipped so GoodSlope's neighbour lookups stay in range.
			// They keep the true set by the fill loop above, whose index i walks all width times
			// height cells; with width 4, i = 5 sets (1, 1).
			for(int i = 1; i < m_width - 1; ++i)
			{
				for (int j = 1; j < m_height - 1; ++j)
				{
					m_accesMap[i, j] = GoodSlope(heightMap, new Pair(i, j), mapRestricitons);

					if( !m_accesMap[i ,j] ) // bad slope, mark as inacces and enqueue
						inaccessQueue.Enqueue(new Pair(i,j));
				}
			}
		}

		public AccessMap(float radiusMultiplier, Tools.RLETextureInPlace validTexture, float validTextureResolution)
		{
			// copy metadata
			m_width = validTexture.width;
			m_height = validTexture.height;

			// set procedural generation data
			m_resolution = validTextureResolution;
			// Example: resolution 0.5 gives Ceiling(2) = 2, so a multiplier of 1.5 yields a radius
			// of 3.01.
			m_radius = System.Convert.ToSingle(System.Math.Ceiling(1 / m_resolution)) * radiusMultiplier + 0.01f;

			// generate map
			m_accesMap = new bool[m_width, m_height];
			for(int x = 0; x < m_width; ++x)
			{
				for(int z = 0; z < m_height; ++z)
				{
					// m_width and m_height were copied from the texture, so the source and target
					// ranges passed here are the same.
					float indexX = Utils.MapRange(x, 0, m_width, 0, validTexture.width);
					float indexZ = Utils.MapRange(z, 0, m_height, 0, validTexture.height);
					// A texel value above 15 marks the cell accessible, and anything else leaves
					// it blocked.
					m_accesMap[x, z] = validTexture.getTexel((int)indexX, (int)indexZ) > 15;
				}
			}
		}

		public bool this[int x, int z] 
		{
			get 
			{
				return m_accesMap[x,z];
			}
			
			set 
			{
				m_accesMap[x,z] = value;
			}
		}

		/// <summary>
		/// this function checks if the given point has a skopem whit triangles on that point is not bigger as given slope.
		/// </summary>
		private bool GoodSlope(LocationHeightMap hmap, Pair point, MapRestrictions mapRestricitons)
		{
			// slope becomes the largest absolute height difference to the four orthogonal
			// neighbours. Heights of 10 against 9, 12, 10 and 10 give 2, and an m_maxSlope of 2
			// then rejects the cell because the test is strict.
			float slope = 0f;
			float height = hmap[point.x, point.y];
			Pair[] neigbourOffsets = {	new Pair(0,1), new Pair(0,-1), new Pair(-1,0), new Pair(1,0)	};
			foreach(Pair offset in neigbourOffsets)
			{
				Pair neigbourPoint = point - offset;
				float neightHeight = hmap[neigbourPoint.x, neigbourPoint.y];
				float diff = System.Math.Abs(height - neightHeight);
				slope = System.Math.Max(slope, diff);
			}
			return mapRestricitons.m_maxSlope > slope; 
		}

		private List<Pair> MarkInaccessCircle(Pair point, float radius)
		{
			List<Pair> vertexList = new List<Pair>();
			// The scan covers a square with side 2·Ceiling(radius)+1 and keeps points that lie on
			// the grid within Euclidean distance radius. With radius 1.5 it scans 5 by 5 and keeps
			// the 9 points whose offsets are at most 1 on each axis, since a diagonal of 1.41
			// passes and a distance of 2 fails.
			int boundRadius = (int)System.Math.Ceiling(radius);
			for(int i = -boundRadius; i <= boundRadius; ++i)
			{
				for(int j = -boundRadius; j <= boundRadius; ++j)
				{
					Pair targetPoint = point + new Pair(j,i);
					if(Distance(point, targetPoint) > radius)
						continue;

					if(!Inside(targetPoint, m_height, m_width))
						continue;
					vertexList.Add( targetPoint );
				}
			}
			return vertexList;
		}

		private bool Inside(Pair point, int height, int width)
		{
			// Valid coordinates run from 0 up to, but not including, width and height.
			bool inX = point.x < width  && !(point.x  < 0);
			bool inY = point.y < height && !(point.y  < 0);
			return  inX && inY;
		}

		private float Distance(Pair A, Pair B)
		{
			// The squares are taken as int before the square root.
			int xD = (A.x - B.x) * (A.x - B.x);
			int yD = (A.y - B.y) * (A.y - B.y);
			return Mathf.Sqrt(xD + yD);
		}
	}
}
