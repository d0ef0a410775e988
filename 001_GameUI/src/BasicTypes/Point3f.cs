using System;
namespace BasicTypes
{
	/// <summary>
	/// Three floats (a position). Compared exactly, member by member.
	/// </summary>
	public struct Point3f : IEquatable<Point3f>
	{
		public float x;
		public float y;
		public float z;

		public Point3f(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static bool operator ==(Point3f a, Point3f b)
		{
			return a.x == b.x && a.y == b.y && a.z == b.z;
		}

		public static bool operator !=(Point3f a, Point3f b)
		{
			return !(a == b);
		}

		public bool Equals(Point3f other)
		{
			return this == other;
		}

		public override bool Equals(object obj)
		{
			return obj is Point3f && this == (Point3f)obj;
		}

		public override int GetHashCode()
		{
			return x.GetHashCode() ^ (y.GetHashCode() << 2) ^ (z.GetHashCode() >> 2);
		}

		public override string ToString()
		{
			return "(" + x + ", " + y + ", " + z + ")";
		}
	}
}
