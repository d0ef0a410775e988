using System.Collections.Generic;

namespace Championships
{
	/// <summary>
	/// A championship as received. secondsToStart and secondsToFinish count from refreshLocalTS,
	/// which is set on the client when the data arrives.
	/// </summary>
	public class ModelChampionship
	{
		public int refreshLocalTS = 0; // in the client's local time -> when was client's info received
		public int activeSince = 0; // in the server's time -> championship activity threshold
		public int activeUntil = 0; // in the server's time -> championship activity threshold
		public int secondsToFinish = 0; // delay from the refreshLocalTS (NOT from now)!!! -> championship activity threshold
		public int secondsToStart = 0; // delay from the refreshLocalTS (NOT from now)!!! -> championship activity threshold
		public string playerStartRank = null;
		Dictionary<string, ModelRankedChampionship> ranked = new Dictionary<string, ModelRankedChampionship>();

		public static ModelChampionship fromServer(ClientConnection.ResponseChampionshipsInfo.Championship championship)
		{
			if (championship == null)
			{
				return null;
			}
			ModelChampionship model = new ModelChampionship();
			model.refreshLocalTS = BasicTypes.TimeStamp.getNowUTS();
			model.activeSince = (int)championship.activeSince;
			model.activeUntil = (int)championship.activeUntil;
			model.secondsToFinish = championship.secondsToFinish;
			model.secondsToStart = championship.secondsToStart;
			model.playerStartRank = championship.playerStartRank;
			if (championship.ranked != null)
			{
				for (int j = 0; j < championship.ranked.Length; j++)
				{
					// Rank keys must be unique, or Add throws.
					model.ranked.Add(championship.ranked[j].rank, ModelRankedChampionship.fromServer(championship.ranked[j]));
				}
			}
			return model;
		}

		public ModelRankedChampionship findRankedChampionship(string rank)
		{
			ModelRankedChampionship result;
			if (ranked.TryGetValue(rank, out result))
			{
				return result;
			}
			else
			{
				return null;
			}
		}

		public bool hasStarted()
		{
			int nowUTS = BasicTypes.TimeStamp.getNowUTS();
			return nowUTS - refreshLocalTS > secondsToStart;
		}

		public bool hasFinished()
		{
			int nowUTS = BasicTypes.TimeStamp.getNowUTS();
			return nowUTS - refreshLocalTS > secondsToFinish;
		}
	}
}
