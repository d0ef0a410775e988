using System;
namespace BasicTypes
{
	public class Ticks
	{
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
