using System;
using UnityEngine;

namespace BasicTypes
{
	/// <summary>
	/// A plane: normal (x, y, z) and distance d, the points p with x*p.x + y*p.y + z*p.z + d = 0.
	/// </summary>
	public struct Plane3f
	{
		public float x;
		public float y;
		public float z;
		public float d;

		public Plane3f(float x, float y, float z, float d)
		{
			this.x = x;
			this.y = y;
			this.z = z;
			this.d = d;
		}

		/// <summary>
		/// The vertical plane through the point that holds the direction at the angle (radians,
		/// from +Z towards +X, as (sin, 0, cos)); its normal points to the direction's right.
		/// </summary>
		public static Plane3f buildPlaneFromYAngle(float angle, Vector3 point)
		{
			float nx = (float)Math.Cos(angle);
			float nz = -(float)Math.Sin(angle);
			return new Plane3f(nx, 0f, nz, -(nx * point.x + nz * point.z));
		}
	}
}
