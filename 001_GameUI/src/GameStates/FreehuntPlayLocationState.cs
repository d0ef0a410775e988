/*
 * Runs one free-hunt play session. On start it resets the quest's tasks, marks each task drawn by
 * the server as waiting, builds the progress, new-task and score or duel views, and subscribes to
 * task-state changes and local game events. Each task-state change updates the per-task progress
 * map, the tutorial flags, the sound events and the HUD icon animations, then rebuilds the
 * progress view. Hunt notifications add to the score or feed the duel bar. When the quest ends,
 * the state pushes either the duel result screen or the summary screen, and the summary can wait
 * until a shown task's animation ends.
 */
using System.Collections.Generic;
using System.Linq;
using ClientConnection;
using Duels;
using Gui;
using HuntingInfo;
using Missions;
using Model;
using SimpleStateMachine;
using Sounds;
using UnityEngine;
using InvasiveNotifications;
using EnumTypes = ClientConnection.EnumTypes;
using Common = Model.Common;
using HuntedAnimalForSummary = HuntingInfo.HuntedAnimalForSummary;
using Quest = Missions.Quest;
using Task = Missions.Task;
using Vector2 = UnityEngine.Vector2;

namespace GameStates
{
	public class FreehuntPlayLocationState : AbstractPlayLocationState
	{
		/// <summary>
		/// Shows the drawn tasks and the horn points. refreshFHEventProgress rebuilds its fhEvents,
		/// and update refreshes its hornPoints every frame.
		/// </summary>
		ViewFreeHuntEventProgress m_viewFHProgress;
		/// <summary>
		/// Popup for a newly active task. onTaskStateChanged fills it, and its animation starts
		/// only when the progress view's start animation ends.
		/// </summary>
		ViewFHTask m_viewFHNewTask;
		ViewFHTaskFinished m_viewFHEventSucceed;
		ViewFHTaskFinished m_viewFHEventFailed;
		/// <summary>
		/// Disposed and set to null when the duel HUD is shown, so every use checks it for null.
		/// </summary>
		ViewScoreCounter m_viewScoreCounter;
		ViewConnectorGameHud m_viewConnectorGameHud;

		/// <summary>
		/// View that hideViewIfNeeded hides once m_viewShowDuration seconds have passed since
		/// setViewToHide.
		/// </summary>
		IViewBase m_viewToHide;

		/// <summary>
		/// Gives each drawn task its progress state. Only tasks present here appear in the progress
		/// view. Lookups use Task.EqualityComparer rather than reference equality.
		/// </summary>
		Dictionary<Task, ViewFreeHuntEventProgress.EventDescription.EState> m_fhProgressTaskStates = new Dictionary<Task, ViewFreeHuntEventProgress.EventDescription.EState>(new Missions.Task.EqualityComparer());

		TaskList m_drawnTasks = new TaskList(); // List of tasks that have been drawn.
		/// <summary>
		/// Tasks shown on the HUD for adventure and challenge runs. Every task-state change clears
		/// the list, and updateTask rebuilds it on the next frame.
		/// </summary>
		TaskList activeTasks = new TaskList();
		Task sourceTask = null;

		bool m_showRankingsAtFinish = true; // whether to auto go to ranking screen at finish time or not
		/// <summary>
		/// Sum of hunt points for this run. It is reset in start and shown truncated to an int.
		/// </summary>
		float score = 0;

		/// <summary>
		/// True when the duel manager has a duel on this location. It chooses the duel bar over the
		/// score counter and the duel result screen over the summary.
		/// </summary>
		bool m_showDuelHUD;
		/// <summary>
		/// Set when the summary must wait for the shown task's animation. onHudAction then uses the
		/// two stored values below.
		/// </summary>
		bool m_goToSummary;
		QuestState m_summaryQuestState;
		QuestFinishedNotificationsQueue.Notification m_summaryNotification;
		ViewDuelBar m_viewDuelBar = null;
		MiniGameHistoryDisplay m_duelHistoryDisplay;
		/// <summary>
		/// -1 means no duel, and hasOtherPlayerFinishedDuel then returns false.
		/// </summary>
		int m_currentDuelId = -1;

		/// <summary>
		/// Set when a task turns active and cleared when its success or failure animation ends.
		/// While it is non-null, gotoSummary defers the summary.
		/// </summary>
		Task m_currentlyShownTask = null;

