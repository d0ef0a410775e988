/*
 * Drives the hunt summary window. It shows the location, two landscape icons, the hunted-animals
 * count, a strip of hunted species icons, three reward rows (hunted animals, animal hit in a
 * special spot, quest ended) and a totals panel. Callers set properties; each setter stores the
 * value, raises a dirty flag and calls invalidateProperties, and commitProperties then pushes only
 * the flagged values into the widgets. createChildren must run first, since it hides the unused
 * labels and puts the three rows into their default state. Built with animate true, rows fade in
 * and amounts count up with staggered delays; otherwise amounts are written as plain text.
 */
using GameUI;
using System.Collections.Generic;
using UGUI;

namespace GameUI
{
    public class UGUI_ViewUnifiedRHSummary : UGUI_WindowUnifiedFHSummary
    {
        /// <summary>
        /// Payload handed to listeners. The only kind defined is a click on a species icon, which
        /// carries the clicked species.
        /// </summary>
        public class UserAction
        {
            public enum EAction
            {
                CLICK_SPECIES
            }

            public EAction action;
            public Animals.Species species;

            public UserAction(EAction action, Animals.Species species)
            {
                this.action = action;
                this.species = species;
            }
        }

        public delegate void OnUserAction(UserAction action);
        /// <summary>
        /// Multicast delegate that starts null. It is checked for null at click time, so icons
        /// built before a listener is added still reach that listener.
        /// </summary>
        OnUserAction m_actionListener = null;

        /// <summary>
        /// Each dirty flag pairs with one property below. A setter raises it, and commitProperties
        /// clears it before applying the value, so each change is applied once.
        /// </summary>
        private bool m_dirtyLocationName = false;
        private bool m_dirtyPathToLeftIcon = false;
        private bool m_dirtyPathToRightIcon = false;
        private bool m_dirtyHuntedAnimalsCount = false;

        Items.QuestRewardWithType m_rewardHuntedAnimal = null;
        private bool m_dirtyRewardHuntedAnimal = false;

        Items.QuestRewardWithType m_rewardAnimalHitInSpecialSpot = null;
        private bool m_dirtyRewardAnimalHitInSpecialSpot = false;

        Items.QuestRewardWithType m_rewardQuestEnded = null;
        private bool m_dirtyRewardQuestEnded = false;

        private string m_locationName = string.Empty;
        private PathInAssetBundle m_pathToLeftIcon = new PathInAssetBundle();
        private PathInAssetBundle m_pathToRightIcon = new PathInAssetBundle();
        private string m_huntedAnimalsCount = string.Empty;

        private List<Items.ItemRef> m_rewardsSummary = null;
        private bool m_dirtyRewardsSummary = false;

        /// <summary>
        /// Owned by this view. The setter copies elements into it rather than replacing the
        /// reference.
        /// </summary>
        private List<UGUI_ViewUnifiedFHSummary.SpeciesDescription> m_huntedSpecies = new List<UGUI_ViewUnifiedFHSummary.SpeciesDescription>();
        private bool m_dirtyHuntedSpecies = false;

        /// <summary>
        /// Fixed at construction. It chooses between fade-ins with count-up animations and plain
        /// text everywhere amounts and rows are shown.
        /// </summary>
        private bool m_animate = false;

        public UGUI_ViewUnifiedRHSummary(bool animate)
            : base()
        {
            m_animate = animate;
        }

        public void addActionListener(OnUserAction listener)
        {
            // Combines with the listeners already added. Adding the same delegate twice makes it
            // run twice per click.
            m_actionListener += listener;
        }

        public void removeActionListener(OnUserAction listener)
        {
            m_actionListener -= listener;
        }

        public string locationName
        {
            get { return m_locationName; }
            set
            {
                // An equal string is skipped, so reassigning the same name causes no refresh. The
                // icon path and reward setters have no such check and mark dirty on every
                // assignment.
                if (m_locationName != value)
                {
                    m_locationName = value;
                    m_dirtyLocationName = true;
                    invalidateProperties();
                }
            }
        }

