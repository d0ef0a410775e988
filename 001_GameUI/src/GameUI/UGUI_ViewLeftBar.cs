/*
 * A vertical bar of shortcut buttons, created once and anchored near the desktop's bottom-left
 * corner. createChildren builds the buttons and registers each one in m_buttonsMap under its
 * EButton key. Changes to buttonsToShow and to the championship-attention variable only set dirty
 * flags, which commitProperties applies later. The gold pack promotion button also updates every
 * frame from GoldPacksModel. Clicks are forwarded to subscribers as Action objects.
 */
using UGUI;
using UnityEngine;
using System.Collections.Generic;
using GoldPacks;

namespace GameUI
{
    public class UGUI_ViewLeftBar : UGUI_VBox
    {
        /// <summary>
        /// INBOX is never registered in m_buttonsMap here, so it cannot appear in buttonsToShow
        /// without refreshButtons throwing.
        /// </summary>
        public enum EButton
		{
			GP_PROMOTION,
            INBOX,
            CHAMPIONSHIP,
            DAILY_QUEST,
			GOTO_LINK,
        }

        /// <summary>
        /// Payload passed to listeners that tells which button was clicked.
        /// </summary>
        public class Action
		{
            public EButton button;

            public Action(EButton button)
            {
                this.button = button;
            }
        }

        public delegate void OnAction(Action action);

        #region singleton
        /// <summary>
        /// Created lazily by Get.
        /// </summary>
        private static UGUI_ViewLeftBar singleton = null;

		/// <summary>
		/// Sizes itself to its content, draws above lower z-orders, and leaves 7 px between stacked
		/// buttons.
		/// </summary>
		public UGUI_ViewLeftBar()
		{
            width_mode = ESizeMode.eWrap;
            height_mode = ESizeMode.eWrap;
            zet_order = 3500;
			gaps = 7;
		}			
		
		public static UGUI_ViewLeftBar Get
		{
			get
			{
				// The first access creates the bar and attaches it to the desktop, 6 px from the
				// left and 130 px up from the bottom; later accesses return the same instance.
				if (singleton == null)
				{
					singleton = new UGUI_ViewLeftBar();
					UGUI_Manager.layout_manager.getDesktop().addChild(singleton);
					UGUI_Manager.layout_manager.getDesktop().addRule(singleton, new UGUI_RelativeLayout.RuleDescription {
						h_rule = UGUI_Component.EPositioning.eLeft,
						h_param = 6,
						v_rule = UGUI_Component.EPositioning.eBottom,
						v_param = -130 });
				}
				return singleton;
			}
		}
        #endregion

		/// <summary>
		/// Multicast delegate; each click handler checks it for null before invoking it.
		/// </summary>
		private OnAction actionListener;

        public void addListener(OnAction listener)
        {
            actionListener += listener;
        }

        public void removeListener(OnAction listener)
        {
            actionListener -= listener;
        }

        /// <summary>
        /// Buttons to show on the next commit; kept as this bar's own list, so callers' lists are
        /// copied into it.
        /// </summary>
        private List<EButton> m_buttonsToShow = new List<EButton>();
        private bool m_dirtyButtonsToShow = false;

        /// <summary>
        /// Filled as createChildren builds each button; used to look a button up by its EButton
        /// value.
        /// </summary>
        private Dictionary<EButton, UGUI_Component> m_buttonsMap = new Dictionary<EButton, UGUI_Component>();

        /// <summary>
        /// Hides only the buttons registered in the map.
        /// </summary>
        public void hideAllButtons()
        {
            foreach (KeyValuePair<EButton, UGUI_Component> pair in m_buttonsMap)
            {
                pair.Value.visible = false;
            }
        }

        public List<EButton> buttonsToShow
        {
            get
            {
                return m_buttonsToShow;
            }

            set
            {
                // Assigning the list that the getter returned must not clear it, because Clear
                // would also empty the source before AddRange copies it.
                if (!ReferenceEquals(value, m_buttonsToShow))
                {
                    m_buttonsToShow.Clear();
                    m_buttonsToShow.AddRange(value);
                }
                // Marked dirty even for the same reference, so a caller can change the returned
                // list in place and assign it back to force a refresh.
                m_dirtyButtonsToShow = true;

                invalidateProperties();
            }
        }

        /// <summary>
        /// Returns false for a button that has no entry in the map.
        /// </summary>
        public bool isButtonVisible(EButton button)
        {
            UGUI_Component component = null;
            if (m_buttonsMap.TryGetValue(button, out component))
            {
                return component.visible;
            }
            return false;
        }

        /// <summary>
        /// A button with no entry in the map is silently ignored.
        /// </summary>
        public void setButtonVisible(EButton button, bool visible)
        {
            UGUI_Component component = null;
            if (m_buttonsMap.TryGetValue(button, out component))
            {
                component.visible = visible;
            }
        }

