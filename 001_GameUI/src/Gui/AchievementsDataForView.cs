using System.Collections.Generic;

namespace Gui
{
	/// <summary>
	/// What the achievements page shows: the categories, and the achievements done out of all.
	/// </summary>
	public class AchievementsDataForView
	{
		public List<AchievementCategoryDescription> categoriesDescriptions = new List<AchievementCategoryDescription>();
		public int globalDoneTasks;
		public int globalAllTasks;
	}

	public static class AchievementsParser
	{
		/// <summary>
		/// Brings the known categories up to the server's state and describes them, in the
		/// server's order; categories the client does not know are skipped.
		/// </summary>
		public static AchievementsDataForView parseServerData(ClientConnection.RefreshAchievementsResponse response)
		{
			var data = new AchievementsDataForView();
			foreach (ClientConnection.AchievementCategoryStateMessage message in response.categories)
			{
				Achievements.AchievementCategory category;
				if (!Achievements.AchievementCategory.Dictionary.TryGetValue(message.idAchievement, out category))
				{
					continue;
				}
				category.updateState(message);
				data.categoriesDescriptions.Add(new AchievementCategoryDescription(category));

				int done;
				int all;
				category.calculateProgress(out done, out all);
				data.globalDoneTasks += done;
				data.globalAllTasks += all;
			}
			return data;
		}
	}

	public static class AchievementEntry
	{
		/// <summary>
		/// Fills an achievement row: icon (grey until accomplished), name, medal, date
		/// accomplished, progress and the first reward. The reward button shows while an
		/// accomplished achievement's reward is unclaimed; claiming it calls onRewardClaimed.
		/// </summary>
		public static void fill(ViewConnectorAchievementEntry connector, System.Action onRewardClaimed, AchievementDescription achievement)
		{
			bool accomplished = achievement.state != AchievementDescription.EState.UNACCOMPLISHED;

			connector.icon.path = accomplished ? achievement.GetPathToIcon76x76() : achievement.GetPathToIcon76x76Grayscale();
			connector.grayscaleController.grayscale = accomplished ? 0f : 1f;
			connector.nameText.text = achievement.coloredName;
			connector.decorationGold.gameObject.SetActive(achievement.state == AchievementDescription.EState.ACCOMPLISHED_GOLD);
			connector.decorationSilver.gameObject.SetActive(achievement.state == AchievementDescription.EState.ACCOMPLISHED_SILVER);
			connector.decorationBronze.gameObject.SetActive(achievement.state == AchievementDescription.EState.ACCOMPLISHED_BRONZE);

			connector.unlockedDateText.gameObject.SetActive(accomplished);
			if (accomplished)
			{
				connector.unlockedDateText.text = System.DateTimeOffset.FromUnixTimeSeconds(achievement.accomplishedTimestamp).LocalDateTime.ToShortDateString();
			}

			connector.currentProgressText.text = achievement.completedActions.ToString();
			connector.maxProgress.text = achievement.maxActions.ToString();
			connector.progressBar.progress = achievement.maxActions > 0 ? UnityEngine.Mathf.Clamp01((float)achievement.completedActions / achievement.maxActions) : 1f;

			bool hasReward = achievement.task.rewards.Count > 0;
			connector.prizeSlot.gameObject.SetActive(hasReward);
			if (hasReward)
			{
				connector.prizeSlot.setItemRef(achievement.task.rewards[0], false);
			}

			bool claimable = accomplished && hasReward && !achievement.category.isRewardClaimed(achievement.task.Id);
			connector.rewardButton.gameObject.SetActive(claimable);
			connector.rewardButton.onClick.RemoveAllListeners();
			if (claimable)
			{
				connector.rewardButton.onClick.AddListener(() =>
				{
					connector.rewardButton.interactable = false;
					Network.AskQuery(new ClientConnection.MessageAchievementClaimReward(achievement.task.Id, () =>
					{
						connector.rewardButton.interactable = true;
						if (onRewardClaimed != null)
						{
							onRewardClaimed();
						}
					}));
				});
			}
		}
	}
}
