using System;
namespace BasicTypes
{
	/// <summary>
	/// A pair of integers (a cell, a texel, a size, an edge's two vertices). Ordered by x, then y,
	/// so that it can key a sorted list.
	/// </summary>
	public struct Point2i : IComparable<Point2i>, IEquatable<Point2i>
	{
		public int x;
		public int y;

		public Point2i(int x, int y)
		{
			this.x = x;
			this.y = y;
		}

		public static Point2i operator +(Point2i a, Point2i b)
		{
			return new Point2i(a.x + b.x, a.y + b.y);
		}

		public static Point2i operator /(Point2i a, int d)
		{
			return new Point2i(a.x / d, a.y / d);
		}

		public static bool operator ==(Point2i a, Point2i b)
		{
			return a.x == b.x && a.y == b.y;
		}

		public static bool operator !=(Point2i a, Point2i b)
		{
			return !(a == b);
		}

		public int CompareTo(Point2i other)
		{
			if (x != other.x)
			{
				return x.CompareTo(other.x);
			}
			return y.CompareTo(other.y);
		}

		public bool Equals(Point2i other)
		{
			return this == other;
		}

		public override bool Equals(object obj)
		{
			return obj is Point2i && this == (Point2i)obj;
		}

		public override int GetHashCode()
		{
			return x * 73856093 ^ y * 19349663;
		}

		public override string ToString()
		{
			return "(" + x + ", " + y + ")";
		}
	}
}