        private UGUI_LeftBarButtonInviteFriends buttonInviteFriends;
        private UGUI_LeftBarButtonDisplayChampionship buttonDisplayChampionship;
        private UGUI_ViewLeftBarButtonDisplayDailyQuest buttonDisplayDailyQuest;

        private UGUI_RighBarButtonPlayLetsFish buttonGoToLink;
        private UGUI_LeftBarButtonPromotion buttonGoldpackPromotion;

		/// <summary>
		/// Buttons are added in this order, which sets their stacking order in the box. Listeners
		/// are subscribed here and removed in onDestroy.
		/// </summary>
		public override void createChildren()
        {
			base.createChildren();

            addButtonGoldpackPromotion();
			addButtonDailyQuest();
			addButtonChampionship();
			addButtonGoToLink();

            Model.GameContext.Get.verboseVariables.addListener("VARIABLE_DIRECT_USER_ATTENTION_TO_CHAMPIONSHIPS", onChangedAttentionToChampionships);

            GoldPacksModel.Get.addGoldpacksListener(onReceiveGoldpacks);
        }

        private void onReceiveGoldpacks(GoldPacksModel model)
        {
            refreshGoldpackPromotion();
        }

        public override void onDestroy()
        {
            GoldPacksModel.Get.removeGoldpacksListener(onReceiveGoldpacks);
            Model.GameContext.Get.verboseVariables.removeListener("VARIABLE_DIRECT_USER_ATTENTION_TO_CHAMPIONSHIPS", onChangedAttentionToChampionships);
            base.onDestroy();
        }

        /// <summary>
        /// Highest promotionPercent across all gold packs; 0 when there are no packs or none is
        /// promoted.
        /// </summary>
        private uint getBestGoldpacksPromotionPercent()
        {
            uint percent = 0;
            for (int i = 0; i < GoldPacksModel.Get.goldPacks.Count; ++i)
            {
                if (GoldPacksModel.Get.goldPacks[i].promotionPercent > percent)
                {
                    percent = GoldPacksModel.Get.goldPacks[i].promotionPercent;
                }
            }
            return percent;
        }

        /// <summary>
        /// Seconds left on the best-promoted pack; the strict comparison keeps the first pack on a
        /// tie, e.g. percents [10, 25, 25] take the second pack's time.
        /// </summary>
        private float getBestGoldpacksPromotionSeconds(float t)
        {
            uint percent = 0;
            float seconds = 0;
            for (int i = 0; i < GoldPacksModel.Get.goldPacks.Count; ++i)
            {
                if (GoldPacksModel.Get.goldPacks[i].promotionPercent > percent)
                {
                    percent = GoldPacksModel.Get.goldPacks[i].promotionPercent;
                    seconds = GoldPacksModel.Get.goldPacks[i].getPromotionSecondsLeft(t);
                }
            }
            return seconds;
        }

		/// <summary>
		/// Starts hidden; refreshGoldpackPromotion at the end decides its initial visibility.
		/// </summary>
		private void addButtonGoldpackPromotion()
		{
            buttonGoldpackPromotion = new UGUI_LeftBarButtonPromotion();
            buttonGoldpackPromotion.visible = false;
            buttonGoldpackPromotion.mouse_opaque = true;
            buttonGoldpackPromotion.generate_click = true;
			addChild(buttonGoldpackPromotion);
			buttonGoldpackPromotion.tooltip_text = Model.Common.GetText("right.bar.goldpack.promotion.tooltip");
			buttonGoldpackPromotion.tooltip_positioning = new UGUI_Component.TooltipPositioning {
				rule_h = UGUI_Component.EPositioning.eCenter,
				offset_h = 0,
				rule_v = UGUI_Component.EPositioning.eTop,
				offset_v = -0,
			};
			buttonGoldpackPromotion.show_tooltip = true;
            buttonGoldpackPromotion.addEventListener(UGUI_Event.EType.eClick, onClickGoldpackPromotion);
            m_buttonsMap.Add(EButton.GP_PROMOTION, buttonGoldpackPromotion);

            // Runs every frame to keep the percent label and the countdown current.
            buttonGoldpackPromotion.addEventListener(UGUI_Event.EType.eEnterFrame, onUpdatePromotionClock);

            refreshGoldpackPromotion();
        }

        /// <summary>
        /// The button shows only while some pack has a promotion, and the clock only while time is
        /// left. This overrides whatever buttonsToShow said for GP_PROMOTION.
        /// </summary>
        private void refreshGoldpackPromotion()
        {
            uint percent = getBestGoldpacksPromotionPercent();
            buttonGoldpackPromotion.visible = percent > 0;

            if (percent > 0)
            {
                float seconds = getBestGoldpacksPromotionSeconds(Time.realtimeSinceStartup);
                
                if (seconds > 0)
                {
                    buttonGoldpackPromotion.m_hbox_clock.visible = true;
                }
                else
                {
                    buttonGoldpackPromotion.m_hbox_clock.visible = false;
                }
            }
            else
            {
                buttonGoldpackPromotion.m_hbox_clock.visible = false; 
            }
        }