        public PathInAssetBundle pathToLeftIcon
        {
            get { return m_pathToLeftIcon; }
            set
            {
                m_pathToLeftIcon = value;
                m_dirtyPathToLeftIcon = true;
                invalidateProperties();
            }
        }

        public PathInAssetBundle pathToRightIcon
        {
            get { return m_pathToRightIcon; }
            set
            {
                m_pathToRightIcon = value;
                m_dirtyPathToRightIcon = true;
                invalidateProperties();
            }
        }

        /// <summary>
        /// Already formatted text. commitProperties copies it unchanged into the received-points
        /// label, whose caption createChildren sets to the hunted-animals text.
        /// </summary>
        public string huntedAnimalsCount
        {
            get { return m_huntedAnimalsCount; }
            set
            {
                if (m_huntedAnimalsCount != value)
                {
                    m_huntedAnimalsCount = value;
                    m_dirtyHuntedAnimalsCount = true;
                    invalidateProperties();
                }
            }
        }

        /// <summary>
        /// A null reward still marks the row dirty, but refreshHuntedAnimalRewardRow skips null, so
        /// the row keeps what it showed before. The other two reward setters behave the same way.
        /// </summary>
        public Items.QuestRewardWithType rewardHuntedAnimal
        {
            get { return m_rewardHuntedAnimal; }
            set
            {
                m_rewardHuntedAnimal = value;
                m_dirtyRewardHuntedAnimal = true;
                invalidateProperties();
            }
        }

        public Items.QuestRewardWithType rewardAnimalHitInSpecialSpot
        {
            get { return m_rewardAnimalHitInSpecialSpot; }
            set
            {
                m_rewardAnimalHitInSpecialSpot = value;
                m_dirtyRewardAnimalHitInSpecialSpot = true;
                invalidateProperties();
            }
        }

        public Items.QuestRewardWithType rewardQuestEnded
        {
            get { return m_rewardQuestEnded; }
            set
            {
                m_rewardQuestEnded = value;
                m_dirtyRewardQuestEnded = true;
                invalidateProperties();
            }
        }

        /// <summary>
        /// Needs a non-null list by the time commitProperties handles it, because
        /// refreshRewardsSummary iterates it without a null check.
        /// </summary>
        public List<Items.ItemRef> rewardsSummary
        {
            get { return m_rewardsSummary; }
            set
            {
                m_rewardsSummary = value;
                m_dirtyRewardsSummary = true;
                invalidateProperties();
            }
        }

        public List<UGUI_ViewUnifiedFHSummary.SpeciesDescription> huntedSpecies
        {
            get { return m_huntedSpecies; }
            set
            {
                // Clear then AddRange copies the caller's elements, so later edits to the caller's
                // list do not show until the list is assigned again. A null value makes AddRange
                // throw. Editing the list returned by the getter sets no dirty flag.
                m_huntedSpecies.Clear();
                m_huntedSpecies.AddRange(value);
                m_dirtyHuntedSpecies = true;
                invalidateProperties();
            }
        }

        public override void createChildren()
        {
            // The base runs first. The record and personal-best labels and the points suffix are
            // then hidden because this summary never fills them, and the captions come from text
            // keys.
            base.createChildren();

            // chores
            m_label_record_alltime.visible = false;
            m_label_record_monthly.visible = false;
            m_label_personal_alltime.visible = false;
            m_label_personal_monthly.visible = false;

            m_label_points.text = Model.Common.GetText("run.hunt.summary.hunted.animals");
            m_label_pkt.visible = false;

            m_label_events.text = Model.Common.GetText("run.hunt.summary.title");

            setupRowsInitially();
        }

