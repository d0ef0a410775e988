/*
 * Shows purchased items full-screen on a ViewClaimRewards, with two localized title lines. While
 * it is up, the fallback background and the top bar are hidden and states beneath it stay hidden.
 * start saves the background's visibility, hides both, builds and animates the view, checks mail
 * and refreshes the offer packs manager. Return or Continue sends a player query and pops only
 * when the reply comes back. finish then restores the top bar and the saved background, and
 * unwinds the stack down to ChooseRegion.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using Gui;
using Inbox;
using ClientConnection;
using Missions;
using Locations;
using SimpleStateMachine;
using Model;
using Items;
using ItemRef = Items.ItemRef;

namespace GameStates
{
    public class StartParameterStateDisplayPurchasedItems : StartParameter
    {
        public List<ItemRef> itemRefs;
    }

    public class StateDisplayPurchasedItems : LetsHuntState
    {
        ViewClaimRewards m_viewRewards;

        StartParameterStateDisplayPurchasedItems m_startParameter;
        
        /// <summary>
        /// Background visibility read at start and put back in finish.
        /// </summary>
        bool previousFallbackVisible;

        public StateDisplayPurchasedItems() : base()
        {
            m_hideAncestors = true;
        }

        #region START, FINISH, HIDE, UNHIDE, UPDATE

        public override void start(StartParameter parameter)
        {
            base.start(parameter);

            m_startParameter = parameter as StartParameterStateDisplayPurchasedItems;

            // Invasive notifications stay off while this screen is up.
            m_showInvasiveNotifications = false;

            // The value is read before the background is switched off; reading it afterwards would
            // make finish restore false.
            previousFallbackVisible = ViewFallbackBackground.get.visible;
            ViewFallbackBackground.get.visible = false;
            ViewTopBar.Get.visible = false;
            
            createUI();
            showUI();

            checkMail();

            GameContext.Get.offerpacksManager.refresh(null);
        }

        /// <summary>
        /// After a state on top of this one closes, the background and top bar are hidden again,
        /// and the reward animation is reset and replayed.
        /// </summary>
        public override void unfreeze()
        {
            base.unfreeze();

            ViewFallbackBackground.get.visible = false;
            ViewTopBar.Get.visible = false;
            m_viewRewards.reset();
            m_viewRewards.startEnterAnimation();
        }

        public override void update()
        {
            base.update();
            
            // The view has no update loop of its own; this state drives it each frame.
            m_viewRewards.Update();
        }

        public override void finish()
        {
            // hide() runs hideUI and base.hide before the view is disposed.
            hide();

            m_viewRewards.dispose();
            m_viewRewards = null;

            // The top bar is always switched back on, but the background returns to whatever it
            // was at start.
            ViewTopBar.Get.visible = true;

            ViewFallbackBackground.get.visible = previousFallbackVisible;

            base.finish();

            // After its own finish the state keeps popping until ChooseRegion is on top.
            popStatesUntil<ChooseRegion>();
        }
        public override void hide()
        {
            hideUI();
            base.hide();
        }

        public override void unhide()
        {
            base.unhide();
            showUI();
        }

        public override bool shouldStateRespondToMail()
        {
            return true;
        }
        #endregion

        #region CREATE HIDE DESTROY
        private void createUI()
        {
            // The view gets onClickReturn as its callback, so closing from the view takes the same
            // path as the Return button.
            m_viewRewards = new ViewClaimRewards(onClickReturn);
            m_viewRewards.rewards = m_startParameter.itemRefs;
            m_viewRewards.titleBig1 = Model.Common.GetText("received.purchased.items.upper");
            m_viewRewards.titleBig2 = Model.Common.GetText("received.purchased.items.lower");
        }

        private void showUI()
        {
            if (m_viewRewards != null)
            {
                m_viewRewards.visible = true;
                m_viewRewards.startEnterAnimation();
            }
        }

        private void hideUI()
        {
            if (m_viewRewards != null)
            {
                m_viewRewards.visible = false;
            }
        }
        #endregion

        #region CALLBACKS
        /// <summary>
        /// When the user clicks Return
        /// </summary>
        protected override void onClickReturn()
        {
            // The pop happens only inside the PlayerResponse handler; if no reply arrives, the
            // screen stays up.
            Network.AskQuery(new MessagePlayer(
                (PlayerResponse msg) =>
                    {
                        popCurrentState();
                    }));
        }

        protected override void onClickContinue()
        {
            // Continue takes exactly the same path as Return.
            onClickReturn();
        }
        #endregion
    }
}