        /// <summary>
        /// Updates the labels only; button visibility is left to refreshGoldpackPromotion.
        /// </summary>
        private void onUpdatePromotionClock(UGUI_Event ugui_event)
        {
            uint percent = getBestGoldpacksPromotionPercent();
            buttonGoldpackPromotion.m_label_percent.text = percent.ToString();

            float seconds = 0;
            if (percent > 0)
            {
                seconds = getBestGoldpacksPromotionSeconds(Time.realtimeSinceStartup);
            }

            buttonGoldpackPromotion.m_hbox_clock.visible = seconds > 0;

            if (seconds > 0.0f)
            {
                System.TimeSpan time = System.TimeSpan.FromSeconds(seconds);
                // Shows the two largest non-zero units: 93784 s reads "1 days 2 hours", 3725 s
                // reads "1 hours 02 minutes", and 125 s reads "02 minutes 05 seconds".
                if (time.Days > 0)
                {
                    buttonGoldpackPromotion.m_label_clock_1.text = time.Days.ToString();
                    buttonGoldpackPromotion.m_label_clock_2.text = Model.Common.GetText("time.days");
                    buttonGoldpackPromotion.m_label_clock_3.text = time.Hours.ToString();
                    buttonGoldpackPromotion.m_label_clock_4.text = Model.Common.GetText("time.hours");
                }
                else if (time.Hours > 0)
                {
                    buttonGoldpackPromotion.m_label_clock_1.text = time.Hours.ToString();
                    buttonGoldpackPromotion.m_label_clock_2.text = Model.Common.GetText("time.hours");
                    buttonGoldpackPromotion.m_label_clock_3.text = time.Minutes.ToString("00");
                    buttonGoldpackPromotion.m_label_clock_4.text = Model.Common.GetText("time.minutes");
                }
                else
                {
                    buttonGoldpackPromotion.m_label_clock_1.text = time.Minutes.ToString("00");
                    buttonGoldpackPromotion.m_label_clock_2.text = Model.Common.GetText("time.minutes");
                    buttonGoldpackPromotion.m_label_clock_3.text = time.Seconds.ToString("00");
                    buttonGoldpackPromotion.m_label_clock_4.text = Model.Common.GetText("time.seconds");
                }
            }
        }

        /// <summary>
        /// Unlike the other click handlers, this one does not stop event propagation.
        /// </summary>
        private void onClickGoldpackPromotion(UGUI_Event ugui_event)
        {
            if (actionListener != null)
            {
                actionListener(new Action(EButton.GP_PROMOTION));
            }
        }
        
        /// <summary>
        /// Starts hidden and is shown only through buttonsToShow, and even then only on some
        /// portals (see refreshButtons).
        /// </summary>
        private void addButtonGoToLink()
        {
            buttonGoToLink = new UGUI_RighBarButtonPlayLetsFish();
            buttonGoToLink.visible = false;
            addChild(buttonGoToLink);
            buttonGoToLink.tooltip_text = Model.Common.GetText("right.bar.goto.link.button");
            buttonGoToLink.tooltip_positioning = new UGUI_Component.TooltipPositioning
            {
                rule_h = UGUI_Component.EPositioning.eCenter,
                offset_h = 0,
                rule_v = UGUI_Component.EPositioning.eTop,
                offset_v = -0,
            };
            buttonGoToLink.show_tooltip = true;
            buttonGoToLink.addEventListener(UGUI_Event.EType.eClick, onClickGotoLink);

            m_buttonsMap.Add(EButton.GOTO_LINK, buttonGoToLink);
        }

        private void onClickGotoLink(UGUI_Event ev)
        {
            // Stops the click from reaching components underneath the bar.
            ev.stop_propagation = true;

            if (actionListener != null)
            {
                actionListener(new Action(EButton.GOTO_LINK));
            }
        }
        
		private void addButtonChampionship()
		{
			buttonDisplayChampionship = new UGUI_LeftBarButtonDisplayChampionship();
            buttonDisplayChampionship.visible = false;
			addChild(buttonDisplayChampionship);
			buttonDisplayChampionship.tooltip_text = Model.Common.GetText("left.bar.show.championship.tooltip");
			buttonDisplayChampionship.tooltip_positioning = new UGUI_Component.TooltipPositioning {
				rule_h = UGUI_Component.EPositioning.eCenter,
				offset_h = 0,
				rule_v = UGUI_Component.EPositioning.eTop,
				offset_v = -0,
			};
			buttonDisplayChampionship.show_tooltip = true;

			buttonDisplayChampionship.m_label_name.text = Model.Common.GetText("left.bar.championship.button.attention");

			refreshChampionshipButton(Model.GameContext.Get.verboseVariables.getBool("VARIABLE_DIRECT_USER_ATTENTION_TO_CHAMPIONSHIPS"));

			buttonDisplayChampionship.addEventListener(UGUI_Event.EType.eClick, onClickDisplayChampionship);

            m_buttonsMap.Add(EButton.CHAMPIONSHIP, buttonDisplayChampionship);
		}