		float m_viewShowDuration = 3.0f; // in seconds
		/// <summary>
		/// Real time at which m_viewToHide was set. spawningAnimalsAllowed also measures from it.
		/// </summary>
		float m_viewShownTime = 0.0f;

		public FreehuntPlayLocationState()
		{
			name = "freehunt";
		}

		/// <summary>
		/// Writes an empty string when the run is not an adventure with an active task, so the
		/// tutorial attribute is overwritten on every start.
		/// </summary>
		void setTutorialTask()
		{
			string taskName = string.Empty;
			if (m_startParameter.taskSource == EnumTypes.ETaskSource.ADVENTURE && m_startParameter.location.adventure.activeTask != null)
			{
				taskName = m_startParameter.location.adventure.activeTask.Xmlid;
			}

			GameContext.Get.tutorials.setStringAttribute("player.adventure.task", taskName);
		}

		public override void start(StartParameter parameter)
		{
			// Runs first; m_startParameter is read only after this call.
			base.start(parameter);

			m_goToSummary = false;
			setTutorialTask();

			// Computed once per run from the task source; see shouldShowRankingAtFinish.
			m_showRankingsAtFinish = shouldShowRankingAtFinish();

			activeTasks.Clear();

			score = 0;
            // sourceTask is only assigned for adventure and challenge runs.
            if ( m_startParameter.taskSource == EnumTypes.ETaskSource.ADVENTURE )
			{
				sourceTask = m_startParameter.location.adventure.activeTask;
			}
			else if (m_startParameter.taskSource == EnumTypes.ETaskSource.CHALLENGE )
			{
				sourceTask = m_startParameter.location.getChallenge().getCurrentTask();
			}

			Quest questState = m_startParameter.quest;

			if(!StartGame.Get.disableServer )
			{
				// Resets every task of the quest to UNACCOMPLISHED, unless the server is disabled.
				for(int i=0; i < m_startParameter.quest.tasksInOrder.Count; i++)
				{
				    questState.tasksInOrder[i].state = EnumTypes.MissionNodeState.UNACCOMPLISHED;
				}
			}

			// onTaskStateChanged uses the views that createUI builds on the next line.
			taskStateObserver.addListener(onTaskStateChanged);

			createUI();
			showInStateUI();

			m_fhProgressTaskStates.Clear();
			// Add specific tasks : from enter location request
			foreach (uint taskId in m_startParameter.enterLocationResponse.drawnTasksIds)
			{
				// Task ids index straight into Task.allTasks. A repeated id makes Dictionary.Add
				// throw.
				Task task = Task.allTasks[(int)taskId];
				m_fhProgressTaskStates.Add(task, ViewFreeHuntEventProgress.EventDescription.EState.WAITING);
				m_drawnTasks.Add(task);
			}

			// Replaces the 3-second default with the value from the settings.
			m_viewShowDuration = ModelSettings.get.getFloat("freeHuntNewTaskWindowDuration");
			// Runs after the map is filled, so the view starts with every drawn task in the
			// WAITING state.
			refreshFHEventProgress();

			m_currentlyShownTask = null;

			GameContext.Get.localGameEvents.addListener(onNotification);

			// Clears all three tier flags; onTaskStateChanged sets one of them to 1 when a task of
			// that tier turns active.
			GameContext.Get.tutorials.setIntAttribute("fh.task.bronze.active", 0);
			GameContext.Get.tutorials.setIntAttribute("fh.task.silver.active", 0);
			GameContext.Get.tutorials.setIntAttribute("fh.task.gold.active", 0);
		}

		protected override void initializeMissionTimer()
		{
			base.initializeMissionTimer();

			uint freeHuntTimeLimit = m_startParameter.location.freeHuntTimeLimit;
			// Applies the location's free-hunt limit after the base timer setup.
			m_missionTimer.setQuestTimeLimit(freeHuntTimeLimit);
		}

		public override void unhide()
		{
			base.unhide();

			showInStateUI();
		}

		public override void hide()
		{
			// Hides this state's own views before the base hides the rest; unhide does the
			// reverse.
			hideInStateUI();

			base.hide();
		}

