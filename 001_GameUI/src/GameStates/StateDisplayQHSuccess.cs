/*
 * Shows a successful quest hunt on a ViewQHSuccess, with the quest's rewards and its index in the
 * mission. start builds and shows the view, then sends a sound event saying whether the quest was
 * the mission's last one. While no lock is held, update answers mail. The next button hands the
 * hunted animals, rewards, location and ranking flag to HuntedAnimalGameFlow.handleEndOfHunt,
 * while Return unwinds to ChooseLocation.
 */
using Gui;
using Model;
using SimpleStateMachine;
using HuntingInfo;

namespace GameStates
{
    public class StartParameterDisplayQHSuccess : StartParameter
    {
        public Locations.Location location;
        public GameEvent_QuestSucceedInvasiveNotification notification;
    }

    public class StateDisplayQHSuccess : LetsHuntState
    {
        StartParameterDisplayQHSuccess m_startParameter;

        Gui.ViewQHSuccess m_view;

        public StateDisplayQHSuccess() :
            base()
        {
            m_showInvasiveNotifications = true;
            localizedPhraseForReturnButton = "top.bar.button.return.map";
        }

        public override void start(StartParameter parameter)
        {
            // The name is set before base.start here, so the base sees it during start.
            name = "success";
            base.start(parameter);
            m_startParameter = parameter as StartParameterDisplayQHSuccess;

            createUI();
            showUI();

            // Whether this was the final quest is worked out once, when the state starts.
            GameContext.Get.localGameEvents.dispatchEvent(new SoundEvent_DisplayedQuestSucceedInvasiveNotification
            {
                finishedFinalQuest = isFinalQuest()
            });
        }

        public override void update()
        {
            base.update();

            // Mail is answered only while GameContext.lockPopupsAutoDisplay is 0.
            if (GameContext.Get.lockPopupsAutoDisplay == 0)
                respondToMail();
        }

        public override void finish()
        {
            hideUI();
            destroyUI();
            base.finish();
        }

        public override void hide()
        {
            base.hide();
            hideUI();
        }

        public override void unhide()
        {
            showUI();
            base.unhide();
        }

        public override bool shouldStateRespondToMail()
        {
            return true;
        }

        #region CREATE HIDE DESTROY
        private void destroyUI()
        {
            if (m_view != null)
                m_view.dispose();
            m_view = null;
        }

        private void showUI()
        {
            // The location background is set on every show as well as in createUI.
            HandleToCurrentLocationGUIBackground.showLocationBackground();

            if (m_view != null)
                m_view.visible = true;
        }

        private void hideUI()
        {
            if (m_view != null)
                m_view.visible = false;
        }

        private void createUI()
        {
            HandleToCurrentLocationGUIBackground.showLocationBackground();

            m_view = new ViewQHSuccess();
            m_view.quest = m_startParameter.notification.quest;
            m_view.rewards = m_startParameter.notification.rewards;
            m_view.questIndex = m_startParameter.notification.quest.Parent.getQuestIndex(m_startParameter.notification.quest);
            m_view.location = m_startParameter.notification.quest.Parent.location;
            // Only the next button is wired; Return comes through the inherited onClickReturn.
            m_view.nextBtn.addListener(onClickContinue);
        }
        #endregion

        #region CALLBACKS

        /// <summary>
        /// A quest with no parent mission counts as not final. Otherwise it is final only when it
        /// is the last entry of questsInOrder; with three quests, only the one at index 2 gives
        /// true. An empty list would be read at index -1, so the mission must hold at least one
        /// quest.
        /// </summary>
        private bool isFinalQuest()
        {
            Missions.Mission mission = m_startParameter.notification.quest.Parent;

            if (mission == null)
            {
                return false;
            }

            return m_startParameter.notification.quest == mission.questsInOrder[mission.questsInOrder.Count - 1];
        }

        /// <summary>
        /// When the user clicks Return
        /// </summary>
        protected override void onClickReturn()
        {
            // Return unwinds the stack to ChooseLocation.
            popStatesUntil<ChooseLocation>();
        }

        protected override void onClickContinue()
        {
            checkMail();
            // Mail is checked first. The location passed on is the one from the start parameter,
            // not the quest's parent location that createUI shows.
            HuntedAnimalGameFlow.handleEndOfHunt(
                this, 
                m_startParameter.notification.huntedAnimals, 
                m_startParameter.notification.rewards, 
                m_startParameter.location, 
                ClientConnection.EnumTypes.GameMode.MISSION, 
                m_startParameter.notification.quest.showRankingOnFinish);
        }
        #endregion
    }
}
