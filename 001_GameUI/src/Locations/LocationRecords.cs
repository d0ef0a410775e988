/*
 * Holds four flags pairing ranking and personal records with all-time and monthly periods.
 */
using ClientConnection;

namespace Locations
{
	public class LocationRecords
	{
		public bool rankingAllTime;
		public bool rankingMonthly;
		public bool personalAllTime;
		public bool personalMonthly;
	}
}
