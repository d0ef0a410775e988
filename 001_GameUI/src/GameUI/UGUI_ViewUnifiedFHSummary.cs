/*
 * Shows the end-of-hunt summary: location name and landscape icons, points, coin and experience
 * totals, up to three tasks with their rewards, and a strip of hunted species. Most setters store
 * a value, raise a dirty flag and invalidate. commitProperties then applies only the flagged
 * parts, while records is applied at once. The animate flag given to the constructor chooses
 * between animated number counters with explosions and plain text. Animation delays are staggered
 * by the number of accomplished tasks, so the totals start counting after the task rows. Clicks on
 * a species icon are reported to the listeners as CLICK_SPECIES with that species.
 */
using System;
using System.Collections.Generic;
using Animals;
using Locations;
using UnityEngine;
using UGUI;
using ClientConnection;
using EnumTypes = ClientConnection.EnumTypes;
using Species = Animals.Species;
using Item = Items.Item;
using Items;
using Model;
using Missions;
using UnityEngine.UI;


namespace GameUI
{
    public class UGUI_ViewUnifiedFHSummary : UGUI_WindowUnifiedFHSummary
    {
        public class UserAction
        {
            public enum EAction
            {
                CLICK_SPECIES
            }

            public EAction action;
            public Species species;

            public UserAction(EAction action, Species species)
            {
                this.action = action;
                this.species = species;
            }
        }

        /// <summary>
        /// One entry of the species strip. isBoss selects a boss icon without a counter, and
        /// otherwise amount is shown on the icon.
        /// </summary>
        public class SpeciesDescription
        {
            public bool isBoss;
            public int amount;
            public PathInAssetBundle iconPath;
            public string tooltip;
            public Species species;
        }

        public delegate void OnUserAction(UserAction action);

        /// <summary>
        /// A multicast delegate that is null while no listener is registered. The click handlers
        /// check for that null.
        /// </summary>
        OnUserAction m_actionListener;

        /// <summary>
        /// There is one flag per property. Each setter raises its flag, and commitProperties clears
        /// it after applying the value, so every change is applied once.
        /// </summary>
        bool m_dirtyLocationName;
        bool m_dirtyPathToLeftIcon;
        bool m_dirtyPathToRightIcon;
        bool m_dirtyNumPoints;
        bool m_dirtyNumExp;
        bool m_dirtyNumCoins;
        bool m_dirtyTasks;
        bool m_dirtyHuntedSpecies;

        // init
        bool m_animate;

        string m_locationName = String.Empty;
        PathInAssetBundle m_pathToLeftIcon = new PathInAssetBundle();
        PathInAssetBundle m_pathToRightIcon = new PathInAssetBundle();
        float m_numPoints;
        uint m_numExp;
        uint m_numCoins;

        List<TaskState> m_tasks = new List<TaskState>();
        List<SpeciesDescription> m_huntedSpecies = new List<SpeciesDescription>();

        /// <summary>
        /// animate is fixed for the window's life. It selects counters and explosions over plain
        /// text, both in commitProperties and in refreshTasks.
        /// </summary>
        public UGUI_ViewUnifiedFHSummary(bool animate)
        {
            m_animate = animate;
        }

        public void addActionListener(OnUserAction listener)
        {
            m_actionListener += listener;
        }

        public void removeActionListener(OnUserAction listener)
        {
            m_actionListener -= listener;
        }

        public string locationName
        {
            set
            {
                // Equal values are ignored, and the same holds for the three number setters below.
                if (m_locationName != value)
                {
                    m_locationName = value;
                    m_dirtyLocationName = true;
                    invalidateProperties();
                }
            }
            get { return m_locationName; }
        }

        public PathInAssetBundle pathToLeftIcon
        {
            // Icon paths are applied on every assignment, without any comparison to the current
            // path.
            set
            {
                m_pathToLeftIcon = value;
                m_dirtyPathToLeftIcon = true;
                invalidateProperties();
            }
            get { return m_pathToLeftIcon; }
        }

        public PathInAssetBundle pathToRightIcon
        {
            set
            {
                m_pathToRightIcon = value;
                m_dirtyPathToRightIcon = true;
                invalidateProperties();
            }
            get { return m_pathToRightIcon; }
        }

        public float numPoints
        {
            set
            {
                if (m_numPoints != value)
                {
                    m_numPoints = value;
                    m_dirtyNumPoints = true;
                    invalidateProperties();
                }
            }
            get { return m_numPoints; }
        }

