/*
 * Converts between DateTime and whole seconds since the Unix epoch, truncating fractional seconds.
 * The epoch DateTime has unspecified kind, so the kind of the input is ignored.
 */
using System;
namespace BasicTypes
{
	public static class TimeStamp
	{
		public static int getUTS(System.DateTime dt)
		{
			return (int)dt.Subtract(new System.DateTime(1970, 1, 1)).TotalSeconds;
		}

		public static int getNowUTS()
		{
			return TimeStamp.getUTS(System.DateTime.UtcNow);
		}

		public static System.DateTime getDateTime(int uts)
		{
			return new System.DateTime(1970, 1, 1).AddSeconds(uts);
		}
	}
}
