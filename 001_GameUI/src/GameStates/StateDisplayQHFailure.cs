/*
 * Shows a failed quest hunt on a ViewQHFail and offers to restart the quest or use its helper
 * item. A restart needs the quest's entry energy. If the player lacks it, the action is stored and
 * a buy-energy state is pushed. If the helper is not owned, a shop state is pushed and a flag is
 * set. When the pushed state closes, unfreeze runs handlePostponedActionIfAny, which retries the
 * stored action or uses a helper bought in the meantime. Restarting unwinds to ChooseLocation and
 * pushes play-mode selection and the mission start window, marked as a restart. While no lock is
 * held, update also answers mail.
 */
using UnityEngine;
using UnityEngine.UI;
using Gui;
using Inbox;
using ClientConnection;
using Missions;
using Locations;
using SimpleStateMachine;
using Model;
using Mission = Missions.Mission;
using Quest = Missions.Quest;

namespace GameStates
{
    public class StartParameterDisplayQHFailure : StartParameter
    {
        public Location location;
        public GameEvent_QuestFailedInvasiveNotification notification;
    }

    public class StateDisplayQHFailure : LetsHuntState
    {
        StartParameterDisplayQHFailure m_startParameter;

        ViewQHFail m_view;
        /// <summary>
        /// A restart click set aside until the player has bought energy; null when nothing is
        /// waiting.
        /// </summary>
        ViewQHFail.UserAction m_postponedUserAction;
        /// <summary>
        /// Set when the shop was pushed for the helper item, so unfreeze knows to check whether it
        /// was bought.
        /// </summary>
        bool m_returningFromBuyHelper = false;

        public StateDisplayQHFailure() :
            base()
        {
            name = "failure";
            m_showInvasiveNotifications = true;
            localizedPhraseForReturnButton = "top.bar.button.return.map";
        }

        #region START, FINISH, HIDE, UNHIDE, UPDATE

