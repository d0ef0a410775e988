/*
 * A mutable three-field tuple with value equality. Fields are compared pairwise with Equals, with
 * two nulls counting as equal, and the hash sums the field hashes.
 */
using System;
namespace BasicTypes
{
	public class Trio<T, U, V>
	{
		public T first;
		public U second;
		public V third;

		public Trio()
		{
			first = default(T);
			second = default(U);
			third = default(V);
		}

		public Trio(T first, U second, V third)
		{
			this.first = first;
			this.second = second;
			this.third = third;
		}

		public override bool Equals(Object obj)
		{
			// Check for null values and compare run-time types.
			if (obj == null)
				return false;

			if (this == obj)
			{
				return true;
			}

			Trio<T, U, V> p = obj as Trio<T, U, V>;
			if (p == null)
				return false;

			return ((first == null && p.first == null) || (first != null && first.Equals(p.first)))
				   && ((second == null && p.second == null) || (second != null && second.Equals(p.second)))
				   && ((third == null && p.third == null) || (third != null && third.Equals(p.third)));
		}

		/// <summary>
		/// Nulls add 0 and field order is ignored, so int trios (1,2,3) and (3,2,1) share hash 6.
		/// The sum wraps in an unchecked context.
		/// </summary>
		public override int GetHashCode()
		{
			int ret = 0;
			if (first != null)
			{
				ret += first.GetHashCode();
			}
			if (second != null)
			{
				ret += second.GetHashCode();
			}
			if (third != null)
			{
				ret += third.GetHashCode();
			}
			return ret;

		}

	}
}
