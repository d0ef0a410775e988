using System;
namespace BasicTypes
{
	/// <summary>
	/// Three integers (a step on each axis). Multiplied member by member.
	/// </summary>
	public struct Point3i : IEquatable<Point3i>
	{
		public int x;
		public int y;
		public int z;

		public Point3i(int x, int y, int z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Point3i operator *(Point3i a, Point3i b)
		{
			return new Point3i(a.x * b.x, a.y * b.y, a.z * b.z);
		}

		public static bool operator ==(Point3i a, Point3i b)
		{
			return a.x == b.x && a.y == b.y && a.z == b.z;
		}

		public static bool operator !=(Point3i a, Point3i b)
		{
			return !(a == b);
		}

		public bool Equals(Point3i other)
		{
			return this == other;
		}

		public override bool Equals(object obj)
		{
			return obj is Point3i && this == (Point3i)obj;
		}

		public override int GetHashCode()
		{
			return (x * 73856093) ^ (y * 19349663) ^ (z * 83492791);
		}

		public override string ToString()
		{
			return "(" + x + ", " + y + ", " + z + ")";
		}
	}
}
