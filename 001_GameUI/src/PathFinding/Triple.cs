using System;

namespace PathFinding
{
    /// <summary>
    /// Three integer values held together, compared by value.
    /// </summary>
    public struct Triple : IEquatable<Triple>
    {
        public int first;
        public int second;
        public int third;

        public Triple(int first, int second, int third)
        {
            this.first = first;
            this.second = second;
            this.third = third;
        }

        public bool Equals(Triple other)
        {
            return first == other.first && second == other.second && third == other.third;
        }

        public override bool Equals(object obj)
        {
            return obj is Triple && Equals((Triple)obj);
        }

        public override int GetHashCode()
        {
            return (first * 397 ^ second) * 397 ^ third;
        }

        public override string ToString()
        {
            return "(" + first + ", " + second + ", " + third + ")";
        }
    }
}