        public uint numExp
        {
            set
            {
                if (m_numExp != value)
                {
                    m_numExp = value;
                    m_dirtyNumExp = true;
                    invalidateProperties();
                }
            }
            get { return m_numExp; }
        }

        public uint numCoins
        {
            set
            {
                if (m_numCoins != value)
                {
                    m_numCoins = value;
                    m_dirtyNumCoins = true;
                    invalidateProperties();
                }
            }
            get { return m_numCoins; }
        }

        public List<TaskState> tasks
        {
            set
            {
                // The tasks are copied into the internal list. Only the first three are drawn, but
                // accomplishedTasksCount counts all of them.
                m_tasks.Clear();
                m_tasks.AddRange(value);
                m_dirtyTasks = true;
                invalidateProperties();
            }
            get { return m_tasks; }
        }

        public List<SpeciesDescription> huntedSpecies
        {
            set
            {
                m_huntedSpecies.Clear();
                m_huntedSpecies.AddRange(value);
                m_dirtyHuntedSpecies = true;
                invalidateProperties();
            }
            get { return m_huntedSpecies; }
        }

        /// <summary>
        /// Write-only, and applied at once rather than through commitProperties. At most one label
        /// is shown, by priority: all-time ranking, monthly ranking, personal all-time, personal
        /// monthly. For example, a record that is both a monthly ranking and a personal monthly
        /// record shows only the monthly ranking label. null hides all four.
        /// </summary>
        public LocationRecords records
        {
            set
            {
                m_label_record_alltime.visible = false;
                m_label_record_monthly.visible = false;
                m_label_personal_alltime.visible = false;
                m_label_personal_monthly.visible = false;
                if (value != null)
                {
                    if (value.rankingAllTime)
                        m_label_record_alltime.visible = true;
                    else if (value.rankingMonthly)
                        m_label_record_monthly.visible = true;
                    else if (value.personalAllTime)
                        m_label_personal_alltime.visible = true;
                    else if (value.personalMonthly)
                        m_label_personal_monthly.visible = true;
                }
            }
        }

        public override void createChildren()
        {
            base.createChildren();

            m_rewards_summary.visible = false;

            // The number setters skip values equal to the current one, and the fields start at
            // zero. Without these flags a zero total would never be committed and its label would
            // keep its layout text. Forcing the flags makes the first commit always write or
            // animate all three totals.
            m_dirtyNumCoins = true;
            m_dirtyNumExp = true;
            m_dirtyNumPoints = true;
        }

        public override void commitProperties()
        {
            base.commitProperties();

            if (m_dirtyLocationName)
            {
                m_dirtyLocationName = false;
                m_label_location.text = locationName;
            }

            if (m_dirtyPathToLeftIcon)
            {
                m_dirtyPathToLeftIcon = false;
                m_icon_landscape_left.path = pathToLeftIcon;
            }

            if (m_dirtyPathToRightIcon)
            {
                m_dirtyPathToRightIcon = false;
                m_icon_landscape_right.path = pathToRightIcon;
            }

            if (m_dirtyNumPoints)
            {
                m_dirtyNumPoints = false;
                if (m_animate)
                {
                    // Counting starts once the accomplished task rows have faded in. Coins add 0.5
                    // and experience adds 1, so the three totals follow each other. With 2
                    // accomplished tasks and a per-row delay of 0.3, points start at 0.6, coins at
                    // 1.1 and experience at 1.6.
                    float delay = accomplishedTasksCount() * CommonAnimations.get.rowsFadeInDelayPerRow;
                    CommonAnimations.get.numberCounter(m_label_received_points, numPoints,
                        new CommonAnimations.NumberCounterInfo
                        { maxDigits = 8, format = "0.00", delay = delay, bumpAtEnd = false, shortNumberCounterSound = true });
                    // The explosion plays once the counter has finished growing, shifted by the
                    // shared explosion offset.
                    m_points_explosion.playAnimationAfter(delay + CommonAnimations.get.numberCountGrowingDuration +
                        CommonAnimations.get.numberCountExplosionTimeOffset);
                }
                else
                {
                    // Without animation the points are written at once with the same points
                    // formatting that the row tooltips use.
                    m_label_received_points.text = numPoints.formatPts();
                }
            }

            if (m_dirtyNumCoins)
            {
                m_dirtyNumCoins = false;
                if (m_animate)
                {
                    float delay = accomplishedTasksCount() * CommonAnimations.get.rowsFadeInDelayPerRow + 0.5f;
                    CommonAnimations.get.numberCounter(m_label_received_coins, numCoins,
                        new CommonAnimations.NumberCounterInfo { delay = delay, bumpAtEnd = false, shortNumberCounterSound = true });
                    m_silver_explosion.playAnimationAfter(delay + CommonAnimations.get.numberCountGrowingDuration +
                        CommonAnimations.get.numberCountExplosionTimeOffset);
                }
                else
                {
                    m_label_received_coins.text = numCoins.ToString();
                }
            }

            if (m_dirtyNumExp)
            {
                m_dirtyNumExp = false;
                if (m_animate)
                {
                    float delay = accomplishedTasksCount() * CommonAnimations.get.rowsFadeInDelayPerRow + 1f;
                    CommonAnimations.get.numberCounter(m_label_received_exp, numExp,
                        new CommonAnimations.NumberCounterInfo { delay = delay, bumpAtEnd = false, shortNumberCounterSound = true });
                    m_exp_explosion.playAnimationAfter(delay + CommonAnimations.get.numberCountGrowingDuration +
                        CommonAnimations.get.numberCountExplosionTimeOffset);
                }
                else
                {
                    m_label_received_exp.text = numExp.ToString();
                }
            }

            if (m_dirtyTasks)
            {
                m_dirtyTasks = false;
                refreshTasks();
            }

            if (m_dirtyHuntedSpecies)
            {
                m_dirtyHuntedSpecies = false;
                refreshSpecies();
            }
        }

