/*
 * Achievements page of the profile, with a left column of category entries, a right column of
 * achievement entries and an overall progress bar. Nested description classes wrap a mission task
 * or an achievement category and derive the state, counts and icon paths that the entries show.
 * Setters store a value, raise a dirty flag and invalidate. commitProperties then rebuilds the
 * columns, highlights the chosen category and updates the bar. Clicking a category entry only
 * reports CLICK_CATEGORY to actionListener; the highlight changes when chosenCategory is assigned.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using UGUI;
using UnityEngine;

namespace GameUI
{
    public class UGUI_ViewPlayerProfileTabAchievements : UGUI_PlayerProfileTabAchievements
    {
        public delegate void OnUserAction(UserAction action);

        /// <summary>
        /// View of one achievement task within its category. Its state is fixed at construction,
        /// while the other properties read the task on each access.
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

            public Missions.Task task;
            public Achievements.AchievementCategory category;
            public EState state;

            public AchievementDescription(Missions.Task task, Achievements.AchievementCategory category)
            {
                this.task = task;
                this.category = category;

                // Accomplished tasks take their medal from the task icon name: "gold" and "silver"
                // map directly, and any other name, including null, counts as bronze. Anything not
                // accomplished is UNACCOMPLISHED.
                if (task.state == ClientConnection.EnumTypes.MissionNodeState.ACCOMPLISHED)
                {
                    switch (task.m_icon)
                    {
                        case "gold":
                            this.state = EState.ACCOMPLISHED_GOLD;
                            break;
                        case "silver":
                            this.state = EState.ACCOMPLISHED_SILVER;
                            break;
                        default:
                            this.state = EState.ACCOMPLISHED_BRONZE;
                            break;
                    }
                }
                else
                {
                    this.state = EState.UNACCOMPLISHED;
                }
            }

            public string iconBundleName
            {
                get
                {
                    return task.IconBundle;
                }
            }

            public string coloredName
            {
                get
                {
                    return task.ColoredName;
                }
            }

            public string name
            {
                get
                {
                    return task.Name;
                }
            }

            public uint completedActions
            {
                get
                {
                    return task.ActionsAccomplished;
                }
            }

            public uint maxActions
            {
                get
                {
                    return task.ActionsRequired;
                }
            }

            public int accomplishedTimestamp
            {
                get
                {
                    // Only accomplished tasks are looked up in the category's accomplished
                    // collection, keyed by the task itself; other tasks report 0.
                    if (this.task.state == ClientConnection.EnumTypes.MissionNodeState.ACCOMPLISHED)
                    {
                        return this.category.accomplished[this.task];
                    }
                    else
                    {
                        return 0;
                    }
                }
            }

            /// <summary>
            /// The bundle is the task's icon bundle. Both the asset name and the local path under
            /// Gfx/Achievements/ use the bundle name after PrefixRemove("icon.") plus ".png".
            /// </summary>
            public PathInAssetBundle GetPathToIcon76x76()
            {
                PathInAssetBundle temp = new PathInAssetBundle();
                temp.m_bundle = iconBundleName;
                temp.m_asset = iconBundleName.PrefixRemove("icon.") + ".png";
                temp.m_localPath = "Gfx/Achievements/" + iconBundleName.PrefixRemove("icon.") + ".png";
                temp.m_localPrefix = "Achievements/";
                return temp;
            }

            /// <summary>
            /// Same layout as GetPathToIcon76x76, with "_grayscale.png" in place of ".png".
            /// </summary>
            public PathInAssetBundle GetPathToIcon76x76Grayscale()
            {
                PathInAssetBundle temp = new PathInAssetBundle();
                temp.m_bundle = iconBundleName;
                temp.m_asset = iconBundleName.PrefixRemove("icon.") + "_grayscale.png";
                temp.m_localPath = "Gfx/Achievements/" + iconBundleName.PrefixRemove("icon.") + "_grayscale.png";
                temp.m_localPrefix = "Achievements/";
                return temp;
            }
        }

        /// <summary>
        /// View of one category; its counts read the category's collections on every access.
        /// </summary>
        public class AchievementCategoryDescription
        {
            public Achievements.AchievementCategory category;

            public AchievementCategoryDescription(Achievements.AchievementCategory category)
            {
                this.category = category;
            }

            public string name
            {
                get
                {
                    return category.Name;
                }
            }

            public string iconBundleName
            {
                get
                {
                    return category.IconBundle;
                }
            }

            public List<Items.Rewards> rewards
            {
                get
                {
                    return category.rewards;
                }
            }

            /// <summary>
            /// Completed is the number of accomplished entries and the maximum is the number of
            /// active tasks; for example, 3 entries against 10 tasks reads 3 of 10.
            /// </summary>
            public int completedAchievements
            {
                get
                {
                    return category.accomplished.Count;
                }
            }

            public int maxAchievements
            {
                get
                {
                    return category.activeTasks.Count;
                }
            }

            /// <summary>
            /// Category icons share one fixed asset name, IconAchievement, and differ only by
            /// bundle.
            /// </summary>
            public PathInAssetBundle GetPathToIcon()
            {
                PathInAssetBundle temp = new PathInAssetBundle();
                temp.m_bundle = iconBundleName;
                temp.m_asset = "IconAchievement";
                return temp;
            }
        }

        public class UserAction
        {
            public enum EAction
            {
                CLICK_CATEGORY,
            }

            public EAction action;
            public AchievementCategoryDescription category;

            public UserAction(EAction action)
            {
                this.action = action;
            }
        }

        /// <summary>
        /// Each value below has its own dirty flag, so commitProperties redoes only the parts that
        /// changed.
        /// </summary>
        bool m_categoriesDirty;
        ReadOnlyCollection<AchievementCategoryDescription> m_categories;

        bool m_chosenCategoryDirty;
        AchievementCategoryDescription m_chosenCategory;

        bool m_achievementsDirty;
        ReadOnlyCollection<AchievementDescription> m_achievements;

        bool m_overallProgressDirty;
        int m_overallCompletedAchievements;
        int m_overallMaxAchievements;

        /// <summary>
        /// Receives category clicks; while it is null, clicks are ignored.
        /// </summary>
        public OnUserAction actionListener;

        /// <summary>
        /// Maps each category description to the entry built for it, so refreshChosenLocation can
        /// change highlights without rebuilding the column. Keys compare by reference, because the
        /// description class defines no equality of its own.
        /// </summary>
        Dictionary<AchievementCategoryDescription, UGUI_ViewTabAchievementsCategoryEntry> m_categoriesEntries = new Dictionary<AchievementCategoryDescription, UGUI_ViewTabAchievementsCategoryEntry>();

        public UGUI_ViewPlayerProfileTabAchievements()
        {
        }

        public ReadOnlyCollection<AchievementCategoryDescription> categories
        {
            get
            {
                return m_categories;
            }
            set
            {
                m_categories = value;
                m_categoriesDirty = true;
                invalidateProperties();
            }
        }

        public AchievementCategoryDescription chosenCategory
        {
            get
            {
                return m_chosenCategory;
            }
            set
            {
                // Reassigning the same instance does nothing. The header is updated at once, while
                // entry highlighting waits for commitProperties.
                if (chosenCategory != value)
                {
                    m_chosenCategory = value;
                    m_right_column_header.achievementsCategory = value;
                    m_chosenCategoryDirty = true;
                    invalidateProperties();
                }
            }
        }

        public ReadOnlyCollection<AchievementDescription> achievements
        {
            get
            {
                return m_achievements;
            }
            set
            {
                m_achievements = value;
                m_achievementsDirty = true;
                invalidateProperties();
            }
        }

        public int overallCompletedAchievements
        {
            get
            {
                return m_overallCompletedAchievements;
            }
            set
            {
                m_overallCompletedAchievements = value;
                m_overallProgressDirty = true;
                invalidateProperties();
            }
        }

        public int overallMaxAchievements
        {
            get
            {
                return m_overallMaxAchievements;
            }
            set
            {
                m_overallMaxAchievements = value;
                m_overallProgressDirty = true;
                invalidateProperties();
            }
        }

        public override void createChildren()
        {
            base.createChildren();
        }

        public override void commitProperties()
        {
            base.commitProperties();

            // Categories are rebuilt before highlighting, so when both are dirty the highlight
            // lands on the new entries; a rebuild alone does not reapply the highlight.
            if (m_categoriesDirty)
            {
                m_categoriesDirty = false;
                refreshLocationsScrollview();
            }
            if (m_chosenCategoryDirty)
            {
                m_chosenCategoryDirty = false;
                refreshChosenLocation();
            }
            if (m_achievementsDirty)
            {
                m_achievementsDirty = false;
                refreshAchievementsScrollview();
            }
            if (m_overallProgressDirty)
            {
                m_overallProgressDirty = false;
                refreshOverallProgressBar();
            }
        }

        /// <summary>
        /// Rebuilds the column and the entry map from scratch. categories is enumerated directly,
        /// so it must be non-null when this runs.
        /// </summary>
        private void refreshLocationsScrollview()
        {
            m_categoriesEntries.Clear();
            m_left_column_locations_scrollview.getClientArea().clearChildren();
            foreach (AchievementCategoryDescription description in categories)
            {
                var locEntry = UGUI_ViewTabAchievementsCategoryEntry.fromDescription(description);
                locEntry.mouse_opaque = true;
                locEntry.generate_click = true;
                // A per-iteration copy, so each click handler reports its own category.
                AchievementCategoryDescription desc = description;
                locEntry.addEventListener(UGUI_Event.EType.eClick, (UGUI_Event ev) => { if (actionListener != null) { actionListener.Invoke(new UserAction(UserAction.EAction.CLICK_CATEGORY) { category = desc }); } });
                m_left_column_locations_scrollview.getClientArea().addChild(locEntry);
                // Each entry is weighted by its category Id within the client area.
                m_left_column_locations_scrollview.getClientArea().addWeight(locEntry, desc.category.Id);
                // A description listed twice gets two entries in the column, but the map keeps
                // only the later one.
                if (!m_categoriesEntries.ContainsKey(description))
                {
                    m_categoriesEntries.Add(description, locEntry);
                }
                else
                {
                    m_categoriesEntries[description] = locEntry;
                }
            }
        }

        /// <summary>
        /// Highlights the entry whose key is the same instance as m_chosenCategory and clears all
        /// the others; with no choice, no entry is highlighted.
        /// </summary>
        public void refreshChosenLocation()
        {
            foreach (KeyValuePair<AchievementCategoryDescription, UGUI_ViewTabAchievementsCategoryEntry> pair in m_categoriesEntries)
            {
                if (pair.Key == m_chosenCategory)
                {
                    pair.Value.choosed = true;
                }
                else
                {
                    pair.Value.choosed = false;
                }
            }
        }

        private void refreshAchievementsScrollview()
        {
            // The right column is rebuilt from achievements, which must be non-null, and each
            // entry is weighted by its task Id. Only the given list is shown; chosenCategory plays
            // no part here.
            m_right_column_achievements_scrollview.getClientArea().clearChildren();

            foreach (AchievementDescription description in achievements)
            {
                var locEntry = UGUI_ViewTabAchievementsAchievementEntry.fromDescription(description);
                m_right_column_achievements_scrollview.getClientArea().addChild(locEntry);
                m_right_column_achievements_scrollview.getClientArea().addWeight(locEntry, description.task.Id);
            }
        }

        private void refreshOverallProgressBar()
        {
            // The raw counts drive both the bar and the label; for example, 12 and 40 give a bar
            // at 12 of 40 and the text "12/40".
            m_bottom_bar.m_progress_bar.progress = m_overallCompletedAchievements;
            m_bottom_bar.m_progress_bar.progress_max = m_overallMaxAchievements;
            m_bottom_bar.m_label_progress.text = string.Format("{0}/{1}", m_overallCompletedAchievements, m_overallMaxAchievements);
        }
    }
}
