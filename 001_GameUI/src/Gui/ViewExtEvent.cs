/*
 * Main window for one external event. The constructor wires two banners, the timer label, the
 * progress bar and three navigation tabs, and it builds the score-reward rows. It opens the Info
 * tab instead of Rules when a reward has been earned but not claimed. Ranking rows are requested
 * from the server only the first time the Ranking tab is shown. Until onRankingResponse builds the
 * rows, the Ranking and Info buttons are locked and a screenshot overlay is shown. update() drives
 * the countdown and calls refresh() once time runs out. Every click is passed to the owner as a
 * UserAction.
 */
using UnityEngine;
using static GuiUtils;
using System.Collections.Generic;
using UnityEngine.UI;
using Model;
using System;
using UnityEngine.Events;
using System.Linq;

namespace Gui
{
	public class ViewExtEvent : ViewBase<ConnectorExtEvent>
	{
		/// <summary>
		/// Payload for the owner's callback. Only the fields that matter for the action are set:
		/// eventId and score for CLAIM_REWARD, eventId for SHOW_RANKING_REWARDS, and playerId for
		/// PROFILE.
		/// </summary>
		public class UserAction
		{
			public enum EAction {CLAIM_REWARD, SHOW_RANKING_REWARDS, PROFILE}
			public EAction action;
			public int eventId;
			public int score;
			public string playerId;

			public UserAction(EAction action)
			{
				this.action = action;
			}
		}

		private enum ETabs { INFO, RULES, RANKING };
		/// <summary>
		/// This is the default tab. The constructor switches to INFO when there are rewards to
		/// claim.
		/// </summary>
		private ETabs currentTab = ETabs.RULES;

		private List<ViewExtEventRewardSlot> rewardSlots;
		/// <summary>
		/// Stays null until the first ranking response. refreshTabs relies on this to know that a
		/// server request is still needed.
		/// </summary>
		private List<ViewExtEventRankingSlot> rankingSlots;
		private List<ViewExtEventRulesSlot> rulesSlots;

		private ViewNavigationButton tabInfoBtn;
		private ViewNavigationButton tabRulesBtn;
		private ViewNavigationButton tabRankingBtn;

		private ExtEvents.ExtEvent eventModel;
		private Action<UserAction> onUserAction;
		private ViewTimer timer;

		private ExtEvents.ExtEventsManager eventsManager;

		/// <summary>
		/// Set only in initTimer. When it is true, update() returns at once.
		/// </summary>
		private bool isClosed;

		private ViewExtEventBanner infoBanner;
		private ViewExtEventBanner rulesBanner;

		public ViewExtEvent(ExtEvents.ExtEvent ev, Action<UserAction>onUserAction)
			:base("GUI/ExtEvents/extEvent", SortLayer.MAIN)
		{
			this.onUserAction = onUserAction;
			eventsManager = GameContext.Get.extEventsManager;
			eventModel = ev;

			var infoBanner = connector.infoBanner.getComponentFromInstance<ConnectorExtEventBanner>();
			this.infoBanner = new ViewExtEventBanner(infoBanner, ev, onUserAction);

			var rulesBanner = connector.rulesBanner.getComponentFromInstance<ConnectorExtEventBanner>();
			this.rulesBanner = new ViewExtEventBanner(rulesBanner, ev, onUserAction);

			initTimer();
			refreshBar();

			tabInfoBtn = new ViewNavigationButton(connector.navInfo.getComponentFromInstance<ViewConnectorNavigationButton>());
			tabInfoBtn.setText(Common.GetText("ext.event.btn.info"));
			tabInfoBtn.onClickAction = onNavInfoClick;

			tabRulesBtn = new ViewNavigationButton(connector.navRules.getComponentFromInstance<ViewConnectorNavigationButton>());
			tabRulesBtn.setText(Common.GetText("ext.event.btn.rules"));
			tabRulesBtn.onClickAction = onNavRulesClick;

			tabRankingBtn = new ViewNavigationButton(connector.navRanking.getComponentFromInstance<ViewConnectorNavigationButton>());
			tabRankingBtn.setText(Common.GetText("ext.event.btn.ranking"));
			tabRankingBtn.onClickAction = onNavRankingClick;

            // Besides returning the flag, this call builds rewardSlots, which refresh() iterates
            // later.
            if (refreshScoreRewards())
            {
                currentTab = ETabs.INFO;
            }

			// Creates rulesSlots, which refresh() also iterates.
			initRulesTab();
			refreshTabs();
		}

