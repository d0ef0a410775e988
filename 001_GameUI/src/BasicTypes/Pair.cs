using System;
namespace BasicTypes
{
	public class Pair<T, U>
	{
		public T first;
		public U second;

		public Pair()
		{
			first = default(T);
			second = default(U);
		}

		public Pair(T first, U second)
		{
			this.first = first;
			this.second = second;
		}

		public override bool Equals(Object obj)
		{
			if (obj == null)
				return false;

			if (this == obj)
			{
				return true;
			}

			Pair<T, U> p = obj as Pair<T, U>;
			if (p == null)
				return false;

			return ((first == null && p.first == null) || (first != null && first.Equals(p.first)))
				   && ((second == null && p.second == null) || (second != null && second.Equals(p.second)));
		}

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
			return ret;
		}
	}
}
