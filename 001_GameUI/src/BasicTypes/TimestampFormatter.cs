/*
 * Formats a duration in seconds using its two largest units: days with hours, hours with minutes,
 * or else minutes with seconds. All but a leading day or hour count are padded to two digits, so
 * 3725 gives 1h:02m and 125 gives 02m:05s.
 */
namespace BasicTypes
{
	public static class TimestampFormatter
	{
		public static string format(int seconds)
		{
			int h = seconds / 3600;
			int d = h / 24;
			h -= d * 24;
			int m = (seconds - h * 3600) / 60;
			seconds = seconds - h * 3600 - m * 60;

			string str;
			if (d > 0)
			{
				str = d.ToString() + "d:" + (h == 0 ? "00" : h < 10 ? "0" + h.ToString() : h.ToString()) + "h";
			}
			else if (h > 0)
			{
				str = h.ToString() + "h:" + (m == 0 ? "00" : m < 10 ? "0" + m.ToString() : m.ToString()) + "m";
			}
			else
			{
				str = (m == 0 ? "00" : m < 10 ? "0" + m.ToString() : m.ToString()) + "m:" + (seconds == 0 ? "00" : seconds < 10 ? "0" + seconds.ToString() : seconds.ToString()) + "s";
			}
			return str;
		}

	}
}
