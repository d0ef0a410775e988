/*
 * Runs the timed run-hunt mode. Its tasks can come from an adventure, a challenge or neither. On
 * start it picks the source task, resets the quest's task states, creates a hunted-animal counter
 * and subscribes to local game events. From then on, each non-invasive hunt notification bumps the
 * counter. finish removes the subscription and the counter. When the hunt ends, the finished
 * notification is turned into a unified summary state, with a challenge display pushed on top
 * where it applies. The summary's buttons either return to the play-mode chooser or pass the
 * results to HuntedAnimalGameFlow.
 */
using Model;
using Animals;
using Gui;
using SimpleStateMachine;
using Missions;
using EnumTypes = ClientConnection.EnumTypes;


namespace GameStates
{
    using global::Animals;
    using global::Locations;
    using HuntingInfo;
    using Items;
    using ClientConnection;
    using UnityEngine;
    using ChallengeState = Locations.ChallengeState;
    using HuntedAnimalForSummary = HuntingInfo.HuntedAnimalForSummary;
    using ItemRef = Items.ItemRef;
    using Quest = Missions.Quest;
    using Task = Missions.Task;

    public class RunhuntPlayLocationState : AbstractPlayLocationState
    {
        private ViewScoreCounter m_viewHuntedAnimals = null;

        /// <summary>
        /// Decided once at start. It is passed to HuntedAnimalGameFlow when the player continues
        /// from the summary.
        /// </summary>
        private bool m_showRankingsAtFinish = true;


        private int m_huntedAnimals = 0;
        /// <summary>
        /// Set only for the ADVENTURE and CHALLENGE sources. For any other source it keeps whatever
        /// value it already held.
        /// </summary>
        private Missions.Task sourceTask;


        public RunhuntPlayLocationState()
        {
            name = "runhunt";
        }

        public override void start(SimpleStateMachine.StartParameter parameter)
        {
            // base.start runs before anything here reads m_startParameter.
            base.start(parameter);
            

            m_showRankingsAtFinish = shouldShowRankingAtFinish();
            if (m_startParameter.taskSource == EnumTypes.ETaskSource.ADVENTURE)
   			    sourceTask=m_startParameter.location.adventure.activeTask;		
	      	else if(m_startParameter.taskSource==EnumTypes.ETaskSource.CHALLENGE)
            {
    	    	sourceTask = m_startParameter.location.getChallenge().getActiveTask();
			}

            Quest quest = m_startParameter.quest;
            // Marks every quest task UNACCOMPLISHED so the run starts fresh, but not when the
            // server is disabled.
            if (!StartGame.Get.disableServer) 
                for (int i=0; i<m_startParameter.quest.tasksInOrder.Count; ++i) 
                    quest.tasksInOrder[i].state = EnumTypes.MissionNodeState.UNACCOMPLISHED;
			


            createUI();

            m_huntedAnimals = 0;
            // Paired with removeListener in finish. Without that call, onNotification would keep
            // counting after the state ends.
            GameContext.Get.localGameEvents.addListener(onNotification);
        }

        private bool shouldShowRankingAtFinish()
        {
            // An adventure with an active task uses that task's own flag. Otherwise rankings show
            // for every source except CHALLENGE. For example, an ADVENTURE with no active task
            // gives true.
            if (m_startParameter.taskSource == EnumTypes.ETaskSource.ADVENTURE && m_startParameter.location.adventure.activeTask != null)
            {
                return m_startParameter.location.adventure.activeTask.showRankingAtFinish;                
            }

            return m_startParameter.taskSource != EnumTypes.ETaskSource.CHALLENGE;
        }

        public override void update()
        {
            base.update();

            // RUNAWAY runs have no source task to show, so the HUD task panel is not updated for
            // them.
            if (m_startParameter.taskSource != EnumTypes.ETaskSource.RUNAWAY)
			{
				viewGameHud.updateTask(sourceTask);
			}
        }

        void onNotification(GameEvent gev)
        {
            GameEvent_NotInvasiveNotification notification = gev as GameEvent_NotInvasiveNotification;
            // Only notifications that carry a hunt count. The view may already be gone after
            // destroyUI, so the counter is then kept without being displayed.
            if (notification != null && notification.hunt != null)
            {
                ++m_huntedAnimals;
                if (m_viewHuntedAnimals != null)
                {
                    m_viewHuntedAnimals.number = m_huntedAnimals;
                }
            }
        }