        private void setupRowsInitially()
        {
            // Row indices 0, 1 and 2 map to event layouts 1, 2 and 3. setupRewardsRow later uses
            // the same index to compute each row's counter delay.
            setupRewardsRowInitially(0, m_layout_event_1, Model.Common.GetText("run.hunt.reward.type.hunted.animals"));
            setupRewardsRowInitially(1, m_layout_event_2, Model.Common.GetText("run.hunt.reward.type.animal.hit.in.special.spot"));
            setupRewardsRowInitially(2, m_layout_event_3, Model.Common.GetText("run.hunt.reward.type.quest.ended"));

            // The three rows are passed top to bottom so the fade-in runs in row order.
            if (m_animate)
                CommonAnimations.get.fadeInComponentRowsFromLeft(new UGUI_Component[] { m_layout_event_1, m_layout_event_2, m_layout_event_3 });
        }

        /// <summary>
        /// Puts a row into its default state before any reward arrives: medal and result icons and
        /// the custom slot are hidden, and the silver and experience slots are shown with their
        /// item icons.
        /// </summary>
        private void setupRewardsRowInitially(int index, UGUI_UnifiedFHEvent rowView, string rowName)
        {
            rowView.visible = true;

            rowView.m_icon_bronze.visible = false;
            rowView.m_icon_silver.visible = false;
            rowView.m_icon_gold.visible = false;
            rowView.m_icon_ok.visible = false;
            rowView.m_icon_fail.visible = false;

            rowView.m_label_title.text = rowName;

            rowView.m_reward_custom.visible = false;

            rowView.m_reward_coins.visible = true;
            rowView.m_reward_coins.refresh(Items.Item.Special[Model.SpecialType.SILVER]);

            rowView.m_reward_exp.visible = true;
            rowView.m_reward_exp.refresh(Items.Item.Special[Model.SpecialType.EXPERIENCE]);
        }

        public override void commitProperties()
        {
            // Each block clears its flag before applying the value. A flag that is not set leaves
            // its widget untouched, so only changed properties are redrawn.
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

            if (m_dirtyHuntedSpecies)
            {
                m_dirtyHuntedSpecies = false;
                refreshSpecies();
            }

            if (m_dirtyRewardHuntedAnimal)
            {
                m_dirtyRewardHuntedAnimal = false;
                refreshHuntedAnimalRewardRow();
            }

            if (m_dirtyRewardAnimalHitInSpecialSpot)
            {
                m_dirtyRewardAnimalHitInSpecialSpot = false;
                refreshAnimalHitInSpecialSpotRewardRow();
            }

            if (m_dirtyRewardQuestEnded)
            {
                m_dirtyRewardQuestEnded = false;
                refreshQuestEndedRewardRow();
            }

            if (m_dirtyHuntedAnimalsCount)
            {
                m_dirtyHuntedAnimalsCount = false;
                m_label_received_points.text = huntedAnimalsCount;
            }

            if (m_dirtyRewardsSummary)
            {
                m_dirtyRewardsSummary = false;
                refreshRewardsSummary();
            }
        }

        private void refreshHuntedAnimalRewardRow()
        {
            if(rewardHuntedAnimal != null)
                setupRewardsRow(0, m_layout_event_1, rewardHuntedAnimal);
        }

        private void refreshAnimalHitInSpecialSpotRewardRow()
        {
            if (rewardAnimalHitInSpecialSpot != null)
                setupRewardsRow(1, m_layout_event_2, rewardAnimalHitInSpecialSpot);
        }

        private void refreshQuestEndedRewardRow()
        {
            if(rewardQuestEnded != null)
                setupRewardsRow(2, m_layout_event_3, rewardQuestEnded);
        }

