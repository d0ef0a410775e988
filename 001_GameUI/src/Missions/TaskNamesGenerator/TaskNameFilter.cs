/*
 * Turns placeholder tags in a task name template into final text. Each filter holds one mask and a
 * mode fixed at construction. In REPLACE_TAGS mode, filter calls the subclass's replace, which
 * fills in values from a TaskNameInfo; in CLEAR_TAGS mode, filter strips the mask instead. The
 * count and mode filters can wrap their output in {highlight} and {/highlight}, which become color
 * markup only if the highlight filters process the text afterwards.
 */
using System.Text.RegularExpressions;

namespace Missions.TaskNamesGenerator {
    internal abstract class TaskNameFilter {
        internal enum FilterMode {
            REPLACE_TAGS,
            CLEAR_TAGS,
        }

        private TaskNameFilter.FilterMode m_mode;
        private string m_mask;

        internal abstract void replace(TaskNameInfo info, ref string text, bool richTextHighlightTags);

        internal TaskNameFilter(string mask, TaskNameFilter.FilterMode mode = FilterMode.REPLACE_TAGS) {
            this.m_mask = mask;
            this.m_mode = mode;
        }

        protected string mask {
            get {return this.m_mask;}
        }
        /// <summary>
        /// For the {target mask, this matches any numbered tag such as {target2}.
        /// </summary>
        internal bool containsMask(string text) {
            return text.Contains(this.m_mask);
        }

        internal void filter(TaskNameInfo info, ref string text, bool richTextHighlightTags) {
            if(this.m_mode == FilterMode.REPLACE_TAGS) {
                this.replace(info, ref text, richTextHighlightTags);
            }
            else if(this.m_mode == FilterMode.CLEAR_TAGS) {
                this.clear(ref text);
            }
        }

        /// <summary>
        /// Masks ending in } are removed literally. The open {target mask is removed together with
        /// its number and closing brace, for example {target12}.
        /// </summary>
        internal void clear(ref string text) {
            if(this.m_mask.EndsWith("}")) {
                text = text.Replace(this.m_mask, string.Empty);
            }
            else {
                text = Regex.Replace(text, Regex.Escape(this.m_mask) + @"\d+\}", string.Empty);
            }
        }

    }

    internal class CountTaskNameFilter : TaskNameFilter {
        private const string MASK = "{count}";

        internal CountTaskNameFilter(TaskNameFilter.FilterMode mode = FilterMode.REPLACE_TAGS) : base(CountTaskNameFilter.MASK, mode) {}

        /// <summary>
        /// With highlighting on, a count of 5 becomes {highlight}5{/highlight}, which is left for
        /// the highlight filters to convert.
        /// </summary>
        internal override void replace(TaskNameInfo info, ref string text, bool richTextHighlightTags) {
            uint count = info.actionsRequired;

            if(!richTextHighlightTags) {
                text = text.Replace(this.mask, count.ToString());
            }
            else {
                text = text.Replace(this.mask, "{highlight}" + count.ToString() + "{/highlight}");
            }

        }
    }

    internal class ModeTaskNameFilter : TaskNameFilter {
        private const string MASK = "{taskMode}";

        internal ModeTaskNameFilter(TaskNameFilter.FilterMode mode = FilterMode.REPLACE_TAGS) : base(ModeTaskNameFilter.MASK, mode) {}

        internal override void replace(TaskNameInfo info, ref string text, bool richTextHighlightTags) {
            uint count = info.actionsRequired;
            string modText = null;
            if(info.taskMode == ClientConnection.EnumTypes.ETaskMode.RUNHUNT) {
                modText = Model.Common.GetText("task.mode.runhunt");
            }
            else if(info.taskMode == ClientConnection.EnumTypes.ETaskMode.FREEHUNT) {
                modText = Model.Common.GetText("task.mode.freehunt");
            }
            else if(info.taskMode == ClientConnection.EnumTypes.ETaskMode.DUEL) {
                modText = Model.Common.GetText("task.mode.duel");
            }
            // Other task modes have no text, so the mask is left in the string.
            if(modText == null) return;

            if(!richTextHighlightTags) {
                text = text.Replace(this.mask, modText);
            }
            else {
                text = text.Replace(this.mask, "{highlight}" + modText + "{/highlight}");
            }
        }
    }

