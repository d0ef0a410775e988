/*
 * A 128-bit unsigned integer stored as two 64-bit halves in a reference type. Arithmetic, bitwise
 * and shift operators build new instances and wrap modulo 2^128. Comparison orders by the high
 * half and then the low half, and ToString prints decimal.
 */
using System;
namespace BasicTypes
{
	public class UInt128 : IComparable, IComparable<UInt128>
	{
		private UInt64 lo;
		private UInt64 hi;

		public static readonly UInt128 MaxValue = new UInt128(UInt64.MaxValue, UInt64.MaxValue);
		public static readonly UInt128 MinValue = new UInt128(0, 0);

		public UInt128()
		{
			lo = 0;
			hi = 0;
		}

		public UInt128(UInt64 lo, UInt64 hi)
		{
			this.lo = lo;
			this.hi = hi;
		}

		public bool Equals(UInt128 value)
		{
			return this.lo == value.lo && this.hi == value.hi;
		}

		public override bool Equals(object obj)
		{
			var o = obj as UInt128;
			// Casting to object makes this a reference null test rather than a call to the
			// overloaded ==, which reads fields of both operands.
			if ((object)o == null)
				return false;
			return this.Equals(o);
		}

		public override int GetHashCode()
		{
			return this.lo.GetHashCode() ^ this.hi.GetHashCode();
		}

		public override string ToString()
		{
			// Repeatedly divides by 10^9 over four 32-bit limbs to build the decimal text.
			if (hi == 0)
				return lo.ToString();
			uint[] d = { (uint)(hi >> 32), (uint)hi, (uint)(lo >> 32), (uint)lo };
			string s = "";
			while (d[0] != 0 || d[1] != 0 || d[2] != 0 || d[3] != 0)
			{
				// r stays below 10^9, so (r << 32) | limb fits in 64 bits. Each pass yields nine
				// digits, zero-padded except for the leading group. For 2^64 the passes give
				// 709551616, then 446744073, then 18, which reads as 18446744073709551616.
				ulong r = 0;
				for (int i = 0; i < 4; i++)
				{
					ulong cur = (r << 32) | d[i];
					d[i] = (uint)(cur / 1000000000UL);
					r = cur % 1000000000UL;
				}
				bool last = d[0] == 0 && d[1] == 0 && d[2] == 0 && d[3] == 0;
				s = (last ? r.ToString() : r.ToString("D9")) + s;
			}
			return s;
		}

		public int CompareTo(object obj)
		{
			var o = obj as UInt128;
			if ((object)o == null)
				return -1;
			return this.CompareTo(o);
		}

		public int CompareTo(UInt128 other)
		{
			var c = this.hi.CompareTo(other.hi);
			if (c == 0)
				c = this.lo.CompareTo(other.lo);
			return c;
		}
		public static implicit operator UInt128(UInt64 i)
		{
			return new UInt128(i, 0);
		}
		public static implicit operator UInt128(Int64 i)
		{
			// Negative values are sign-extended into the high half, so -1 becomes MaxValue. The
			// Int32 conversion goes through this one and does the same.
			return new UInt128((ulong)i, (ulong)(i < 0 ? -1L : 0L));
		}
		public static implicit operator UInt128(UInt32 i)
		{
			return (UInt128)(UInt64)i;
		}
		public static implicit operator UInt128(Int32 i)
		{
			return (UInt128)(Int64)i;
		}
		public static UInt128 operator +(UInt128 a)
		{
			return a;
		}
		public static UInt128 operator ~(UInt128 a)
		{
			return new UInt128(~a.lo, ~a.hi);
		}
		public static UInt128 operator ++(UInt128 a)
		{
			// Works on a copy so that other references to a keep their value. A carry into hi
			// happens when lo wraps to 0, so MaxValue wraps to 0.
			UInt128 z = new UInt128(a.lo, a.hi);
			z.lo++;
			if (z.lo == 0)
				z.hi++;
			return z;
		}
		public static UInt128 operator --(UInt128 a)
		{
			UInt128 z = new UInt128(a.lo, a.hi);
			if (z.lo == 0)
				z.hi--;
			z.lo--;
			return z;
		}
		public static UInt128 operator +(UInt128 a, UInt128 b)
		{
			UInt128 z = new UInt128(a.lo, a.hi);
			ulong lo = a.lo;
			z.lo += b.lo;
			z.hi += b.hi;
			// A carry out of the low half shows as a sum smaller than a.lo: ulong.MaxValue plus 1
			// gives 0, so hi gains 1.
			if (z.lo < lo) z.hi++;
			return z;
		}
		public static UInt128 operator -(UInt128 a, UInt128 b)
		{
			UInt128 z = new UInt128(a.lo, a.hi);
			var lo = a.lo;
			z.lo -= b.lo;
			z.hi -= b.hi;
			// A borrow shows as a difference larger than a.lo: 0 minus 1 gives ulong.MaxValue, so
			// hi loses 1.
			if (z.lo > lo) z.hi--;
			return z;
		}
		public static UInt128 operator &(UInt128 a, UInt128 b)
		{
			return new UInt128(a.lo & b.lo, a.hi & b.hi);
		}
		public static UInt128 operator |(UInt128 a, UInt128 b)
		{
			return new UInt128(a.lo | b.lo, a.hi | b.hi);
		}
		public static UInt128 operator ^(UInt128 a, UInt128 b)
		{
			return new UInt128(a.lo ^ b.lo, a.hi ^ b.hi);
		}
		public static bool operator ==(UInt128 a, UInt128 b)
		{
			return (a.hi == b.hi) && (a.lo == b.lo);
		}
		public static bool operator !=(UInt128 a, UInt128 b)
		{
			return !(a == b);
		}
		public static UInt128 operator <<(UInt128 a, Int32 n)
		{
			// Only defined for 0 <= n <= 127
			if (n <= 0) return a;
			if (n > 127) return 0;
			UInt128 z = new UInt128(a.lo, a.hi);
			if (n > 63)
			{
				// This is restricted to 64 <= n <= 127 here
				n -= 64;
				z.hi = z.lo;
				z.lo = 0;
			}
			// Without this guard, n = 0 would shift by 64, which C# masks to 0, and all of lo
			// would be ORed into hi. Shifting lo = 1<<63 left by 1 gives lo 0 and hi 1.
			if (n > 0)
			{
				// This is restricted to 1 <= n <= 63 here
				UInt64 t = z.lo >> (64 - n);
				z.lo = z.lo << n;
				z.hi = z.hi << n | t;
			}
			return z;
		}
		public static UInt128 operator >>(UInt128 a, Int32 n)
		{
			// Only defined for 0 <= n <= 127
			if (n <= 0) return a;
			if (n > 127) return 0;
			UInt128 z = new UInt128(a.lo, a.hi);
			if (n > 63)
			{
				// This is restricted to 64 <= n <= 127 here
				n -= 64;
				z.lo = z.hi;
				z.hi = 0;
			}
			// This is the same guard as in <<; here t carries the low n bits of hi into the top of
			// lo.
			if (n > 0)
			{
				// This is restricted to 1 <= n <= 63 here
				UInt64 t = z.hi << (64 - n);
				z.hi = z.hi >> n;
				z.lo = (z.lo >> n | t);
			}
			return z;
		}
	}
}