		/// <summary>
		/// Releases everything set up in start and createUI. It clears the BulletTimeRun task that
		/// onTaskStateChanged assigned.
		/// </summary>
		public override void finish()
		{
			m_fhProgressTaskStates.Clear();
			m_drawnTasks.Clear();
			destroyUI();

			m_drawnTasks.Clear();
			m_fhProgressTaskStates.Clear();

			GameContext.Get.localGameEvents.removeListener(onNotification);
			GameContext.Get.duelManager.removePermanentListener(onDuelRefresh);

			BulletTimeRun.Get.freeHuntTask = null;

			base.finish();
		}

		/// <summary>
		/// Per-frame order: base update, timed auto-hide, horn-point refresh, HUD tasks, then duel
		/// history.
		/// </summary>
		public override void update()
		{
			base.update();
			hideViewIfNeeded();

			// Update FHProgress each frame, so hornPoints are animated
			m_viewFHProgress.hornPoints = PlayerInfo.Get.storehouse.getSpecial(SpecialType.HORNPOINTS);

            updateTask();

			if (m_duelHistoryDisplay != null)
				m_duelHistoryDisplay.update();
		}

		/// <summary>
		/// Returns true only when a duel id is set, history exists, the opponent's description is
		/// found, and its state is past CLICKED_ENDED. A missing opponent logs a warning and gives
		/// false.
		/// </summary>
		bool hasOtherPlayerFinishedDuel()
		{
			if (m_currentDuelId == -1) return false;
			var info = GameContext.Get.duelManager.getHistoricalDuelInfo(m_currentDuelId);
			if (info == null) return false;
			var other = info.getOtherPlayerDescription(PlayerInfo.Get.profile.PortalId);
			if (other == null) Debug.LogWarning("--------other player is empty!");
			return other != null && (EnumTypes.EMultiplayerPlayerState)other.state > EnumTypes.EMultiplayerPlayerState.CLICKED_ENDED;
		}

        /// <summary>
        /// A free-hunt run shows only the current task, which may be null. Other runs rebuild the
        /// list only when it is empty: the source task first, then the shown task if there is one.
        /// </summary>
        void updateTask()
        {
            if (m_startParameter.taskSource == EnumTypes.ETaskSource.FREEHUNT)
            {
                viewGameHud.updateTask(m_currentlyShownTask);
            }
            else
            {
                if (activeTasks.Count == 0)
                {
                    activeTasks.Add(this.sourceTask);

                    if (m_currentlyShownTask != null)
                    {
                        activeTasks.Add(m_currentlyShownTask);
                    }
                }

                viewGameHud.updateActiveTasks(activeTasks);
            }
        }

		/// <summary>
		/// Reports whether this event completes the last drawn task. That needs an active task that
		/// is one action short, for example 4 + 1 == 5 required, and the task must accept the
		/// event. The &amp;&amp; chain calls handleEvent only when the earlier checks pass.
		/// </summary>
		protected override bool isGameModeFinishedByEvent(GameEvent_Animal gameEv)
		{
			var lastTask = m_drawnTasks.getLast();
			return !StartGame.Get.localGfx
			    && lastTask != null
			    && lastTask.state == EnumTypes.MissionNodeState.ACTIVE
			    && lastTask.ActionsAccomplished + 1 == lastTask.ActionsRequired
			    && lastTask.handleEvent(gameEv);
		}

		void createUI()
		{
			if (viewGameHud == null)
			{
				Log.Warning("viewGameHud not initialized while trying to initialize m_viewFHProgress");
			}

			m_viewScoreCounter = new ViewScoreCounter(viewGameHud.scoreCounterPrefab, false);
			m_viewFHProgress = new ViewFreeHuntEventProgress(viewGameHud, onEventProgressStartAnimEnd);
			m_viewFHNewTask = new ViewFHTask(onNewFHTaskAnimEnd);

			// The duel HUD shows only if the duel belongs to this location.
			m_showDuelHUD = GameContext.Get.duelManager.hasDuel() && GameContext.Get.duelManager.duelInfo.location == m_startParameter.location;

			if (m_showDuelHUD)
			{
				m_currentDuelId = GameContext.Get.duelManager.duelInfo.idDuel;
				m_viewDuelBar = new ViewDuelBar();
				m_duelHistoryDisplay = new Duels.MiniGameHistoryDisplay(m_viewDuelBar);
				m_duelHistoryDisplay.start();

				// Both branches set the pause panel alpha explicitly: 0 for a duel, 1 otherwise.
				viewGameHud.connector.pausePanel.alpha = 0;

				RectTransform tasksTransform = viewGameHud.connector.tasksParent.transform as RectTransform;
				tasksTransform.anchoredPosition = new Vector2(0, -280f);

				// In a duel the score feeds m_viewDuelBar instead; see onNotification.
				m_viewScoreCounter.dispose();
				m_viewScoreCounter = null;

				GameContext.Get.duelManager.addPermanentListener(onDuelRefresh);
			}
			else
			{
				m_currentDuelId = -1;
				viewGameHud.connector.pausePanel.alpha = 1;
			}
			viewGameHud.setDuelIndicatorsVisible(m_showDuelHUD);
		}

