/*
 * Turns a server championship record into client data: points, position, portal id and country,
 * plus either per-species hunted animals or a location record. Details are read only when points
 * are above zero, and a species list takes precedence over location data. The location record
 * resolves its quest and tasks through the static Quest and Task lookups. It merges rewards from
 * accomplished tasks and hunted animals into one list through sumRewards, with one entry per item.
 */
using System.Collections.Generic;

using Items;
using Missions;
using HuntingInfo;

namespace Championships
{
	public class ModelChampionshipRecord
	{
		public class ModelLocationRecord
		{
			public QuestState questState = null;
			public int totalSpawnedAnimals = 0;
			public List<ItemRef> rewards = new List<ItemRef>();
			public List<HuntedAnimalForSummary> huntedAnimals = new List<HuntedAnimalForSummary>();
		}

		public float points = 0;
		public int position = 0;

		public string portalId;
		public string country;
		public ModelLocationRecord locationRecord = null;
		public List<HuntedAnimalForSummary> speciesRecord = new List<HuntedAnimalForSummary>();

		public static ModelChampionshipRecord fromServer(ClientConnection.ChampionshipRecord record)
		{
			ModelChampionshipRecord model = new ModelChampionshipRecord();

			model.points = record.points;
			model.position = (int) record.position;
			model.portalId = record.portalId;
			model.country = record.country;

			// With zero or negative points, only the summary fields above are filled.
			if (record.points > 0)
			{
				if (record.species != null
					&& record.species.species != null)
				{
					for (int i = 0; i < record.species.species.Length; ++i)
					{
						model.speciesRecord.Add(HuntedAnimalForSummary.fromBackend(record.species.species[i]));
					}
				}
				else if (record.location != null)
				{
					model.locationRecord = new ModelLocationRecord();
					model.locationRecord.rewards = new List<ItemRef>();
					model.locationRecord.questState = new QuestState();

					// Quest state, the task list and totalSpawnedAnimals are filled only for a
					// positive quest id. Otherwise the quest state stays empty and the spawned
					// count stays 0.
					if (record.location.questId != null
						&& record.location.questId > 0)
					{
						model.locationRecord.questState.quest = Quest.Dictionary[(int)record.location.questId];
						model.locationRecord.questState.state = Quest.Dictionary[(int)record.location.questId].state;
						model.locationRecord.questState.tasks = new List<TaskState>();
						for (int i = 0; i < record.location.tasks.Length; ++i)
						{
							Task task = Task.allTasks[record.location.tasks[i].taskId];
							TaskState taskState = new TaskState {
								state = (ClientConnection.EnumTypes.MissionNodeState) record.location.tasks[i].state,
								task = task
							};
							model.locationRecord.questState.tasks.Add(taskState);

							// Only accomplished tasks add their rewards.
							if (taskState.state == ClientConnection.EnumTypes.MissionNodeState.ACCOMPLISHED)
							{
								sumRewards(model.locationRecord.rewards, task.rewards);
							}
						}
						model.locationRecord.totalSpawnedAnimals = record.location.totalSpawnedAnimals != null ? (int)record.location.totalSpawnedAnimals : 0;
					}

					model.locationRecord.huntedAnimals = new List<HuntedAnimalForSummary>();
					if (record.location.animals != null)
					{
						for (int i = 0; i < record.location.animals.Length; ++i)
						{
							HuntedAnimalForSummary animal = HuntedAnimalForSummary.fromBackend(record.location.animals[i]);
							model.locationRecord.huntedAnimals.Add(animal);
							if (animal.rewards != null)
							{
								sumRewards(model.locationRecord.rewards, animal.rewards);
							}
						}
					}
				}
			}

			return model;
		}

		/// <summary>
		/// Merges source into destination with one entry per item. An item already present has its
		/// amount added to the existing ItemRef; a new item is added as a clone, so later add calls
		/// change the clone, not the source object. Example: destination [A×2] with source [A×1,
		/// B×3] gives A×3 and B×3. Destination must hold each item once, or Dictionary.Add throws.
		/// </summary>
		static void sumRewards(List<ItemRef> destination, IEnumerable<ItemRef> source)
		{
			Dictionary<Item, ItemRef> rewardsMap = new Dictionary<Item, ItemRef>();

			for (int i = 0; i < destination.Count; ++i)
			{
				rewardsMap.Add(destination[i].Item, destination[i]);
			}

			foreach (ItemRef reward in source)
			{
				if (rewardsMap.ContainsKey(reward.Item))
				{
					rewardsMap[reward.Item].add(reward.Amount);
				}
				else
				{
					ItemRef rewardClone = new ItemRef(reward.Item, reward.Amount);
					rewardsMap.Add(rewardClone.Item, rewardClone);
				}
			}
			
			destination.Clear();
			destination.AddRange(rewardsMap.Values);
		}
	}
}