        protected override void initializeMissionTimer()
        {
            base.initializeMissionTimer();

            // The limit comes from the location's run-hunt setting rather than from the quest.
            uint limit = m_startParameter.location.runHuntTimeLimit;
            m_missionTimer.setQuestTimeLimit(limit);
        }
        public override void finish()
        {
            GameContext.Get.localGameEvents.removeListener(onNotification);
            destroyUI();
            base.finish();
        }

        protected override bool isGameModeFinishedByEvent(GameEvent_Animal gameEv)
        {
            // No single animal event ends a run hunt early.
            return false;
        }

        void createUI()
        {
            // Clears any existing counter first, so calling this again does not leave an earlier
            // view behind.
            destroyUI();
            m_viewHuntedAnimals = new ViewScoreCounter(viewGameHud.scoreCounterPrefab, true);
        }

        void destroyUI()
        {
            if (m_viewHuntedAnimals != null)
            {
                m_viewHuntedAnimals.dispose();
                m_viewHuntedAnimals = null;
            }
        }

        protected override void handleFinishedNotification(InvasiveNotifications.QuestFinishedNotificationsQueue.Notification notification)
        {
            QuestState questState = new QuestState();
			
			questState.quest = notification.notificationEvent.quest;
            // A finish without a quest is reported as ACCOMPLISHED.
            if (notification.notificationEvent.quest != null) 
                questState.state = notification.notificationEvent.quest.state;
            else 
                questState.state = EnumTypes.MissionNodeState.ACCOMPLISHED;
			
            questState.tasks = new System.Collections.Generic.List<TaskState>();
            // Each drawn task id is used as an index into Task.allTasks, and the task's current
            // state is recorded for the summary.
            foreach (uint id in m_startParameter.enterLocationResponse.drawnTasksIds)
            {
                questState.tasks.Add(new TaskState() { task = Task.allTasks[(int)id], state = Task.allTasks[(int)id].state });
            }

            // The counter is removed before the summary state is pushed over this one.
            destroyUI();

            // The continue callback captures this notification's hunted animals and rewards, so
            // the later flow receives the results of this hunt.
            pushState<StateUnifiedRunHuntFinished>(new StartParameterUnifiedHuntFinished()
            {
                location = m_startParameter.location,
                records = m_records,
                questState = questState,
                rewards = notification.notificationEvent.rewards,
                rewardsWithType = notification.notificationEvent.rewardsWithType,

                huntedAnimals = notification.notificationEvent.huntedAnimals,
                totalSpawnedAnimals = AnimalBehaviour.m_totalSpawnedAnimals,
                playerSummary = true,

                onClickContinue = () => onRHSummaryContinue(notification.notificationEvent.huntedAnimals, notification.notificationEvent.rewards),
                onClickReturn = onRHSummaryReturn
            });

			// Pushed after the summary, so the challenge display sits above it on the state stack
			// and is shown first.
			if (m_startParameter.taskSource == EnumTypes.ETaskSource.CHALLENGE)
			{
				ChallengeState c = m_startParameter.location.getChallenge();
                

                if (c.isChallenge()) 
                {
                    pushState<StateDisplayChallenge>(new StartParameterChallenge()
                    {
                        location = m_startParameter.location
                    });
                }
            }

            Sounds.SoundsManager.Get.unpauseMusic();
        }

        void onRHSummaryReturn()
        {
            // Unwinds the stack back to the play-mode chooser.
            popStatesUntil<StateChoosePlayMode>();
        }

        void onRHSummaryContinue(System.Collections.Generic.List<HuntedAnimalForSummary> animals, System.Collections.Generic.List<ItemRef> rewards)
        {
            HuntedAnimalGameFlow.handleEndOfHunt(this, animals, rewards, m_startParameter.location, EnumTypes.GameMode.RUNHUNT, m_showRankingsAtFinish);
        }

        protected override bool spawningAnimalsAllowed()
        {
            return !m_sentQuestTimeLimit && !m_finishedMode;
        }

        /// <summary>
        /// Extends the base visibility toggle to the hunted-animal counter, which is skipped when
        /// it does not exist.
        /// </summary>
        protected override void setInStateUIVisible(bool setVisible)
        {
            base.setInStateUIVisible(setVisible);

            if (m_viewHuntedAnimals != null)
            {
                m_viewHuntedAnimals.visible = setVisible;
            }
        }
    }
}