    internal class MultiTargetTaskNameFilter : TaskNameFilter {
        private const string MASK = "{target";

        internal MultiTargetTaskNameFilter(TaskNameFilter.FilterMode mode = FilterMode.REPLACE_TAGS) : base(MASK, mode) {}

        /// <summary>
        /// Tag numbers start at 1: with two species, {target1} and {target2} are filled and
        /// {target3} is left as it is. A null species array leaves every tag in place.
        /// </summary>
        internal override void replace(TaskNameInfo info, ref string text, bool richTextHighlightTags) {
            if(info.allSpecies == null) return;
            int actionsRequired = (int)info.actionsRequired;

            for(int i = 1; i <= info.allSpecies.Length; ++i) {
                string targetText = TargetTaskNameFilter.createTargetName(info.gender, info.allSpecies[i - 1], info.stars, info.color, richTextHighlightTags, actionsRequired);
                text = text.Replace(MASK + i.ToString() + "}", targetText);

            }
        }
    }


	class StarsTaskNameFilter : TaskNameFilter {
		public const string MASK = "{starsigns}";

		const string STAR_CHAR = "˽";
        const string STAR_COLOR_HASH = "#ffa700" ;

		internal StarsTaskNameFilter(TaskNameFilter.FilterMode mode = FilterMode.REPLACE_TAGS) : base(MASK, mode) {}

		internal override void replace(TaskNameInfo info, ref string text, bool richTextHighlightTags) {

			string starReplacement = string.Empty;

			// Null or zero stars remove the mask. With highlighting, 3 stars become a space, an
			// opening parenthesis, a color tag, three star characters, then the closing tag and
			// parenthesis; without highlighting, just the three characters.
			if(info.stars != null && info.stars.Value != 0u){
				if(richTextHighlightTags) {
					starReplacement += " (<COLOR=" + STAR_COLOR_HASH + ">";
				}
				for (long i=0; i<info.stars; i++)
				{
					starReplacement += STAR_CHAR;
				}
				if(richTextHighlightTags) {
					starReplacement += "</COLOR>)";
				}
			}


			text = text.Replace(this.mask, starReplacement);
		}
	}
    class HighlightOnTaskNameFilter : TaskNameFilter {
		public const string MASK = "{highlight}";

        const string HIGHLIGHT_COLOR_TEXT = "#ffa700" ;

		internal HighlightOnTaskNameFilter(TaskNameFilter.FilterMode mode = FilterMode.REPLACE_TAGS) : base(HighlightOnTaskNameFilter.MASK, mode) {}

		/// <summary>
		/// Emits the opening color tag whatever the richTextHighlightTags flag says.
		/// </summary>
		internal override void replace(TaskNameInfo info, ref string text, bool richTextHighlightTags) {


			string starReplacement = "<COLOR=" + HIGHLIGHT_COLOR_TEXT + ">";


			text = text.Replace(this.mask, starReplacement);
		}
	}

    class HighlightOffTaskNameFilter : TaskNameFilter {
		public  const string MASK = "{/highlight}";

		internal HighlightOffTaskNameFilter(TaskNameFilter.FilterMode mode = FilterMode.REPLACE_TAGS) : base(HighlightOffTaskNameFilter.MASK, mode) {}

		/// <summary>
		/// Closes the color that the {highlight} replacement opened.
		/// </summary>
		internal override void replace(TaskNameInfo info, ref string text, bool richTextHighlightTags) {


			string starReplacement = "</COLOR>";


			text = text.Replace(this.mask, starReplacement);
		}
	}
}