		private void addButtonDailyQuest()
		{
			// Has no initial visible=false, so it shows until the first refreshButtons hides it.
			buttonDisplayDailyQuest = new UGUI_ViewLeftBarButtonDisplayDailyQuest(Model.GameContext.Get.dailyQuestState);
			addChild(buttonDisplayDailyQuest);
			buttonDisplayDailyQuest.addEventListener(UGUI_Event.EType.eClick, onClickDisplayDailyQuest);

            m_buttonsMap.Add(EButton.DAILY_QUEST, buttonDisplayDailyQuest);
		}

		/// <summary>
		/// Set by the verbose-variable listener and consumed in commitProperties.
		/// </summary>
		private bool m_dirtyAttentionToChampionships = false;

		/// <summary>
		/// Does not use val; commitProperties re-reads the variable, so several changes in one
		/// frame lead to a single refresh.
		/// </summary>
		private void onChangedAttentionToChampionships(string name, bool val)
		{
			m_dirtyAttentionToChampionships = true;
			invalidateProperties();
		}

		/// <summary>
		/// Applies deferred changes in a fixed order, clearing each flag before its refresh.
		/// </summary>
		public override void commitProperties()
		{
			base.commitProperties();

            if (m_dirtyButtonsToShow)
            {
                m_dirtyButtonsToShow = false;
                refreshButtons();
            }

			if (m_dirtyAttentionToChampionships)
			{
				m_dirtyAttentionToChampionships = false;
				refreshChampionshipButton(Model.GameContext.Get.verboseVariables.getBool("VARIABLE_DIRECT_USER_ATTENTION_TO_CHAMPIONSHIPS"));
			}
		}

        /// <summary>
        /// Every entry in buttonsToShow must have a button in m_buttonsMap, or the indexer throws
        /// KeyNotFoundException.
        /// </summary>
        private void refreshButtons()
        {
            hideAllButtons();

            for (int i = 0; i < buttonsToShow.Count; ++i)
            {
                m_buttonsMap[buttonsToShow[i]].visible = true;
            }

            buttonDisplayDailyQuest.setupTooltip();

            // The go-to-link button stays hidden outside the Facebook and standalone portals, even
            // if it is listed.
            if (!SocialConnection.SocialApi.Instance.isPortalFB &&
                !SocialConnection.SocialApi.Instance.isPortalStandalone)
            {
                buttonGoToLink.visible = false;
            }

            // Runs last, so the promotion button's visibility follows the gold pack data rather
            // than the list.
            refreshGoldpackPromotion();
        }

        /// <summary>
        /// The attention label shows only while the verbose variable is true.
        /// </summary>
        private void refreshChampionshipButton(bool directUserAttentionToChampionships)
		{
			buttonDisplayChampionship.m_label_name.visible = directUserAttentionToChampionships;
		}

		private void onClickDisplayChampionship(UGUI_Event ev)
		{
			ev.stop_propagation = true;

			// Clearing the variable triggers onChangedAttentionToChampionships, so the attention
			// label is hidden at the next commit.
			Model.GameContext.Get.verboseVariables.setBool("VARIABLE_DIRECT_USER_ATTENTION_TO_CHAMPIONSHIPS", false);

			if (actionListener != null)
			{
                actionListener(new Action(EButton.CHAMPIONSHIP));
			}
		}
        
		private void onClickDisplayDailyQuest(UGUI_Event ev)
		{
			ev.stop_propagation = true;
			// Clears the daily quest's attention and auto-open flags before refreshing its
			// tooltip, so the tooltip reflects the cleared state.
			Model.GameContext.Get.dailyQuestState.drawAttention = false;
			Model.GameContext.Get.dailyQuestState.autoOpenWindow = false;

			buttonDisplayDailyQuest.setupTooltip();

			if (actionListener != null)
			{
                actionListener(new Action(EButton.DAILY_QUEST));
			}
		}

        /// <summary>
        /// Hides the inherited property, so only assignments through a UGUI_ViewLeftBar reference
        /// refresh the daily quest tooltip. The setter requires createChildren to have run first.
        /// </summary>
        public new bool visible
        {
            get
            {
                return base.visible;
            }

            set
            {
                base.visible = value;
                buttonDisplayDailyQuest.setupTooltip();
            }
        }
    }
}