        /// <summary>
        /// Disposes any existing reward rows and builds one row per score reward in compareRewards
        /// order. Returns true if at least one reward's points are at or below the current score
        /// and those points are not in the state's received list.
        /// </summary>
        public bool refreshScoreRewards()
		{
			if (rewardSlots != null)
			{
				foreach (var rs in rewardSlots)
				{
					rs.dispose();
				}
			}

            bool earnedNotClaimedRewards = false;

			var sortedRewards = eventModel.sortedScoreRewards();
			// The sort puts received rewards after unreceived ones, and each group runs in
			// ascending points.
			sortedRewards.Sort(compareRewards);
			rewardSlots = new List<ViewExtEventRewardSlot>();
			var eventState = eventsManager.getState(eventModel.eventId);
            foreach (var r in sortedRewards)
            {
                var score = eventsManager.getScore(eventModel.Id);
                if (r.points.Value <= score && !eventState.receivedRewards.Contains(r.points.Value))
                {
                    earnedNotClaimedRewards = true;
                }
                var slot = new ViewExtEventRewardSlot(eventModel.Id, score, r, connector.content, onUserAction);
				rewardSlots.Add(slot);
			}

            return earnedNotClaimedRewards;
		}

		/// <summary>
		/// Orders rewards by points, adding 10,000,000 to the key of any reward already received so
		/// it moves to the end. Example: an unreceived 500 and a received 100 give keys 500 and
		/// 10000100, so 500 comes first. Equal points return 0 before any offset is applied, and
		/// the offsets are skipped when there is no state.
		/// </summary>
		private int compareRewards(ExtEvents.ExtEventReward a, ExtEvents.ExtEventReward b)
		{
			if (a.points.Value == b.points.Value)
			{
				return 0;
			}
            double aOffset = a.points.Value;
            double bOffset = b.points.Value;
            var eventState = eventsManager.getState(eventModel.eventId);
            if (eventState != null)
            {
                aOffset += eventState.isRewardReceived(a) ? 10000000 : 0;
                bOffset += eventState.isRewardReceived(b) ? 10000000 : 0;
            }
			return aOffset < bOffset ? - 1 : 1;
		}

		private void initRulesTab()
		{
			rulesSlots = new List<ViewExtEventRulesSlot>();
			var eventState = eventsManager.getState(eventModel.eventId);
			for (int i = 0; i < eventModel.tasks.Length; i++)
			{
				var t = eventModel.tasks[i];
				// Without an event state, every task starts at 0 successes.
				uint score = 0;
				if (eventState != null)
				{
					score = eventState.taskIdToSuccessCounter[t.Id];
				}
				var slot = new ViewExtEventRulesSlot(connector.tasksList, t, score, eventModel.eventId);
				rulesSlots.Add(slot);
			}
		}

		private void initTimer()
		{
			timer = new ViewTimer(connector.timer);
			// The closed state is read only here. A window opened while the event is running keeps
			// isClosed false, so after the end update() calls refresh() on every call.
			isClosed = eventsManager.isClosed(eventModel.Id);

			if (isClosed)
			{
				connector.timer.gameObject.SetActive(false);
				connector.timerText.text = Common.GetText("ext.event.closed");
			}
			else
			{
				// A positive time to start means the event has not begun, so the label uses the
				// starts-in text; otherwise it uses the ends-in text.
				if(eventsManager.secondsToStart(eventModel.Id) > 0)
				{
					connector.timerText.text = Common.GetText("ext.event.starts.in");
				}
				else
				{
					connector.timerText.text = Common.GetText("ext.event.ends.in");
				}
			}
		}

		#region Interactions

		private void onNavRankingClick()
		{
			currentTab = ETabs.RANKING;
			refreshTabs();
		}

		private void onNavRulesClick()
		{
			currentTab = ETabs.RULES;
			refreshTabs();
		}

		private void onNavInfoClick()
		{
			currentTab = ETabs.INFO;
			refreshTabs();
		}

		private void refreshTabs()
		{
			tabInfoBtn.isActive = (ETabs.INFO == currentTab);
			tabRulesBtn.isActive = (ETabs.RULES == currentTab);
			tabRankingBtn.isActive = (ETabs.RANKING == currentTab);

			connector.infoScroll.gameObject.SetActive(ETabs.INFO == currentTab);
			connector.rulesTab.SetActive(ETabs.RULES == currentTab);
			connector.rankingScroll.gameObject.SetActive(ETabs.RANKING == currentTab);

			// On the first visit to the Ranking tab, this locks the Ranking and Info buttons,
			// shows the screenshot overlay and sends the ranking query. onRankingResponse undoes
			// the lock and hides the overlay. Later visits find rankingSlots set and send no
			// request.
			if (rankingSlots == null && currentTab == ETabs.RANKING)
			{
				tabRankingBtn.setInteractable(false);
				tabInfoBtn.setInteractable(false);	
				ViewStateScreenshot.Get.take();
				Network.AskQuery(new ClientConnection.MessageExtEventsRanking(eventModel.eventId, onRankingResponse));
			}
		}