        /// <summary>
        /// Fills one reward row from its items. Silver and experience go to their fixed slots, and
        /// anything else goes to the single custom slot, so with several other items only the last
        /// one stays shown. The custom slot is made visible only when such an item exists.
        /// </summary>
        private void setupRewardsRow(int index, UGUI_UnifiedFHEvent rowView, Items.QuestRewardWithType reward)
        {
            foreach (Items.ItemRef itemRef in reward.itemRefs)
            {
                // The delay grows with the row index: if rowsFadeInDelayPerRow were 0.2, row 0
                // would start at once and row 2 would start after 0.4.
                float delay = index * CommonAnimations.get.rowsFadeInDelayPerRow;
                if (itemRef.Item == Items.Item.Special[Model.SpecialType.SILVER])
                {
                    rowView.m_reward_coins.visible = true;
                    rowView.m_reward_coins.refresh(itemRef.Item);
                    if (m_animate)
                        CommonAnimations.get.numberCounter(rowView.m_reward_coins.m_label_count, itemRef.Amount, new CommonAnimations.NumberCounterInfo{delay = delay});
                    else
                        rowView.m_reward_coins.m_label_count.text = itemRef.Amount.ToString();
                }
                else if (itemRef.Item == Items.Item.Special[Model.SpecialType.EXPERIENCE])
                {
                    rowView.m_reward_exp.visible = true;
                    rowView.m_reward_exp.refresh(itemRef.Item);
                    if (m_animate)
                        CommonAnimations.get.numberCounter(rowView.m_reward_exp.m_label_count, itemRef.Amount, new CommonAnimations.NumberCounterInfo { delay = delay });
                    else
                        rowView.m_reward_exp.m_label_count.text = itemRef.Amount.ToString();
                }
                else
                {
                    rowView.m_reward_custom.visible = true;
                    rowView.m_reward_custom.refresh(itemRef.Item);
                    if (m_animate)
                        CommonAnimations.get.numberCounter(rowView.m_reward_custom.m_label_count, itemRef.Amount, new CommonAnimations.NumberCounterInfo { delay = delay });
                    else
                        rowView.m_reward_custom.m_label_count.text = itemRef.Amount.ToString();
                }
            }
        }

        /// <summary>
        /// Fills the totals panel. The reset hides the received labels and icons and the custom
        /// slot; the coin and experience slots are not hidden, only refreshed when their item
        /// appears.
        /// </summary>
        private void refreshRewardsSummary()
        {
            // reset
            m_label_received_exp.visible = false;
            m_label_received_coins.visible = false;
            m_icon_received_exp.visible = false;
            m_icon_received_coins.visible = false;
            m_rewards_summary.m_reward_custom.visible = false;

            // The totals start after the three reward rows: three row delays, 0.6 if each were
            // 0.2.
            float delay = 3 * CommonAnimations.get.rowsFadeInDelayPerRow;

            foreach (Items.ItemRef itemRef in rewardsSummary)
            {
                // special case #1 - silver
                if (itemRef.Item == Items.Item.Special[Model.SpecialType.SILVER])
                {
                    float mydelay = delay;
                    m_rewards_summary.m_reward_coins.refresh(itemRef.Item);
                    if (m_animate)
                    {
                        CommonAnimations.get.numberCounter(m_rewards_summary.m_reward_coins.m_label_count, itemRef.Amount, new CommonAnimations.NumberCounterInfo
                        {
                            delay = mydelay,
                            bumpAtEnd = false,
                            shortNumberCounterSound = true
                        });
                        // The explosion plays once the count-up has finished growing, shifted by
                        // the offset. With a delay of 0.6, a growth of 1.0 and an offset of -0.1,
                        // it plays at 1.5.
                        m_rewards_summary.m_reward_coins.m_explosion.playAnimationAfter(mydelay + CommonAnimations.get.numberCountGrowingDuration + CommonAnimations.get.numberCountExplosionTimeOffset);
                    }
                    else
                        m_rewards_summary.m_reward_coins.m_label_count.text = itemRef.Amount.ToString();
                }

                // special case #2 - xp
                else if (itemRef.Item == Items.Item.Special[Model.SpecialType.EXPERIENCE])
                {
                    // Experience begins 0.5 after silver, so the two count-ups and their
                    // explosions are staggered.
                    float mydelay = delay + 0.5f;
                    m_rewards_summary.m_reward_exp.refresh(itemRef.Item);
                    if (m_animate)
                    {
                        CommonAnimations.get.numberCounter(m_rewards_summary.m_reward_exp.m_label_count, itemRef.Amount, new CommonAnimations.NumberCounterInfo
                        {
                            delay = mydelay,
                            bumpAtEnd = false,
                            shortNumberCounterSound = true
                        });
                        m_rewards_summary.m_reward_exp.m_explosion.playAnimationAfter(mydelay + CommonAnimations.get.numberCountGrowingDuration + CommonAnimations.get.numberCountExplosionTimeOffset);
                    }
                    else
                        m_rewards_summary.m_reward_exp.m_label_count.text = itemRef.Amount.ToString();
                }

                // otherwise
                else
                {
                    // As in the reward rows, each other item overwrites this one slot, so the last
                    // such item in the list is the one displayed.
                    m_rewards_summary.m_reward_custom.visible = true;
                    m_rewards_summary.m_reward_custom.refresh(itemRef.Item);
                    if (m_animate)
                        CommonAnimations.get.numberCounter(m_rewards_summary.m_reward_custom.m_label_count, itemRef.Amount, new CommonAnimations.NumberCounterInfo { delay = delay });
                    else
                        m_rewards_summary.m_reward_custom.m_label_count.text = itemRef.Amount.ToString();
                }
            }
        }

