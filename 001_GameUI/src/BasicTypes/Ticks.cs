using System;
namespace BasicTypes
{
	public class Ticks
	{
		/// <summary>
		/// Ticks in one second (a tick is 100 ns).
		/// </summary>
		public const long s = 10000000;

		public Ticks()
		{
		}

		/// <summary>
		/// Local time ticks of 100 ns each, so values jump when the clock or time zone changes.
		/// </summary>
		public static long getTicks()
		{
			return DateTime.Now.Ticks;
		}
	}
}