        public override void start(StartParameter parameter)
        {
            base.start(parameter);

            m_startParameter = parameter as StartParameterDisplayQHFailure;
            // Both retry markers are cleared so a reused instance does not act on an earlier run.
            m_postponedUserAction = null;
            m_returningFromBuyHelper = false;

            createUI();
            showUI();

            GameContext.Get.localGameEvents.dispatchEvent(new SoundEvent_DisplayedQuestFailedInvasiveNotification());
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
        public override void unfreeze()
        {
            base.unfreeze();
            handlePostponedActionIfAny();
        }

        /// <summary>
        /// Example: restart is clicked without enough energy, so the action is stored and
        /// DisplayBuyEnergy is pushed. When that closes, the action is replayed if energy now
        /// suffices, and dropped without a word if it does not. A stored action is checked before
        /// the helper flag, so the helper flag is read only when no action is waiting.
        /// </summary>
        private void handlePostponedActionIfAny()
        {
            if (m_postponedUserAction != null)
            {
                ViewQHFail.UserAction action = m_postponedUserAction;
                // Cleared before the replay so the stored action is handled at most once.
                m_postponedUserAction = null;

                if (PlayerInfo.Get.hasEnergy(m_startParameter.notification.quest.energyNeededToEnter))
                {
                    // The replay goes through onUserAction, so it is still subject to the input
                    // gate there.
                    this.onUserAction(action);
                }
            }
            else if (m_returningFromBuyHelper)
            {
                m_returningFromBuyHelper = false; //we have returned; forget it
                if (PlayerInfo.Get.storehouse.ownedCount(m_startParameter.notification.quest.helperItem) > 0)
                {
                    useHelperAndRestartQuest(m_startParameter.notification.quest);
                }
            }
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
        #endregion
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
            // The location background is set again every time the view is shown, not only when it
            // is built.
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
            m_view = new ViewQHFail(onUserAction);
            m_view.quest = m_startParameter.notification.quest;
            m_view.rewards = m_startParameter.notification.rewards;
            // The index is the quest's position within its parent mission.
            m_view.questIndex = m_startParameter.notification.quest.Parent.getQuestIndex(m_startParameter.notification.quest);
            m_view.location = m_startParameter.notification.quest.Parent.location;
            m_view.nextBtn.addListener(onClickContinue);
            // With help on offer, the next button starts hidden; CLICK_CANCEL reveals it.
            m_view.nextBtn.visible = !m_startParameter.notification.offerHelp;
            // The next button is labelled as restart and leads to onClickContinue, which sends
            // CLICK_RESTART.
            m_view.nextBtn.setText(Model.Common.GetText("quest.hunt.failed.button.restart"));

            HandleToCurrentLocationGUIBackground.showLocationBackground();
        }
        #endregion

        #region CALLBACKS

        private void onUserAction(ViewQHFail.UserAction action)
        {
            // Rejected input is ignored entirely, and that includes a postponed action replayed
            // from unfreeze.
            if (ShouldAcceptInput())
            {
                UpdateLastInputTimestamp();

                switch (action.action)
                {
                    case ViewQHFail.UserAction.EAction.CLICK_CANCEL:
                        m_view.nextBtn.visible = true;
                        break;
                    case ViewQHFail.UserAction.EAction.CLICK_HELPER:
                        Quest quest = m_startParameter.notification.quest;
                        // If a helper is already owned it is used at once, with no shop visit.
                        if (PlayerInfo.Get.storehouse.ownedCount(quest.helperItem) > 0)
                        {
                            useHelperAndRestartQuest(quest);
                        }
                        else
                        {
                            // Set before the push so that unfreeze, run when the shop closes, sees
                            // it.
                            m_returningFromBuyHelper = true;
                            pushState<DisplayBuyShopItem>(new StartParameterDisplayBuyShopItem() { shopItem = quest.helperItem, region = quest.Parent.location.Region, title = quest.helperItem.Name }, false);
                        }

                        break;

                    case ViewQHFail.UserAction.EAction.CLICK_RESTART:
                        if (!(PlayerInfo.Get.hasEnergy(m_startParameter.notification.quest.energyNeededToEnter)))
                        {
                            // The restart is kept and replayed by handlePostponedActionIfAny once
                            // the energy state closes.
                            m_postponedUserAction = action;
                            pushState<DisplayBuyEnergy>(new StartParameterDisplayBuyEnergy(false), false);
                        }
                        else
                        {
                            gotoRestartQuest(m_startParameter.notification.quest);
                        }
                        break;
                }
            }
        }

        private void useHelperAndRestartQuest(Quest quest)
        {
            // The storage-use query is sent without waiting for a reply; navigation goes ahead at
            // once.
            Network.AskQuery(new MessageEvent().InitializeUseFromStorage(quest.helperItem, quest));

            gotoRestartQuest(quest);
        }

        private void gotoRestartQuest(Quest quest)
        {
            // After unwinding to ChooseLocation, play mode is pushed and the mission start window
            // goes on top of it, so backing out of the window lands on play mode.
            popStatesUntil<ChooseLocation>();
            pushState<StateChoosePlayMode>(new StartParameterStateChoosePlayMode() { location = quest.Parent.location }, false);
            pushState<StateDisplayMissionStartWindow>(new ParameterDisplayMissionStartWindow() { mission = quest.Parent, questRestart = true }, false);
        }

        private bool isFinalQuest()
        {
            Mission mission = m_startParameter.notification.quest.Parent;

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
            // Return unwinds the stack to ChooseLocation instead of popping only this state.
            popStatesUntil<ChooseLocation>();
        }

        protected override void onClickContinue()
        {
            // Mail is checked first, then the same path as a restart click is taken.
            checkMail();
            onUserAction(new ViewQHFail.UserAction(ViewQHFail.UserAction.EAction.CLICK_RESTART));
        }
        #endregion
    }
}