        /// <summary>
        /// Counts over the whole task list, including any task past the third that is not drawn.
        /// </summary>
        int accomplishedTasksCount()
        {
            int accomplished = 0;
            foreach (var task in tasks)
            {
                if (task.state == EnumTypes.MissionNodeState.ACCOMPLISHED)
                    accomplished++;
            }

            return accomplished;
        }

        void refreshTasks()
        {
            // All three slots are hidden first, so unused slots stay hidden when there are fewer
            // than three tasks. A fourth or later task is never drawn.
            m_layout_event_1.visible = false;
            m_layout_event_2.visible = false;
            m_layout_event_3.visible = false;

            UGUI_UnifiedFHEvent[] events = new UGUI_UnifiedFHEvent[3]
                                           {
                                               m_layout_event_1, m_layout_event_2, m_layout_event_3
                                           };

            int count = Mathf.Min(3, tasks.Count);
            for (int i = 0; i < count; ++i)
            {
                var task_state = tasks[i];
                var task = task_state.task;
                var task_fbx = events[i];

                task_fbx.visible = true;

                // Only the medal whose name matches m_icon is shown. Any other value shows no
                // medal.
                task_fbx.m_icon_bronze.visible = task.m_icon == "brown";
                task_fbx.m_icon_silver.visible = task.m_icon == "silver";
                task_fbx.m_icon_gold.visible = task.m_icon == "gold";

                // The coin and experience slots are always refreshed. refresh sets the count label
                // only to "-" when nothing is earned, so the count is written below.
                var item1 = Item.Special[SpecialType.SILVER];
                uint count1 = (uint)AnimalsUtils.getAmountOfRewards(task_state.task.rewards, item1);
                task_fbx.m_reward_coins.refresh(task_state, item1);

                var item2 = Item.Special[SpecialType.EXPERIENCE];
                uint count2 = (uint)AnimalsUtils.getAmountOfRewards(task_state.task.rewards, item2);
                task_fbx.m_reward_exp.refresh(task_state, item2);

                // This delay uses the row index rather than the accomplished count. Row 2
                // therefore starts at twice the per-row delay even when an earlier row failed.
                float delay = i * CommonAnimations.get.rowsFadeInDelayPerRow;
                if (task_state.state == EnumTypes.MissionNodeState.ACCOMPLISHED)
                {
                    task_fbx.m_icon_ok.visible = true;
                    task_fbx.m_icon_fail.visible = false;
                    // Accomplished rows get a tick and a tinted title, and their counts are the
                    // amounts found in the task's rewards.
                    task_fbx.m_label_title.content_color = new Color32(121, 176, 20, 255);

                    if (m_animate)
                    {
                        CommonAnimations.get.numberCounter(task_fbx.m_reward_coins.m_label_count, count1,
                            new CommonAnimations.NumberCounterInfo { delay = delay });
                        CommonAnimations.get.numberCounter(task_fbx.m_reward_exp.m_label_count, count2,
                            new CommonAnimations.NumberCounterInfo { delay = delay });
                    }
                    else
                    {
                        task_fbx.m_reward_coins.m_label_count.text = count1.ToString();
                        task_fbx.m_reward_exp.m_label_count.text = count2.ToString();
                    }
                }
                else
                {
                    // Failed rows show "-" for both counts, whatever amounts the rewards list
                    // holds.
                    task_fbx.m_icon_ok.visible = false;
                    task_fbx.m_icon_fail.visible = true;
                    task_fbx.m_label_title.content_color = new Color32(255, 32, 20, 255);

                    task_fbx.m_reward_coins.m_label_count.text = "-";
                    task_fbx.m_reward_exp.m_label_count.text = "-";
                }

                task_fbx.m_label_title.text = task_state.task.Name;

                // Only the first reward that is neither experience nor silver goes into the custom
                // slot. Any later such rewards are not displayed.
                Item customItem = null;
                foreach (var it in task.rewards)
                {
                    if (it.Item != Item.Special[SpecialType.EXPERIENCE] &&
                        it.Item != Item.Special[SpecialType.SILVER])
                    {
                        customItem = it.Item;
                        break;
                    }
                }

                // The custom slot stays hidden when a task rewards only silver and experience.
                task_fbx.m_reward_custom.visible = (customItem != null);
                if (customItem != null)
                {
                    uint customCount = (uint)AnimalsUtils.getAmountOfRewards(task_state.task.rewards, customItem);
                    task_fbx.m_reward_custom.refresh(task_state, customItem);
                    if (m_animate)
                    {
                        CommonAnimations.get.numberCounter(task_fbx.m_reward_custom.m_label_count, customCount,
                            new CommonAnimations.NumberCounterInfo { delay = delay });
                    }
                    else
                    {
                        task_fbx.m_reward_custom.m_label_count.text = customCount.ToString();
                    }
                }
            }

            if (m_animate)
            {
                // All three slot components are passed, including hidden ones, together with the
                // accomplished-task count.
                CommonAnimations.get.fadeInComponentRowsFromLeft(
                    new UGUI_Component[] { m_layout_event_1, m_layout_event_2, m_layout_event_3 }, accomplishedTasksCount());
            }
        }