		/// <summary>
		/// Once the opponent has finished, starts a countdown from the "miniGameCountdownToEnd"
		/// setting (default 20). The isDuelTimeLimit check keeps later refreshes from restarting
		/// it.
		/// </summary>
		void onDuelRefresh(DuelManager duelManager)
		{
			if (hasOtherPlayerFinishedDuel() && !m_missionTimer.isDuelTimeLimit())
			{
				Debug.Log("--------------- duel time limit set! ---------------");
				m_missionTimer.setDuelTimeLimit((uint)ModelSettings.get.getInt("miniGameCountdownToEnd", 20));
			}

			updateDuelOpponentProgress(duelManager.getHistory(m_currentDuelId));
		}

		/// <summary>
		/// hornsTotal takes the last positive hornPointsSum, and hornsAdded sums every event's
		/// hornPoints. With hornPoints 10 and 15 and a last sum of 100, the red bar is 25/100 =
		/// 0.25. With no positive sum, the total falls back to the horns of the progress events. A
		/// total of 0 leaves the bar unchanged.
		/// </summary>
		void updateDuelOpponentProgress(System.Collections.Generic.List<Duels.ModelDuelHistoryEvent> lst)
		{
			if (lst == null || lst.Count == 0) return;

			int hornsTotal = 0;
			int hornsAdded = 0;
			foreach (var historyEv in lst)
			{
				if (historyEv.hornPointsSum > 0) hornsTotal = historyEv.hornPointsSum;
				hornsAdded += historyEv.hornPoints;
			}

			if (hornsTotal == 0)
			{
				for (int i = 0; i < m_viewFHProgress.fhEvents.Count; i++)
					hornsTotal += (int)m_viewFHProgress.fhEvents[i].horns;
			}

			if (hornsTotal > 0) viewGameHud.setDuelRed(hornsAdded / (float)hornsTotal);
		}

		/// <summary>
		/// Called when the new-task popup animation ends. It clears the flag that
		/// onTaskStateChanged set.
		/// </summary>
		void onNewFHTaskAnimEnd(string a)
		{
			viewGameHud.showNewFHTaskAnim();
			m_viewFHProgress.newTaskAnimStarted = false;
		}

		void onEventProgressStartAnimEnd(string a)
		{
			// Runs the popup animation as a coroutine on StartGame, chained after the progress
			// view's start animation.
			StartGame.Get.StartCoroutine( m_viewFHNewTask.startAnimation());
		}

		void destroyUI()
		{
			m_viewToHide = null;

			m_viewFHNewTask.dispose();
			m_viewFHNewTask = null;

			if (m_viewScoreCounter != null)
			{
				m_viewScoreCounter.dispose();
				m_viewScoreCounter = null;
			}

			if (m_duelHistoryDisplay != null)
			{
				m_duelHistoryDisplay.stop();
				m_duelHistoryDisplay = null;
			}

			if (m_viewDuelBar != null) m_viewDuelBar.dispose();
		}

		void showInStateUI()
		{
			if (m_viewScoreCounter != null) m_viewScoreCounter.visible = true;
			if (m_viewFHNewTask != null) m_viewFHNewTask.visible = true;
		}

		void hideInStateUI()
		{
			if (m_viewFHNewTask != null) m_viewFHNewTask.visible = false;	
			if (m_viewScoreCounter != null) m_viewScoreCounter.visible = false;
		}

