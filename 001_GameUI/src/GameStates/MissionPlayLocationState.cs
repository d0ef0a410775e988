/*
 * Runs the quest-driven hunt mode, where a location's mission supplies the current quest and its
 * tasks. When the mission timer starts, it takes the quest's time limit and active tasks, and it
 * fails fast if no mission or quest exists. Each frame it pushes the quest's ordered tasks to the
 * HUD. It watches animal events to see whether one event would end the mode. A quest-finished
 * notification is turned into a push of the success or failure display state.
 */
using System;
using Model;
using System.Linq;
using SimpleStateMachine;
using Missions;
using InvasiveNotifications;

namespace GameStates
{
    

    public class MissionPlayLocationState : AbstractPlayLocationState
    {
        public MissionPlayLocationState()
        {
            name = "play";
        }

        public override void start(StartParameter parameter)
        {
            base.start(parameter);
        }

        protected override void initializeMissionTimer()
        {
            // Runs the base setup first, then adds the quest's time limit and task limit to
            // m_missionTimer.
            base.initializeMissionTimer();
            if (m_startParameter.location.mission == null) 
            {
                throw new Exception("cannot start QuestHunt without a mission!");
            }
            Quest quest = m_startParameter.location.mission.current();
            if (quest == null) 
            {
                throw new Exception("cannot start QuestHunt without a quest!");
            }
            uint timeLimit = quest.timeLimit;
            m_missionTimer.setQuestTimeLimit(timeLimit);
            // Both task collections are cached here, so isGameModeFinishedByEvent reads the tasks
            // that were active when the timer started.
            m_activeTasks = quest.getActiveTasks();
            m_allTasksInOrder = quest.tasksInOrder;
            setMissionTimerTaskLimit(m_activeTasks);
        }

        public override void update()
        {
            base.update();
      
            // Fetches current() again on every frame rather than reusing the quest cached at timer
            // setup. The mission itself was checked for null in initializeMissionTimer.
            updateQuest(m_startParameter.location.mission.current());
        }

        private void updateQuest(Quest quest)
        {
			// current() may return null between quests, and then the HUD simply keeps its previous
			// task list.
			if(quest != null)
			{
            	viewGameHud.updateActiveTasks(quest.tasksInOrder);
			}
        }
        public override void unhide()
        {
            base.unhide();
            ViewFallbackBackground.get.hideBackground();
        }
        protected override bool isGameModeFinishedByEvent(GameEvent_Animal gameEv)
        {
            // True only when exactly one task is still active, every other task is done, and that
            // task needs just one more action. For example, with 4 of 5 actions done, 4 + 1 == 5.
            // Because && short-circuits, handleEvent is called only when all three checks already
            // pass, so it then decides whether this event supplies that last action.
            return m_activeTasks.Count == 1 
                && m_allTasksInOrder.allAccomplishedExcept(m_activeTasks.First()) 
                && m_activeTasks.First().ActionsAccomplished + 1 == m_activeTasks.First().ActionsRequired 
                && m_activeTasks.First().handleEvent(gameEv);
        }

        protected override void handleFinishedNotification(InvasiveNotifications.QuestFinishedNotificationsQueue.Notification notification)
        {
            GameEvent_QuestSucceedInvasiveNotification onSuccess = notification.notificationEvent as GameEvent_QuestSucceedInvasiveNotification;
            GameEvent_QuestFailedInvasiveNotification onFailure  = notification.notificationEvent as GameEvent_QuestFailedInvasiveNotification;

            // Only one of the two casts can succeed. Music resumes only when a result screen is
            // pushed, and an unknown event type is just logged.
            if (onSuccess != null) 
            {
                pushState<StateDisplayQHSuccess>(new StartParameterDisplayQHSuccess
                {
                    location = m_startParameter.location,
                    notification = onSuccess
                });
    
                Sounds.SoundsManager.Get.unpauseMusic();
            }
            else if (onFailure != null) 
            {
                pushState<StateDisplayQHFailure>(new StartParameterDisplayQHFailure
                {
                    location = m_startParameter.location,
                    notification = onFailure
                });
    
                Sounds.SoundsManager.Get.unpauseMusic();
            }
            else 
            {
                Log.Warning("unknown notification of type: " + notification.GetType().Name);
            }
        }

        protected override bool spawningAnimalsAllowed()
        {
            // Animals stop spawning once the quest time limit has been sent or the mode has
            // finished.
            return !m_sentQuestTimeLimit && !m_finishedMode;
        }
    }
}
