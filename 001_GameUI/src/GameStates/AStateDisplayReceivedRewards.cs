/*
 * Base for game states that show received reward messages of one mailbox message type. start takes
 * the message list from its parameter, shows the first message, hides the top bar and fallback
 * background, and dispatches a notification event. finish disposes the view and restores both.
 * Return and continue both accept the current message. Any remaining messages of that type then go
 * to the subclass; otherwise the state pops itself.
 */
using System.Collections.Generic;
using UnityEngine.UI;
using Model;
using Gui;
using Mailbox;
using SimpleStateMachine;

namespace GameStates {
    /// <summary>
    /// Carries the messages to show; start reads only the first, so the list must hold at least
    /// one.
    /// </summary>
    public class StartParameterStateDisplayReceivedRewards<T> : StartParameter
        where T:PlayerMailbox.MessageRewards {
        public List<T> messages;
    }
    public abstract class AStateDisplayReceivedRewards<T> : LetsHuntState 
        where T:PlayerMailbox.MessageRewards {
        
        protected ViewClaimRewards viewRewards;

        private StartParameterStateDisplayReceivedRewards<T> m_startParameter;

        private int m_messageId;
        private bool previousFallbackVisible;


        public AStateDisplayReceivedRewards() {
            // Asks the state machine to hide ancestor states while this state is shown.
            m_hideAncestors = true;
        }

        public override void start(StartParameter parameter) {
            base.start(parameter);
            // A parameter of any other type becomes null here, and start then fails when it reads
            // the messages.
            m_startParameter = parameter as StartParameterStateDisplayReceivedRewards<T>;
            m_showInvasiveNotifications = false;

            viewRewards = new ViewClaimRewards(onClickReturn, null);
            displayMessage(m_startParameter.messages[0]);
            // Saved so finish can put the fallback background back the way it was.
            previousFallbackVisible = ViewFallbackBackground.get.visible;
            ViewFallbackBackground.get.visible = false;
            ViewTopBar.Get.visible = false;

            GameContext.Get.localGameEvents.dispatchEvent(new GameEvent_DisplayedInvasiveNotificationRewards());
        }

        /// <summary>
        /// Re-hides views that another state may have shown, and restarts the view's entry
        /// animation.
        /// </summary>
        public override void unfreeze() {
            base.unfreeze();
            ViewFallbackBackground.get.visible = false;
            ViewTopBar.Get.visible = false;
            viewRewards.reset();
            viewRewards.startEnterAnimation();
        }

        public override void update() {
            base.update();

        }

        public override void finish() {
            if (viewRewards != null)
                viewRewards.dispose();
            viewRewards = null;
            ViewTopBar.Get.visible = true;
            ViewFallbackBackground.get.visible = previousFallbackVisible;
            base.finish();
        }

        public override void hide() {
            if (viewRewards != null)
                viewRewards.visible = false;
            base.hide();
        }

        public override void unhide() {
            base.unhide();
            if (viewRewards != null)
                viewRewards.visible = true;
        }

        private void displayMessage(T msg) {
            // Keeps the id so acceptReward accepts this exact message.
            m_messageId = msg.id;
            viewRewards.rewards = msg.rewards;
            viewRewards.startEnterAnimation();
            setupTexts(msg);
        }

        protected abstract void setupTexts(T msg);

        protected override void onClickReturn(){
            acceptReward();
        }

        protected override void onClickContinue(){
            acceptReward();
        }

        protected abstract void onNextReward(List<T> msgs);

        protected virtual void onStateExit() {}

        /// <summary>
        /// The list is fetched again after accepting, so it reflects the mailbox after the refresh.
        /// If it is empty the state pops itself, and only then does onStateExit run.
        /// </summary>
        private void acceptReward() {
            GameContext.Get.mailbox.acceptMessageAndRefresh(m_messageId);
            List<T> messages = GameContext.Get.mailbox.getMessagesOfType<T>();
            if(messages.Count > 0){
                onNextReward(messages);
            }else {
                popCurrentState(false);
                onStateExit();
            }
        }
    }
}
