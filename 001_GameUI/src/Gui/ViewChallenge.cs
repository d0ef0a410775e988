/*
 * Drives the challenge screen for one location. It switches between a pre-challenge panel of task
 * cards and a single challenge card whose look follows the challenge state read from
 * Locations.Location.Dictionary. refresh picks the panel; on the challenge side, refreshChallenge
 * fires an animator trigger and one fill method per state, and each fill method resets shared
 * widgets and rebinds button listeners. Clicks and the restart countdown reach the caller as
 * UserAction values through onUserAction. update must run every frame to drive the deadline timer
 * and the countdown, and waitingForMilestoneReward holds refreshes back until unhide forces one.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using System;

namespace Gui {
	public class ViewChallenge : ViewBase<ConnectorChallenge> {
		private int locationId;
		private ViewAdventureTask[] tasks;
		private ViewTimer timer;
		private UnityEngine.Events.UnityAction currentOnClickListener;
		/// <summary>
		/// Restart countdown in seconds, running only while positive: it is set to 10 on entering
		/// the restart state and zeroed on activation.
		/// </summary>
		private float remainingSeconds;
		/// <summary>
		/// The last whole second written to the triangle timer, so the text is rewritten only when
		/// the integer part changes.
		/// </summary>
		private int lastRemainingSeconds;
		/// <summary>
		/// Prize markers on the footer bar, kept so fillFooter can dispose them before building new
		/// ones.
		/// </summary>
		private List<ViewAdventurePrizeOnBar> prizes = new List<ViewAdventurePrizeOnBar>();
		/// <summary>
		/// While true, unforced refreshes are ignored, and a SUCCESS_END state plays the Success
		/// transition instead of the settled StSuccess state.
		/// </summary>
		public bool waitingForMilestoneReward;
		public OnUserAction onUserAction;
		private static Action rq;

		/// <summary>
		/// Registers onGameEvent with the local game events; dispose removes it, so each view must
		/// be disposed to stop receiving events.
		/// </summary>
		public ViewChallenge(int locationId, OnUserAction onClick) : base("GUI/Challenges/Challenge", GuiUtils.SortLayer.MAIN, null) {
			this.locationId = locationId;
			this.onUserAction = onClick;

			//prefab children initialization
			this.timer = new ViewTimer(connector.challenge.timer);
			refresh();

			connector.challenge.debugRestart.gameObject.SetActive(false);
			connector.challenge.debugSkip.gameObject.SetActive(false);
			Model.GameContext.Get.localGameEvents.addListener(onGameEvent);
		}

		/// <summary>
		/// Hashed once so isAnimPlaying can compare them with the animator's shortNameHash.
		/// </summary>
		private static int SUCCESS_ANIM = Animator.StringToHash("Success");
		private static int BEFORE_REWARD_ANIM = Animator.StringToHash("BeforeReward");

		/// <summary>
		/// True while animator layer 0 is in the Success or BeforeReward state.
		/// </summary>
		public bool isAnimPlaying() {
			var currStateHash = connector.animator.GetCurrentAnimatorStateInfo(0).shortNameHash;
			return currStateHash == SUCCESS_ANIM || currStateHash == BEFORE_REWARD_ANIM;
		}

		public override void dispose() {
			base.dispose();
			Model.GameContext.Get.localGameEvents.removeListener(onGameEvent);
		}

		void onGameEvent(Model.GameEvent ev) {
			if(view != null) {
				if(ev is Model.GameEvent_ChallengeMilestoneRewardReceived) {
				}
			}
		}

		void onDebugSkip() {
			Network.AskQuery(new ClientConnection.MessageDebugCommand("ch", locationId.ToString(), "", null));
		}

		void onDebugRestart() {
			Network.AskQuery(new ClientConnection.MessageDebugCommand("chRefresh", "", "", null));
		}

		/// <summary>
		/// Disables and fully grays every other card so only the clicked one stays usable, except
		/// in PRE_BEFORE_TASK_REWARD, where the others are left as they are. The click is reported
		/// with the card's task in either case.
		/// </summary>
		private void onTaskClick(ViewAdventureTask task) {
			foreach(var t in tasks) {
				if(t != task &&
							getChallenge().state != ClientConnection.EnumTypes.EChallengeState.PRE_BEFORE_TASK_REWARD) {
					t.connector.card.GetComponent<Button>().interactable = false;
					t.connector.cardIcon.GetComponent<ImageGrayscaleControler>().grayscale = 1f;
				}
			}

			onUserAction(new UserAction {
				action = UserAction.EAction.TASK_CLICK,
				task = task.task
			});
		}

		/// <summary>
		/// The returned closure captures the action and the optional trigger. On click it plays the
		/// trigger, disables the walk-away, prove-it and restart buttons so a second press cannot
		/// send another action, and reports the action. The buttons come back only when
		/// refreshChallenge takes its state path.
		/// </summary>
		UnityEngine.Events.UnityAction createListener(UserAction.EAction action, string animTrigger = null) {
			return () => {
				if(animTrigger != null) {
					connector.animator.SetTrigger(animTrigger);
				}
				setButtonsInteractable(false);
				onUserAction(new UserAction {
					action = action
				});
			};
		}

		#region public methods
		void onShowAnimEnd() {

		}

		/// <summary>
		/// Covers only the three decision buttons; fillChallengeRestartPanels handles the main card
		/// button on its own.
		/// </summary>
		void setButtonsInteractable(bool isInteractable) {
			connector.challenge.walkAwayButton.interactable = isInteractable;
			connector.challenge.proveItButton.interactable = isInteractable;
			connector.challenge.restartButton.interactable = isInteractable;
		}

		/// <summary>
		/// A new challenge still in BEFORE_REVEAL gets the tap-to-reveal cover. Every other case
		/// re-enables the decision buttons, then fires a state trigger and fill method. A state not
		/// listed here leaves the card as it was, apart from the re-enabled buttons.
		/// </summary>
		public void refreshChallenge(Locations.ChallengeState challenge) {
			if(Locations.ChallengeState.newChallenge && challenge.state == ClientConnection.EnumTypes.EChallengeState.BEFORE_REVEAL) {
				connector.animator.SetTrigger("TapInit");
				fillChallengeWaitingForTap();
			} else {
				setButtonsInteractable(true);
				switch(challenge.state) {
					case ClientConnection.EnumTypes.EChallengeState.BEFORE_REVEAL:
						connector.animator.SetTrigger("StBeforeReveal");
						fillChallengeDecision();
						break;
					case ClientConnection.EnumTypes.EChallengeState.SKIPPED_END:
						connector.animator.SetTrigger("StSkip");
						fillChallengeSkipped();
						break;
					case ClientConnection.EnumTypes.EChallengeState.REVEALED_INACTIVE:
					case ClientConnection.EnumTypes.EChallengeState.ACTIVE:
						// Clears the success-seen flag; the BEFORE_MILESTONE_REWARD case reads it
						// to pick its trigger.
						challenge.challengeSuccessSeen = false;
						connector.animator.SetTrigger("StActive");
						fillChallengeAfterActivation();
						break;
					case ClientConnection.EnumTypes.EChallengeState.BEFORE_MILESTONE_REWARD:
						// When success has not been seen yet, the BeforeReward transition plays
						// and the flag is set. Otherwise StBeforeReward jumps straight to the
						// settled state.
						if(challenge.challengeSuccessSeen) {
							connector.animator.SetTrigger("StBeforeReward");
						} else {
							connector.animator.SetTrigger("BeforeReward");
							challenge.challengeSuccessSeen = true;
						}
						fillChallengeRewards();
						break;
					case ClientConnection.EnumTypes.EChallengeState.RESTART:
						connector.animator.SetTrigger("RestartInit");
						fillChallengeRestart();
						break;
					case ClientConnection.EnumTypes.EChallengeState.SUCCESS_END:
						// Success plays the transition while the view waits for a milestone
						// reward; StSuccess shows the end state directly.
						connector.animator.SetTrigger(waitingForMilestoneReward ? "Success" : "StSuccess");
						fillSuccessEnd();
						break;
					case ClientConnection.EnumTypes.EChallengeState.FAILURE_END:
						connector.animator.SetTrigger("Failure");
						fillFailureEnd();
						break;
				}
			}
		}

		/// <summary>
		/// The deadline timer is updated on every call. The restart countdown runs only while
		/// remainingSeconds is positive.
		/// </summary>
		public void update() {
			// Whole seconds to the shared deadline, truncated; e.g. 12.8 seconds left shows 12.
			timer.seconds = (int)(Locations.ChallengeState.deadlineTs - Time.realtimeSinceStartup);

			if(remainingSeconds > 0) {
				// Unscaled time keeps the countdown running even when the game's time scale is
				// zero.
				remainingSeconds -= Time.unscaledDeltaTime;
				// TIME_IS_UP is sent once: after this the value is no longer positive, so later
				// calls skip the countdown.
				if(remainingSeconds <= 0) {
					onUserAction(new UserAction {
						action = UserAction.EAction.TIME_IS_UP
					});
				} else {
					// E.g. going from 9.97 to 9.4 keeps the text at 9, and 8.99 changes it to 8.
					if(lastRemainingSeconds != (int)remainingSeconds) {
						lastRemainingSeconds = (int)remainingSeconds;
						connector.challenge.traingleTimer.text = lastRemainingSeconds.ToString();
					}
				}
			}
		}

		/// <summary>
		/// Shows the challenge card when isChallenge() is true and the pre-challenge task cards
		/// otherwise, then refreshes the header, location and footer. Unless forced, it does
		/// nothing while waitingForMilestoneReward is set.
		/// </summary>
		public void refresh(bool force = false) {
			//Sprawdzam czy mamy sie zablokowac w oczekiwaniu na popup prosto po popupie warnning o dostaniu nowego loot'a
			if(!force && waitingForMilestoneReward)
				return;

			var locationDict = Locations.Location.Dictionary;
			var location = locationDict[locationId];
			var challenge = getChallenge();
			var challengeActiveOrNew = challenge.isChallenge();

			connector.challengePanel.SetActive(challengeActiveOrNew);
			connector.preChallengePanel.SetActive(!challengeActiveOrNew);

			if(challengeActiveOrNew) {
				tasks = null;
				refreshChallenge(challenge);
			} else {
				// Requires challenge.tasks to hold at least as many entries as there are card
				// slots.
				tasks = new ViewAdventureTask[connector.tasks.Length];
				for(int i = 0; i < tasks.Length; i++) {
					if(tasks[i] == null) {
						tasks[i] = new ViewChallengeTask(connector.tasks[i].injectedInstance, locationId, challenge.tasks[i], onTaskClick, delegate { });
						// Cards can be picked, and appear in color, only in PRE_BEFORE_REVEAL; in
						// any other state they are disabled and fully gray.
						tasks[i].connector.card.GetComponent<Button>().interactable = (getChallenge().state == ClientConnection.EnumTypes.EChallengeState.PRE_BEFORE_REVEAL);
						tasks[i].connector.cardIcon.GetComponent<ImageGrayscaleControler>().grayscale = getChallenge().state == ClientConnection.EnumTypes.EChallengeState.PRE_BEFORE_REVEAL ? 0f : 1f;
					} else {
						tasks[i].task = challenge.tasks[i];
					}
				}
				connector.animator.SetTrigger("PreChallenge");
			}

			// The title key follows the same isChallenge() test as the panel choice.
			var key = challenge.isChallenge() ? "challenge.main.title" : "prechallenge.main.title";
			connector.header.text = Model.Common.GetText(key);
			connector.currentLocationIcon.bundle = location;
			connector.currentLocationName.text = location.Name;

			fillFooter();
		}

		private Locations.ChallengeState getChallenge() {
			return Locations.Location.Dictionary[locationId].state.challengeState;
		}

		private void onTaskButtonClick() {
		}

		/// <summary>
		/// The count starts from accomplished tasks plus three per milestone, then shifts by state.
		/// RESTART adds 2, the three end states and BEFORE_MILESTONE_REWARD subtract 1, other
		/// challenge states add 3, and pre-challenge adds nothing. E.g. milestone 1, no tasks done,
		/// ACTIVE gives 0 + 3 + 3 = 6.
		/// </summary>
		public void fillFooter() {
			var challenge = getChallenge();
			int tasksCount = challenge.numAccomplishedTasks() + challenge.milestone * 3;
			if(challenge.isChallenge()) {
				if(challenge.state == ClientConnection.EnumTypes.EChallengeState.RESTART) {
					tasksCount += 2;
				} else if(challenge.state == ClientConnection.EnumTypes.EChallengeState.SKIPPED_END ||
						challenge.state == ClientConnection.EnumTypes.EChallengeState.SUCCESS_END ||
						challenge.state == ClientConnection.EnumTypes.EChallengeState.FAILURE_END ||
						challenge.state == ClientConnection.EnumTypes.EChallengeState.BEFORE_MILESTONE_REWARD) {
					tasksCount--;
				} else {
					tasksCount += 3;
				}
			}
			// A fixed total of 9, so a count of 6 shows "6/" and "9" with the bar at about 0.67.
			int requiredTasksCount = 3 * 3;
			connector.taskCount.text = tasksCount.ToString() + "/";
			connector.taskTotal.text = requiredTasksCount.ToString();
			connector.progressBar.progress = tasksCount / (float)requiredTasksCount;

			// Old markers are disposed and the container is emptied so repeated refreshes don't
			// stack markers.
			foreach(var previousPrize in prizes) {
				previousPrize.dispose();
			}
			prizes.Clear();

			GuiUtils.destroyChildren(connector.prizesContainer.transform);
			float containerWidth = connector.prizesContainer.GetComponent<RectTransform>().GetWidth();
			// Markers sit at equal thirds of the container, e.g. a width of 300 puts them at 100,
			// 200 and 300.
			var xAdv = containerWidth / 3;
			for(int i = 0; i < 3; i++) {
				var prize = new ViewAdventurePrizeOnBar(connector.prizesContainer);
				prize.setIcon("guiImages/Challenge/tarcza_ikona");
				bool skippedMilestone = false;
				// A missing or short skippedMilestones list leaves the marker not skipped.
				if(challenge.skippedMilestones != null && i < challenge.skippedMilestones.Count) {
					skippedMilestone = challenge.skippedMilestones[i];
				}
				prize.setDone(i < challenge.milestone, skippedMilestone);
				// The milestone just reached stays not done until its reward is collected.
				if(i + 1 == challenge.milestone && challenge.state == ClientConnection.EnumTypes.EChallengeState.BEFORE_MILESTONE_REWARD) {
					prize.setDone(false, false);
				}
				prize.xOffset = (i + 1) * xAdv;
			}

			Items.Chest reward = challenge.getChestReward(4);
			connector.lootIcon.path = reward.getPathToMainIcon();
		}

		/// <summary>
		/// A pending milestone-reward wait is lifted by one forced refresh; otherwise this is a
		/// normal refresh.
		/// </summary>
		public void unhide() {
			if(waitingForMilestoneReward) {
				refresh(true);
				waitingForMilestoneReward = false;
			} else {
				refresh();
			}
		}
		#endregion

		/// <summary>
		/// Grayscale is either full (1) or none (0). The gray progress bar is visible only in the
		/// grayscale state.
		/// </summary>
		void setTaskGrayscale(bool inGrayscale) {
			foreach(var imageControler in connector.challenge.imageGrayscales) {
				imageControler.grayscale = inGrayscale ? 1f : 0f;
			}
			foreach(var textControler in connector.challenge.textGrayscales) {
				textControler.grayscale = inGrayscale ? 1f : 0f;
			}
			connector.challenge.grayProgressBar.gameObject.SetActive(inGrayscale);
		}

		/// <summary>
		/// The challenge card shows only the first task of the challenge state.
		/// </summary>
		private Missions.Task getChallengeTask() {
			return getChallenge().tasks[0];
		}

		private Sprite getHuntIcon() {
			Missions.Task task = getChallengeTask();
			switch(task.taskMode) {
				case ClientConnection.EnumTypes.ETaskMode.FREEHUNT:
					return Utils.ResourcesLoad<Sprite>("guiImages/GameModeIcons/icon_fh");
				case ClientConnection.EnumTypes.ETaskMode.RUNHUNT:
					return Utils.ResourcesLoad<Sprite>("guiImages/GameModeIcons/icon_rh");
				default:
					return null;
			}
		}

		private Sprite getCornerHuntIcon() {
			Missions.Task task = getChallengeTask();
			switch(task.taskMode) {
				case ClientConnection.EnumTypes.ETaskMode.FREEHUNT:
					return Utils.ResourcesLoad<Sprite>("guiImages/GameModeIcons/icon_fh");
				case ClientConnection.EnumTypes.ETaskMode.RUNHUNT:
					return Utils.ResourcesLoad<Sprite>("guiImages/GameModeIcons/icon_rh");
				default:
					return null;
			}
		}

		/// <summary>
		/// Uses the representative animal's portrait path when the task has one, otherwise the
		/// default sprite for its task mode.
		/// </summary>
		private void fillAnimalIcon(Missions.Task task, SpriteFromBundleLoader icon) {
			if(task.getRepresentativeAnimal() != null) {
				icon.path = task.getRepresentativeAnimal().getPathToIconPortrait();
			} else {
				icon.GetComponent<Image>().sprite = getDefaultTaskSprite(task);
			}
		}

		private Sprite getDefaultTaskSprite(Missions.Task task) {
			Sprite result;
			switch(task.taskMode) {
				case ClientConnection.EnumTypes.ETaskMode.DUEL:
					result = connector.imageTaskIconDuel.sprite;
					break;
				case ClientConnection.EnumTypes.ETaskMode.SHOP:
					result = connector.imageTaskIconEquipment.sprite;
					break;
				default:
					result = connector.imageTaskIconDefault.sprite;
					break;
			}
			return result;
		}

		/// <summary>
		/// Shows only the cover, which reports SHIELD_CLICK with the Tap trigger. The hunt icon is
		/// assigned here but kept hidden, and the shield is fully transparent.
		/// </summary>
		public void fillChallengeWaitingForTap() {
			connector.challenge.trianglePanel.SetActive(false);
			connector.preChallengePanel.SetActive(false);
			connector.challengePanel.SetActive(true);
			connector.challenge.task.SetActive(false);
			connector.challenge.middleBar.SetActive(false);
			connector.challenge.cover.SetActive(true);

			connector.challenge.coverButton.onClick.RemoveAllListeners();
			connector.challenge.coverButton.onClick.AddListener(createListener(UserAction.EAction.SHIELD_CLICK, "Tap"));

			connector.challenge.huntIcon.sprite = getHuntIcon();
			connector.challenge.huntIcon.gameObject.SetActive(false);
			connector.challenge.shield.GetComponent<CanvasGroup>().alpha = 0;
		}

		/// <summary>
		/// Shows or hides the restart controls and rebinds restart to RESTART with the Restart
		/// trigger and walk-away to WALK_AWAY with the Failure trigger. The main card button is
		/// disabled and grayed exactly while these controls are visible.
		/// </summary>
		void fillChallengeRestartPanels(bool isVisible) {
			connector.challenge.trianglePanel.SetActive(isVisible);
			connector.challenge.orangeBar.SetActive(isVisible);
			connector.challenge.restartButton.gameObject.SetActive(isVisible);
			connector.challenge.restartButton.onClick.RemoveAllListeners();
			connector.challenge.restartButton.onClick.AddListener(createListener(UserAction.EAction.RESTART, "Restart"));

			// Listeners are cleared first, so each call leaves a single WALK_AWAY handler.
			connector.challenge.walkAwayButton.onClick.RemoveAllListeners();
			connector.challenge.walkAwayButton.onClick.AddListener(createListener(UserAction.EAction.WALK_AWAY, "Failure"));
			connector.challenge.restartPrice.text = Model.ModelSettings.get.getInt("restartChallengePrice").ToString();

			connector.challenge.middleBar.SetActive(isVisible);
			connector.challenge.button.interactable = !isVisible;
			connector.challenge.button.GetComponent<ImageGrayscaleControler>().grayscale = isVisible ? 1f : 0f;
		}

		/// <summary>
		/// This must follow fillChallengeRestartPanels, because the walk-away listener set here
		/// (Skip trigger) replaces the Failure one bound there.
		/// </summary>
		public void fillChallengeDecision() {
			fillChallengeRestartPanels(false);
			connector.preChallengePanel.SetActive(false);
			connector.challengePanel.SetActive(true);
			connector.challenge.task.SetActive(false);
			connector.challenge.middleBar.SetActive(true);
			connector.challenge.cover.SetActive(true);

			connector.challenge.walkAwayButton.onClick.RemoveAllListeners();
			connector.challenge.walkAwayButton.onClick.AddListener(createListener(UserAction.EAction.WALK_AWAY, "Skip"));
			connector.challenge.restartButton.gameObject.SetActive(false);

			connector.challenge.proveItButton.onClick.RemoveAllListeners();
			connector.challenge.proveItButton.onClick.AddListener(createListener(UserAction.EAction.CHALLENGE_CLICK, "ProveIt"));

			connector.challenge.huntIcon.gameObject.SetActive(true);
		}

		public void fillChallengeSkipped() {
			fillChallengeRestartPanels(false);
			setTaskGrayscale(true);
			connector.preChallengePanel.SetActive(false);
			connector.challengePanel.SetActive(true);
			connector.challenge.task.SetActive(false);
			connector.challenge.middleBar.SetActive(false);
			connector.challenge.cover.SetActive(true);
			connector.challenge.blueLight.SetActive(false);
		}

		public void fillChallengeTask() {
			connector.challenge.task.SetActive(true);
			setTaskGrayscale(false);
			fillChallengeRestartPanels(false);
			connector.preChallengePanel.SetActive(false);
			connector.challengePanel.SetActive(true);
			connector.challenge.task.SetActive(true);
			connector.challenge.middleBar.SetActive(false);
			connector.challenge.cover.SetActive(false);
			connector.challenge.failure.SetActive(false);
			connector.challenge.done.SetActive(false);
			// Removing only the stored handler leaves other listeners on the button in place and
			// prevents this view's handler from being added twice.
			if(currentOnClickListener != null)
				connector.challenge.button.onClick.RemoveListener(currentOnClickListener);
			currentOnClickListener = createListener(UserAction.EAction.CHALLENGE_CLICK);
			connector.challenge.button.onClick.AddListener(currentOnClickListener);
			connector.challenge.cornerIcon.sprite = getCornerHuntIcon();
			Missions.Task task = getChallengeTask();
			connector.challenge.taskDescription.text = task.ColoredName;

			// The title key comes from the lowercased task mode, e.g. FREEHUNT gives
			// "challenge.card.title.freehunt".
			connector.challenge.taskName.text = Model.Common.GetText("challenge.card.title." + task.taskMode.ToString().ToLower());
			fillAnimalIcon(task, connector.challenge.animalIcon);
			ViewAdventureTask.fillCounter(task, connector.challenge.actionCount, connector.challenge.actionTotal, connector.challenge.progressBar);
			ViewAdventureTask.fillStars(task, connector.challenge.starsPanel, connector.challenge.stars);
			string buttonText = Model.Common.GetText("adventure.button.active");
			// In BEFORE_MILESTONE_REWARD the button label becomes the collect text.
			if(getChallenge().state == ClientConnection.EnumTypes.EChallengeState.BEFORE_MILESTONE_REWARD) {
				buttonText = Model.Common.GetText("adventure.button.collect");
			}
			connector.challenge.buttonText.text = buttonText;
		}

		/// <summary>
		/// Zeroing the countdown stops it without sending TIME_IS_UP.
		/// </summary>
		public void fillChallengeAfterActivation() {
			remainingSeconds = 0;
			fillChallengeTask();
		}

		/// <summary>
		/// Swaps the main button's handler for one that reports CHALLENGE_CLICK without firing a
		/// trigger or disabling the decision buttons.
		/// </summary>
		public void fillChallengeRewards() {
			fillChallengeTask();
			connector.challenge.done.SetActive(true);
			connector.challenge.wingPanel.SetActive(false);
			if(currentOnClickListener != null)
				connector.challenge.button.onClick.RemoveListener(currentOnClickListener);
			currentOnClickListener = delegate {
				onUserAction(new UserAction {
					action = UserAction.EAction.CHALLENGE_CLICK
				});
			};
			connector.challenge.button.onClick.AddListener(currentOnClickListener);
		}

		public void fillChallengeRestart() {
			fillChallengeTask();
			fillChallengeRestartPanels(true);
			// A countdown already running is kept, so another refresh during RESTART doesn't
			// restart it from 10.
			if(remainingSeconds <= 0) {
				remainingSeconds = 10;
			}
			connector.challenge.progressBar.progressBarMaterial = null;
		}

		/// <summary>
		/// Shows the grayed card with the done marker and wings, and hides the main button.
		/// </summary>
		public void fillSuccessEnd() {
			fillChallengeTask();
			setTaskGrayscale(true);
			connector.challenge.button.gameObject.SetActive(false);
			connector.challenge.failure.SetActive(false);
			connector.challenge.done.SetActive(true);
			connector.challenge.wingPanel.SetActive(true);
		}

		/// <summary>
		/// Shows the grayed card with the failure marker and hides the main button.
		/// </summary>
		public void fillFailureEnd() {
			fillChallengeTask();
			setTaskGrayscale(true);
			connector.challenge.button.gameObject.SetActive(false);
			connector.challenge.done.SetActive(false);
			connector.challenge.failure.SetActive(true);
		}

		/// <summary>
		/// task is set only for TASK_CLICK; every other action carries just its type.
		/// </summary>
		public class UserAction {
			public enum EAction {
				TASK_CLICK,
				RESTART,
				WALK_AWAY,
				CHALLENGE_CLICK,
				SHIELD_CLICK,
				TIME_IS_UP
			}
			public EAction action;
			public Missions.Task task;
		}

		public delegate void OnUserAction(UserAction action);
	}

};
