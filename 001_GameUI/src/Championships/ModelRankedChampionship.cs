/*
 * Holds one rank's championship: its location and species, resolved through static lookups, and
 * its reward tiers with a lookup from each rewarded position to its tier. fromServer builds the
 * model, and buildRewards fills both the tier list and the position map.
 */
using System.Collections.Generic;

using Locations;

namespace Championships
{
	public class ModelRankedChampionship
	{
		public string rank = null;
		public string description = null;
		public Location location = null;
		public List<Animals.Species> species = new List<Animals.Species>();
		public List<ModelChampionshipReward> rewards = new List<ModelChampionshipReward>();

		Dictionary<int, ModelChampionshipReward> m_remapPositionToReward = new Dictionary<int, ModelChampionshipReward>();


		/// <summary>
		/// A position outside every tier gives null.
		/// </summary>
		public ModelChampionshipReward getRewardForPosition(int position)
		{
			ModelChampionshipReward result;
			if (m_remapPositionToReward.TryGetValue(position, out result))
			{
				return result;
			}
			else
			{
				return null;
			}
		}

		/// <summary>
		/// Number of mapped positions. This equals the highest rewarded position only when the
		/// tiers cover 1 through N without gaps.
		/// </summary>
		public int getMaxRewardedPosition()
		{
			return m_remapPositionToReward.Count;
		}

		public static ModelRankedChampionship fromServer(ClientConnection.ResponseChampionshipsInfo.Championship.RankedChampionship rankedChampionship)
		{
			ModelRankedChampionship model = new ModelRankedChampionship();

			model.rank = rankedChampionship.rank;
			model.description = rankedChampionship.description;
			if (rankedChampionship.location != null)
			{
				model.location = Location.Dictionary[rankedChampionship.location.id];
			}
			if (rankedChampionship.species != null)
			{
				for (int i = 0; i < rankedChampionship.species.Length; ++i)
				{
					int speciesID = rankedChampionship.species[i].id;
					Animals.Species dictSpecies;
					// Unknown species ids are logged and skipped rather than failing the whole
					// model.
					if (Animals.Species.Dictionary.TryGetValue(speciesID, out dictSpecies))
					{
						model.species.Add(dictSpecies);
					}
					else
					{
						Log.Warning("Cannot get species for championships: " + speciesID);
					}

				}
			}

			model.buildRewards(rankedChampionship.rewards);

			return model;
		}

		private void buildRewards(ClientConnection.ChampionshipReward[] championshipRewards)
		{
			m_remapPositionToReward.Clear();
			rewards.Clear();

			if (championshipRewards == null)
			{
				return;
			}

			int maxPosition = 0;
			for (int i = 0; i < championshipRewards.Length; i++)
			{
				ClientConnection.ChampionshipReward reward = championshipRewards[i];
				ModelChampionshipReward modelReward = ModelChampionshipReward.fromServer(reward);
				rewards.Add(modelReward);
				maxPosition = modelReward.end > maxPosition ? modelReward.end : maxPosition;
			}

			// Each tier is expanded to one entry per position it covers: tiers 1–3 and 4–10 give
			// 10 entries. Overlapping tiers would repeat a position and make Dictionary.Add throw.
			for (int r = 0; r < rewards.Count; ++r)
			{
				for (int p = rewards[r].begin; p <= rewards[r].end; p++)
				{
					m_remapPositionToReward.Add(p, rewards[r]);
				}
			}

		}
	}
}
