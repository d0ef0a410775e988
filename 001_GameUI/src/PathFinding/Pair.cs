using System;

namespace PathFinding
{
    /// <summary>
    /// An integer cell of the path finding grid: x is the world x axis, y the world z axis.
    /// Compared by value, so it can key a dictionary.
    /// </summary>
    public struct Pair : IEquatable<Pair>
    {
        public int x;
        public int y;

        public Pair(int x, int y)
        {
            this.x = x;
            this.y = y;
        }

        public static Pair operator +(Pair a, Pair b)
        {
            return new Pair(a.x + b.x, a.y + b.y);
        }

        public static Pair operator -(Pair a, Pair b)
        {
            return new Pair(a.x - b.x, a.y - b.y);
        }

        public static bool operator ==(Pair a, Pair b)
        {
            return a.x == b.x && a.y == b.y;
        }

        public static bool operator !=(Pair a, Pair b)
        {
            return !(a == b);
        }

        public bool Equals(Pair other)
        {
            return this == other;
        }

        public override bool Equals(object obj)
        {
            return obj is Pair && this == (Pair)obj;
        }

        public override int GetHashCode()
        {
            return (x * 397) ^ y;
        }

        public override string ToString()
        {
            return "(" + x + ", " + y + ")";
        }
    }
}