		protected override void onHudAction(ViewGameHud.HudAction action)
		{
			if (!ShouldAcceptInput())
				return;

			UpdateLastInputTimestamp();

			// The end of a success or failure animation releases a summary deferred by
			// gotoSummary.
			if (action == ViewGameHud.HudAction.FAILURE_ANIM_END || action == ViewGameHud.HudAction.SUCCESS_ANIM_END)
			{
				m_currentlyShownTask = null;
				
				// We need to go to the summary screen now
				if (m_goToSummary)
				{
					m_goToSummary = false;
					immediatelyGoToSummary(m_summaryQuestState, m_summaryNotification);
				}
			}
		}

		void immediatelyGoToSummary(QuestState questState, QuestFinishedNotificationsQueue.Notification notification)
		{
            // The Continue callback captures this notification's animals and rewards.
            this.pushState<StateUnifiedFreeHuntFinished>(
				new StartParameterUnifiedHuntFinished
				{
					location = m_startParameter.location, // Permits to show the ads banners
					records = m_records, // Permits to show overall records
					questState = questState,
					rewards = notification.notificationEvent.rewards,
					huntedAnimals = notification.notificationEvent.huntedAnimals,
					playerSummary = true,
					totalSpawnedAnimals = AnimalBehaviour.m_maxKillableAnimals,
					onClickContinue = () => onFHSummaryContinue(notification.notificationEvent.huntedAnimals, notification.notificationEvent.rewards), 
					onClickReturn = onFHSummaryReturn,
					showVideoAds = true
				},
			   false);
		}

		void refreshFHEventProgress()
		{
			List<ViewFreeHuntEventProgress.EventDescription> desc = new List<ViewFreeHuntEventProgress.EventDescription>();

			// We have the correct order in task observer ObserverTasks (brownz, silver, gold)
			var taskStates = taskStateObserver.taskStates;
			// Keeps the observer's order and includes only tasks present in
			// m_fhProgressTaskStates.
			foreach (var tk in taskStates)
			{
				var task = tk.task;

				if (m_fhProgressTaskStates.ContainsKey(task))
				{
					desc.Add(new ViewFreeHuntEventProgress.EventDescription
					{
						name = task.m_icon,
						horns = task.m_hornPoints.Value,
						state = m_fhProgressTaskStates[task]
					});
				}
			}
			m_viewFHProgress.fhEvents = desc;
			m_viewFHProgress.hornPoints = PlayerInfo.Get.storehouse.getSpecial(SpecialType.HORNPOINTS);
		}

		string getTaskNameForTutorial(Task task)
		{
			// Any icon other than "brown" or "silver" maps to the gold flag.
			if (task.m_icon == "brown") return "fh.task.bronze.active";
			if (task.m_icon == "silver") return "fh.task.silver.active";
			return "fh.task.gold.active";
		}