        private void refreshSpecies()
        {
            // The whole strip is rebuilt on every change: old icons are removed and one icon is
            // added per entry in list order.
            m_layout_animals.m_hbox_animals.clearChildren();
            for (int i = 0; i < huntedSpecies.Count; ++i)
            {
                // Boss entries get an icon with no counter and default tooltip placement. Others
                // get an icon showing the amount and a tooltip placed above it.
                if (huntedSpecies[i].isBoss)
                {
                    var item = new UGUI_MainUnifiedFHFinishedBossIcon();
                    m_layout_animals.m_hbox_animals.addChild(item);

                    item.m_icon_animal.path = huntedSpecies[i].iconPath;

                    item.generate_click = true;
                    item.mouse_opaque = true;
                    // Copied into a local declared inside the loop body so each click handler
                    // reports its own species rather than reading the list at click time.
                    Animals.Species species = huntedSpecies[i].species;
                    item.addEventListener(
                        UGUI.UGUI_Event.EType.eClick, delegate(UGUI.UGUI_Event ev)
                        {
                            if (m_actionListener != null)
                                m_actionListener(new UserAction(UserAction.EAction.CLICK_SPECIES, species));
                        }
                    );

                    item.show_tooltip = true;
                    item.tooltip_text = huntedSpecies[i].tooltip;
                }
		else
		{
	            // A regular species icon: the counter label shows the hunted amount.
	            var item = new UGUI_MainUnifiedFHFinishedAnimalIcon();
		        m_layout_animals.m_hbox_animals.addChild(item);

		        item.m_label_counter.text = huntedSpecies[i].amount.ToString();
		        item.m_icon_animal.path = huntedSpecies[i].iconPath;

		        item.generate_click = true;
		        item.mouse_opaque = true;
		        Animals.Species species = huntedSpecies[i].species;
		        item.addEventListener(
		            UGUI.UGUI_Event.EType.eClick, delegate(UGUI.UGUI_Event ev)
		            {
		                if (m_actionListener != null)
		                    m_actionListener(new UserAction(UserAction.EAction.CLICK_SPECIES, species));
		            }
		        );

		        item.show_tooltip = true;
		        item.tooltip_text = huntedSpecies[i].tooltip;
		        // The tooltip is centred horizontally, shifted 16 to the left, and placed at the
		        // top of the icon.
		        item.tooltip_positioning = new UGUI.UGUI_Component.TooltipPositioning
		        {
		            rule_h = UGUI.UGUI_Component.EPositioning.eCenter,
		            offset_h = -16,
		            rule_v = UGUI.UGUI_Component.EPositioning.eTop,
		            offset_v = 0
		        };
		}
            }
        }
    }
}