        /// <summary>
        /// Shows the rewards in pages of four on the bar. tokensIdx counts sorted rewards whose
        /// points are strictly below the score. start is the first reward of the page that contains
        /// tokensIdx, clamped so the page ends at the last reward. Example: with 6 rewards and
        /// tokensIdx 5, 4*(5/4)=4 is clamped to 6-4=2, so start is 2 and finish is 5.
        /// </summary>
        private void refreshBar()
        {
            float currScore = eventsManager.getScore(eventModel.eventId);
            int tokensIdx = 0;
            var sortedRewards = eventModel.sortedScoreRewards();
            for (var i = 0; i < sortedRewards.Count; i++)
            {
                if (sortedRewards[i].points.Value < currScore)
                {
                    tokensIdx++;
                }
                else
                {
                    break;
                }
            }

            var tokensOnBar = 4;
            var start = Math.Min(tokensOnBar * (tokensIdx / tokensOnBar), sortedRewards.Count - tokensOnBar);
            var finish = start + tokensOnBar - 1;

            // If the score has passed every reward, tokensIdx equals the count and the bar stays
            // full.
            float greenWidth = 1f;
            if (tokensIdx < sortedRewards.Count)
            {
                // Whole steps inside the page plus the fraction toward the next reward. Example:
                // rewards 100, 200, 300, 400 and score 250 give tokensIdx 2 and start 0, so the
                // width is 2*0.25 + 0.25*(250-200)/(300-200) = 0.625.
                greenWidth = (tokensIdx - start) * (1f / tokensOnBar);
                var lowLimit = tokensIdx > 0 ? sortedRewards[tokensIdx - 1].points.Value : 0f;
                greenWidth += (1f / tokensOnBar) * (currScore - lowLimit) / (sortedRewards[tokensIdx].points.Value - lowLimit);
            }
            connector.greenBar.anchorMax = new Vector2(greenWidth, connector.greenBar.anchorMax.y);

            // Labels the first three rewards of the page. The one at finish goes to lastScore.
            for (var i = start; i < finish; i++)
            {
                connector.scores[i - start].text = sortedRewards[i].points.ToString();
            }

            connector.lastScore.text = sortedRewards[finish].points.ToString();
        }

		private void onRankingResponse(ClientConnection.PositionScore[] scores)
		{
			ViewStateScreenshot.Get.hide();
			tabRankingBtn.setInteractable(true);
			tabInfoBtn.setInteractable(true);

			rankingSlots = new List<ViewExtEventRankingSlot>();
			var myId = Model.PlayerInfo.Get.profile.PortalId;
			// count covers server rows only, not the extra copy of the player's row, so it equals
			// the number of positions listed.
			int count = 0;
			if (scores != null)
			{
				
				ClientConnection.PositionScore playerScore = scores.FirstOrDefault(ps => ps.profile.@short.portalId == myId);

				// if current player is on the list with a position other than 1, he is also shown at the top of the list
				if (playerScore != null && playerScore.position != 1)
				{
					var slot = new ViewExtEventRankingSlot(new Rankings.PositionScore().fromServer(playerScore), 
					                                       connector.rankingScroll.content, onUserAction, eventModel);
					rankingSlots.Add(slot);
				}

				foreach (var s in scores)
				{
					var slot = new ViewExtEventRankingSlot(new Rankings.PositionScore().fromServer(s), 
					                                       connector.rankingScroll.content, onUserAction, eventModel);
					rankingSlots.Add(slot);
					count++;
				}
			}

			var rankingRewards = eventModel.sortedRankingRewards();
			// Pads the list with placeholder rows up to the number of ranking rewards. Example: 3
			// server rows and 10 rewards add rows for places 4 to 10. A null response pads from
			// place 1.
			for (; count < rankingRewards.Count; count++)
			{
				var slot = new ViewExtEventRankingSlot(count + 1, connector.rankingScroll.content, onUserAction, eventModel);
				rankingSlots.Add(slot);
			}
		}

		#endregion

		#region Update

		/// <summary>
		/// If the time to start is negative, the time to end is used instead. A result of zero or
		/// less calls refresh() instead of updating the timer.
		/// </summary>
		public void update()
		{
			if (isClosed) return;

			int timeLeft = eventsManager.secondsToStart(eventModel.Id);
			if (timeLeft < 0)
			{
				timeLeft = eventsManager.secondsToEnd(eventModel.Id);
			}

			if (timeLeft <= 0)
			{
				refresh();
			}
			else
			{
				timer.seconds = timeLeft;
			}
		}

		/// <summary>
		/// Reapplies the banners, the task counters and the reward row states from the manager's
		/// current state. The state is read without a null check, so it must exist by the time this
		/// runs. Reward rows keep the score they were built with; refreshScoreRewards rebuilds them
		/// with a new score.
		/// </summary>
		public void refresh()
		{
			infoBanner.refresh(eventModel);
			rulesBanner.refresh(eventModel);

			var eventState = eventsManager.getState(eventModel.Id);

			foreach (var slot in rulesSlots)
			{
				slot.updateLimit(eventState.taskIdToSuccessCounter[slot.task.Id], eventState.taskIdToScore[slot.task.Id]);
			}

			foreach (var r in rewardSlots)
			{
				r.refresh();
			}
		}
		#endregion
	}
}