		void onTaskStateChanged(TaskStateObserver.ObservedTask observedTask)
		{
			// Clearing the list makes updateTask rebuild it on the next frame.
			activeTasks.Clear();

			// Records the result of a task that was active. The indexer adds the entry if the task
			// is missing.
			if ( observedTask.lastMissionState == EnumTypes.MissionNodeState.ACTIVE )
			{
				if ( observedTask.task.state == EnumTypes.MissionNodeState.ACCOMPLISHED)
				{
					m_fhProgressTaskStates[observedTask.task] = ViewFreeHuntEventProgress.EventDescription.EState.SUCCEED;
				}
				else if (observedTask.task.state == EnumTypes.MissionNodeState.UNACCOMPLISHED)
				{
					m_fhProgressTaskStates[observedTask.task] = ViewFreeHuntEventProgress.EventDescription.EState.FAILED;
				}
			}

			// Any state that is neither ACTIVE nor ACCOMPLISHED falls to the failure branch below.
			if (observedTask.task.state == EnumTypes.MissionNodeState.ACTIVE)
			{
				GameContext.Get.tutorials.setIntAttribute( getTaskNameForTutorial(observedTask.task), 1);

				GameContext.Get.localGameEvents.dispatchEvent(new SoundEvent_DisplayedFreehuntTaskStart{icon = observedTask.task.m_icon});
				BulletTimeRun.Get.freeHuntTask = observedTask.task;

				m_viewFHNewTask.title = getNewTaskTitle(observedTask.task.m_icon);
				m_viewFHNewTask.description = observedTask.task.ColoredName;
				List<ViewFHTask.AnimalDescription> animalDescs = new List<ViewFHTask.AnimalDescription>();
                observedTask.task.collectFHAnimalDescriptions (animalDescs);

				m_viewFHNewTask.animalDescriptions = animalDescs;

				m_currentlyShownTask = observedTask.task;

				m_viewFHProgress.newTaskAnimStarted = true;
				m_viewFHProgress.startNewTaskAnimation(observedTask.task.m_icon);
			}
			else if (observedTask.task.state == EnumTypes.MissionNodeState.ACCOMPLISHED)
			{
				GameContext.Get.tutorials.setIntAttribute( getTaskNameForTutorial(observedTask.task), 0);
				GameContext.Get.localGameEvents.dispatchEvent(new SoundEvent_DisplayedFreehuntTaskSucceed());
				viewGameHud.fhTaskHeader.startSuccessAnimation();

				int idx=0;

                // brown → 0, silver → 1, any other icon → 2. This picks the bar icon, the same way
                // getTaskNameForTutorial picks the flag.
                if (observedTask.task.m_icon == "brown")
					idx = 0;
				else if (observedTask.task.m_icon == "silver")
					idx = 1;
				else
					idx = 2;

				// Animation for success
				viewGameHud.connector.progressBarAnimator.SetTrigger("ProgressJump");
				// The callback is set before the trigger, so the icon's animation callback marks
				// the status.
				viewGameHud.connector.barIconsAnimCallbacks[idx].callback = _ => {
					viewGameHud.updateFHTaskStatus(idx, true);
				};
				viewGameHud.connector.barIconAnimators[idx].SetTrigger("Success");
			}
			else
			{
				GameContext.Get.tutorials.setIntAttribute( getTaskNameForTutorial(observedTask.task), 0);
				GameContext.Get.localGameEvents.dispatchEvent(new SoundEvent_DisplayedFreehuntTaskFailed());

				viewGameHud.fhTaskHeader.startFailureAnimation();

				int idx=0;

                if (observedTask.task.m_icon == "brown")
					idx = 0;
				else if (observedTask.task.m_icon == "silver")
					idx = 1;
				else
					idx = 2;

				// Animation for fail

				viewGameHud.connector.barIconsAnimCallbacks[idx].callback = _ => {
					viewGameHud.updateFHTaskStatus(idx, false);
				};
				viewGameHud.connector.barIconAnimators[idx].SetTrigger("Fail");
			}

			// Rebuilds the view after the map has been updated above.
			refreshFHEventProgress();
		}

		public static string getNewTaskTitle(string icon)
		{
			// Any icon other than "brown" or "silver" gets the gold title.
			if (icon == "brown")
				return Common.GetText("free.hunt.new.brown.task.window.title");
			else if (icon == "silver")
				return Common.GetText("free.hunt.new.silver.task.window.title");
			else
				return Common.GetText("free.hunt.new.gold.task.window.title");
		}

		void onNotification(GameEvent gev)
		{
			GameEvent_NotInvasiveNotification freeHuntEvent = gev as GameEvent_NotInvasiveNotification;

			if (freeHuntEvent != null)
			{
				if (freeHuntEvent.hunt != null)
				{
					// The score grows in duel runs too, but only the non-duel path shows it.
					score += freeHuntEvent.hunt.points;
					if (m_showDuelHUD)
					{
						m_viewDuelBar.onHuntEvent(freeHuntEvent.hunt);
					}
					else if (m_viewScoreCounter != null)
						m_viewScoreCounter.number = (int)score;
				}
			}
		}

		void gotoSummary(QuestState questState, QuestFinishedNotificationsQueue.Notification notification)
		{
			m_summaryQuestState = questState;
			m_summaryNotification = notification;
			// With no task shown, goes at once. Otherwise onHudAction goes when the animation
			// ends.
			if (m_currentlyShownTask == null)
			{
				immediatelyGoToSummary(m_summaryQuestState, m_summaryNotification);
			}
			else
			{
				m_goToSummary = true;
			}
		}

