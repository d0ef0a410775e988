using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Gui
{
	/// <summary>
	/// One achievement (a task of an achievement category) as the views show it: its medal, name,
	/// progress and icons.
	/// </summary>
	public class AchievementDescription
	{
		public enum EState
		{
			ACCOMPLISHED_BRONZE,
			ACCOMPLISHED_SILVER,
			ACCOMPLISHED_GOLD,
			UNACCOMPLISHED = 4
		}

		public readonly Missions.Task task;
		public readonly Achievements.AchievementCategory category;
		public readonly EState state;

		/// <summary>
		/// Only an accomplished task has a medal: its m_icon names it, anything but "gold" or
		/// "silver" being bronze.
		/// </summary>
		public AchievementDescription(Missions.Task task, Achievements.AchievementCategory category)
		{
			this.task = task;
			this.category = category;
			if (task.state == ClientConnection.EnumTypes.MissionNodeState.ACCOMPLISHED)
			{
				switch (task.m_icon)
				{
					case "gold":
						state = EState.ACCOMPLISHED_GOLD;
						break;
					case "silver":
						state = EState.ACCOMPLISHED_SILVER;
						break;
					default:
						state = EState.ACCOMPLISHED_BRONZE;
						break;
				}
			}
			else
			{
				state = EState.UNACCOMPLISHED;
			}
		}

		public string iconBundleName { get { return task.IconBundle; } }
		public string coloredName { get { return task.ColoredName; } }
		public string name { get { return task.Name; } }
		public uint completedActions { get { return task.ActionsAccomplished; } }
		public uint maxActions { get { return task.ActionsRequired; } }

		/// <summary>
		/// When the task was accomplished, 0 while it is not.
		/// </summary>
		public int accomplishedTimestamp
		{
			get
			{
				int timestamp;
				if (task.state == ClientConnection.EnumTypes.MissionNodeState.ACCOMPLISHED && category.accomplished.TryGetValue(task, out timestamp))
				{
					return timestamp;
				}
				return 0;
			}
		}

		/// <summary>
		/// "icon.wolf" gives asset "wolf.png", locally "Gfx/Achievements/wolf.png".
		/// </summary>
		public PathInAssetBundle GetPathToIcon76x76()
		{
			return getPathToIcon(iconBundleName.PrefixRemove("icon.") + ".png");
		}

		public PathInAssetBundle GetPathToIcon76x76Grayscale()
		{
			return getPathToIcon(iconBundleName.PrefixRemove("icon.") + "_grayscale.png");
		}

		private PathInAssetBundle getPathToIcon(string asset)
		{
			return new PathInAssetBundle
			{
				m_bundle = iconBundleName,
				m_asset = asset,
				m_localPath = "Gfx/Achievements/" + asset,
				m_localPrefix = "Achievements/"
			};
		}
	}

	/// <summary>
	/// An achievement category as the views show it: name, icon, rewards and progress, and the
	/// descriptions of its achievements.
	/// </summary>
	public class AchievementCategoryDescription
	{
		public readonly Achievements.AchievementCategory category;

		public AchievementCategoryDescription(Achievements.AchievementCategory category)
		{
			this.category = category;
		}

		public string name { get { return category.Name; } }
		public string iconBundleName { get { return category.IconBundle; } }
		public List<Items.Rewards> rewards { get { return category.rewards; } }

		/// <summary>
		/// Accomplished achievements of the category, out of its active ones.
		/// </summary>
		public int completedAchievements { get { return category.accomplished.Count; } }
		public int maxAchievements { get { return category.activeTasks.Count; } }

		/// <summary>
		/// All category icons have the same asset name, each in its own bundle.
		/// </summary>
		public PathInAssetBundle GetPathToIcon()
		{
			return new PathInAssetBundle { m_bundle = iconBundleName, m_asset = "IconAchievement" };
		}

		/// <summary>
		/// The category's active achievements, in the order of their task ids.
		/// </summary>
		public ReadOnlyCollection<AchievementDescription> getAchievementsDescriptions()
		{
			var descriptions = new List<AchievementDescription>();
			var ids = new List<int>(category.activeTasks.Keys);
			ids.Sort();
			foreach (int id in ids)
			{
				descriptions.Add(new AchievementDescription(category.activeTasks[id], category));
			}
			return descriptions.AsReadOnly();
		}
	}
}
