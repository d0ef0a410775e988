/*
 * Holds one external event reward; isRankingReward is true when points are null or zero.
 */
using ClientConnection;

namespace ExtEvents
{

	public class ExtEventReward
	{
		public int? points;
		public uint? position;	// null means something else (points, honor)
		public Items.ItemRef[] items;
		public Items.RandomReward[] randomRewards;

		public bool isRankingReward()
		{
			return points == null || points == 0;
		}
	}
}