        void refreshSpecies()
        {
            // The icons are rebuilt from scratch whenever huntedSpecies is assigned.
            m_layout_animals.m_hbox_animals.clearChildren();

            for (int i = 0; i < huntedSpecies.Count; ++i)
            {
                if (huntedSpecies[i].isBoss)
                {
                    UGUI_MainUnifiedFHFinishedBossIcon fbx = new UGUI_MainUnifiedFHFinishedBossIcon();

                    m_layout_animals.m_hbox_animals.addChild(fbx);

                    fbx.m_icon_animal.path = huntedSpecies[i].iconPath;

                    fbx.generate_click = true;
                    fbx.mouse_opaque = true;
                    // The species is copied into a local inside the loop, so each click handler
                    // keeps its own species. The handlers run later, after i has moved on.
                    var localSpecies = huntedSpecies[i].species;
                    fbx.addEventListener(UGUI_Event.EType.eClick, ev =>
                    {
                        // The listener is read at click time, so listeners added after the icons
                        // are built still receive the click.
                        if (m_actionListener != null)
                        {
                            m_actionListener(new UserAction(UserAction.EAction.CLICK_SPECIES, localSpecies));
                        }
                    });
                    fbx.show_tooltip = true;
                    fbx.tooltip_text = huntedSpecies[i].tooltip;
                }
                else
                {
                    UGUI_MainUnifiedFHFinishedAnimalIcon fbx = new UGUI_MainUnifiedFHFinishedAnimalIcon();

                    m_layout_animals.m_hbox_animals.addChild(fbx);

                    fbx.m_label_counter.text = huntedSpecies[i].amount.ToString();
                    fbx.m_icon_animal.path = huntedSpecies[i].iconPath;

                    fbx.generate_click = true;
                    fbx.mouse_opaque = true;
                    var localSpecies = huntedSpecies[i].species;
                    fbx.addEventListener(UGUI_Event.EType.eClick, ev =>
                    {
                        if (m_actionListener != null)
                        {
                            m_actionListener(new UserAction(UserAction.EAction.CLICK_SPECIES, localSpecies));
                        }
                    });

                    fbx.show_tooltip = true;
                    fbx.tooltip_text = huntedSpecies[i].tooltip;

                    // The tooltip is centred above the icon and shifted 16 to the left. Boss icons
                    // keep their default positioning.
                    fbx.tooltip_positioning = new UGUI_Component.TooltipPositioning
                    {
                        rule_h = UGUI_Component.EPositioning.eCenter,
                        offset_h = 4 * -4,
                        rule_v = UGUI_Component.EPositioning.eTop,
                        offset_v = 0
                    };
                }
            }
        }
    }
}
