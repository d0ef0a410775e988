/*
 * Converts a server reward tier into client form: the range of positions it covers, its fixed item
 * rewards, its random rewards, and an optional cup.
 */
using System.Collections.Generic;
using Items;

namespace Championships
{
	public class ModelChampionshipReward
	{
		/// <summary>
		/// begin and end are both inclusive: ModelRankedChampionship maps every position from begin
		/// through end to this reward.
		/// </summary>
		public int begin;
		public int end;
		public List<ItemRef> rewards = new List<ItemRef>();
		public List<RandomReward> randomRewards = new List<RandomReward>();
		public PlayerProfile.ClientSideOwnedCup cup = null;

		public static ModelChampionshipReward fromServer(ClientConnection.ChampionshipReward reward)
		{
			ModelChampionshipReward model = new ModelChampionshipReward();

			model.begin = reward.begin;
			model.end = reward.end;
			if (reward.rewards != null)
			{
				for (int i = 0; i < reward.rewards.Length; i++)
				{
					model.rewards.Add(ItemRef.fromServer(reward.rewards[i]));
				}
			}
			if (reward.randomRewards != null)
			{
				for (int j = 0; j < reward.randomRewards.Length; j++)
				{
					model.randomRewards.Add(RandomReward.fromServer(reward.randomRewards[j]));
				}
			}

			if (reward.cup != null)
			{
				model.cup = PlayerProfile.ClientSideOwnedCup.fromServer(reward.cup);
			}
			else
			{
				model.cup = null;
			}

			return model;
		}
	}
}
