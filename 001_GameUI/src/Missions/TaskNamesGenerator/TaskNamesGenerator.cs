using System.Collections.Generic;
using ClientConnection.EnumTypes;

namespace Missions.TaskNamesGenerator
{
	/// <summary>
	/// What a task name's tags are filled from.
	/// </summary>
	internal class TaskNameInfo
	{
		public uint actionsRequired;
		public ETaskMode taskMode;
		public Animals.Species species;
		public Animals.Species[] allSpecies;
		public Gender? gender;
		public uint? stars;
		public AnimalColor? color;

		public static TaskNameInfo fromTask(Task task)
		{
			var info = new TaskNameInfo
			{
				actionsRequired = task.ActionsRequired,
				taskMode = task.taskMode
			};
			var conditions = task.huntedAnimalConditions;
			if (conditions != null)
			{
				if (conditions.species != null && conditions.species.Count > 0)
				{
					info.allSpecies = conditions.species.ToArray();
					info.species = conditions.species[0];
				}
				else
				{
					var animal = task.getRepresentativeAnimal();
					if (animal != null)
					{
						info.species = animal.Species;
						info.allSpecies = new[] { animal.Species };
					}
				}
				info.gender = conditions.gender;
				info.stars = conditions.stars.HasValue ? (uint?)conditions.stars.Value.Min : null;
				info.color = conditions.colors != null && conditions.colors.Count == 1 ? (AnimalColor?)conditions.colors[0] : null;
			}
			return info;
		}
	}

	/// <summary>
	/// Fills a task name's tags ({count}, {taskMode}, {target}, {target1}..., {starsigns}) and
	/// turns the highlight tags into colour markup, or removes them for plain text.
	/// </summary>
	public static class TaskNamesGenerator
	{
		public static string generate(Task task, string name, bool richTextHighlightTags)
		{
			if (name == null)
			{
				return null;
			}
			var info = TaskNameInfo.fromTask(task);
			var highlightMode = richTextHighlightTags ? TaskNameFilter.FilterMode.REPLACE_TAGS : TaskNameFilter.FilterMode.CLEAR_TAGS;
			var filters = new List<TaskNameFilter>
			{
				new CountTaskNameFilter(),
				new ModeTaskNameFilter(),
				new MultiTargetTaskNameFilter(),
				new TargetTaskNameFilter(),
				new StarsTaskNameFilter(),
				new HighlightOnTaskNameFilter(highlightMode),
				new HighlightOffTaskNameFilter(highlightMode)
			};
			string text = name;
			foreach (var filter in filters)
			{
				if (filter.containsMask(text))
				{
					filter.filter(info, ref text, richTextHighlightTags);
				}
			}
			return text;
		}
	}

	/// <summary>
	/// Replaces "{target}" with the hunted species' name in the form for the task's count.
	/// </summary>
	internal class TargetTaskNameFilter : TaskNameFilter
	{
		private const string MASK = "{target}";

		internal TargetTaskNameFilter(TaskNameFilter.FilterMode mode = FilterMode.REPLACE_TAGS) : base(MASK, mode) {}

		internal override void replace(TaskNameInfo info, ref string text, bool richTextHighlightTags)
		{
			if (info.species == null) return;
			text = text.Replace(MASK, createTargetName(info.gender, info.species, info.stars, info.color, richTextHighlightTags, (int)info.actionsRequired));
		}

		/// <summary>
		/// The species' word for the count, after the colour's word when the colour is not the
		/// normal one; highlighted when asked.
		/// </summary>
		internal static string createTargetName(Gender? gender, Animals.Species species, uint? stars, AnimalColor? color, bool richTextHighlightTags, int count)
		{
			string name = WordDictionary.getCountDependedName(species.Xmlid, count);
			if (gender.HasValue && Model.Common.hasText(species.Xmlid + "." + gender.Value.ToString().ToLowerInvariant() + ".name"))
			{
				name = Model.Common.GetText(species.Xmlid + "." + gender.Value.ToString().ToLowerInvariant() + ".name");
			}
			if (color.HasValue && color.Value != AnimalColor.NORMAL)
			{
				name = Model.Common.GetText("animal.color." + color.Value.ToString().ToLowerInvariant()) + " " + name;
			}
			return richTextHighlightTags ? "{highlight}" + name + "{/highlight}" : name;
		}
	}

	/// <summary>
	/// Words whose form depends on a count. The forms are texts under the key plus ".one",
	/// ".few" (2-4, not 12-14) or ".many"; a missing form falls back to the key's name text.
	/// </summary>
	public static class WordDictionary
	{
		public static string getCountDependedName(string key, long count, bool useCountForms = true)
		{
			if (useCountForms)
			{
				string formKey = key + "." + countForm(count);
				if (Model.Common.hasText(formKey))
				{
					return Model.Common.GetText(formKey);
				}
			}
			if (Model.Common.hasText(key + ".name"))
			{
				return Model.Common.GetText(key + ".name");
			}
			return Model.Common.GetText(key);
		}

		static string countForm(long count)
		{
			long abs = System.Math.Abs(count);
			if (abs == 1)
			{
				return "one";
			}
			if (abs % 10 >= 2 && abs % 10 <= 4 && (abs % 100 < 12 || abs % 100 > 14))
			{
				return "few";
			}
			return "many";
		}
	}
}