		protected override void handleFinishedNotification(QuestFinishedNotificationsQueue.Notification notification)
		{
			Sounds.SoundsManager.Get.unpauseMusic();
			
			// A duel skips the summary: it reports RESULTS, pops back to ChooseLocation and shows
			// the duel result.
			if (m_showDuelHUD)
			{
				GameContext.Get.duelManager.sendState(EnumTypes.EDuelState.RESULTS);
				this.popStatesUntil<ChooseLocation>(false);
				this.pushState<StateDuelFinished>(
					new StateDuelFinished.CustomStartParameter
					{
						leftPlayerAnimals = notification.notificationEvent.huntedAnimals,
						location = m_startParameter.location, // Permits to show the ads banners
						gameMode = EnumTypes.GameMode.FREEHUNT,
						showButtonNext = true,
						finishTime = Time.realtimeSinceStartup,
					},
					false);
				return;
			}

			QuestState questState = new QuestState();
            questState.quest = notification.notificationEvent.quest;
			// A null quest counts as ACCOMPLISHED.
			if (notification.notificationEvent.quest != null)
			{
				questState.state = notification.notificationEvent.quest.state;
			}
			else
			{
				questState.state = EnumTypes.MissionNodeState.ACCOMPLISHED;
			}

			questState.tasks = new List<TaskState>();
			foreach (uint taskid in m_startParameter.enterLocationResponse.drawnTasksIds)
			{
				// Snapshots each drawn task's state at finish time.
				questState.tasks.Add(new TaskState { task = Task.allTasks[(int)taskid], state = Task.allTasks[(int)taskid].state });
			}

            if ( m_startParameter.taskSource == EnumTypes.ETaskSource.CHALLENGE && m_startParameter.location.getChallenge().isChallenge() )
            {
                ViewStateScreenshot.Get.take();

                // After the challenge refresh, the summary is pushed first and the challenge
                // screen goes above it.
                Network.AskQuery(new MessageChallengeRefresh(() =>
                {
                    immediatelyGoToSummary(questState, notification);

                    this.pushState<StateDisplayChallenge>(new StartParameterChallenge()
                        {
                            location = m_startParameter.location,
                        },
                        false);
                }));
            }
			else if (questState.state == EnumTypes.MissionNodeState.ACCOMPLISHED)
			{
				immediatelyGoToSummary(questState, notification);
			}
			else
			{
				// An unaccomplished quest can wait for the shown task's animation.
				gotoSummary(questState, notification);
			}
		}

		bool shouldShowRankingAtFinish()
		{
			// An adventure with an active task uses that task's flag. A challenge gives false.
			// Anything else, including an adventure with no active task, gives true.
			if (m_startParameter.taskSource == EnumTypes.ETaskSource.ADVENTURE && m_startParameter.location.adventure.activeTask != null)
				return m_startParameter.location.adventure.activeTask.showRankingAtFinish;
			else if (m_startParameter.taskSource == EnumTypes.ETaskSource.CHALLENGE)
				return false;
				
			return true;
		}

		void onFHSummaryReturn()
		{
			this.popStatesUntil<StateChoosePlayMode>(false);
		}

		void onFHSummaryContinue(List<HuntedAnimalForSummary> animals, List<Items.ItemRef> rewards)
		{
			// Pops first, then passes the hunt results to HuntedAnimalGameFlow.
			this.popStatesUntil<StateChoosePlayMode>(false);

			HuntedAnimalGameFlow.handleEndOfHunt(this, animals, rewards, m_startParameter.location, EnumTypes.GameMode.FREEHUNT, m_showRankingsAtFinish);
		}

		void setViewToHide(IViewBase viewToHide)
		{
			if (m_viewToHide != null)
			{
				// Hides the previous view at once and restarts the timer for the new one.
				m_viewToHide.visible = false;
			}

			m_viewToHide = viewToHide;
			m_viewShownTime = Time.realtimeSinceStartup;
		}

		void hideViewIfNeeded()
		{
			if (m_viewToHide != null)
			{
				float timeSinceDisplayed = Time.realtimeSinceStartup - m_viewShownTime;

				if (timeSinceDisplayed > m_viewShowDuration)
				{
					m_viewToHide.visible = false;
					m_viewToHide = null;
				}
			}
		}

        override protected bool spawningAnimalsAllowed()
        {
			// With m_viewShownTime 0 and a duration of 3, at real time 2.5 the check 2.5 <= 3
			// holds, so spawning stays blocked. Spawning is also blocked once the quest limit is
			// sent or the mode is finished.
			float timeSinceDisplayed = Time.realtimeSinceStartup - m_viewShownTime;
            bool isDisplayingOverlay = timeSinceDisplayed <= m_viewShowDuration;

            return !isDisplayingOverlay && !m_sentQuestTimeLimit && !m_finishedMode;
        }
	}
}
