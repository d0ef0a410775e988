/*
 * Runs the offer-pack tab of the purchase screen: it lists the open offer packs that are not
 * licences, lets the player buy one or open its weapon, and follows a purchase until its items
 * arrive by mail. While this state runs, the manager's showingOfferpackWindow flag is true. When
 * the manager needs a refresh, a wait state is pushed and the view is built only in the refresh
 * callback, which first pops back to this state. Each update drives the view, mail handling for
 * pending purchases and the expiry check; leaving with last-chance packs asks for confirmation
 * first.
 */
using System.Collections.Generic;
using ClientConnection;
using Gui;
using Model;
using Offerpacks;
using Items;
using System;
using Mailbox;
using UnityEngine;
using OfferpackState = Offerpacks.OfferpackState;

namespace GameStates
{
    public class StateParameterDisplayOfferpacks : SimpleStateMachine.StartParameter
    {
        public int offerpackId;
    }

    public class StateDisplayOfferpacks : StateBaseForBuyTab
    {
        /// <summary>
        /// Action reported by the view together with the id of the pack it concerns.
        /// </summary>
        public class UserAction
        {
            public enum EAction
            {
                BUY_PACK,
                CLICK_WEAPON
            }
            public EAction action;
            public int offerpackId;

            public UserAction(EAction action, int offerpackId)
            {
                this.action = action;
                this.offerpackId = offerpackId;
            }
        }

        private ViewOfferpacks m_view;
        private ViewPurchaseTabs m_viewPurchaseTabs;

        /// <summary>
        /// Pack to scroll to when the view opens, taken from the optional start parameter; without
        /// one the view receives -1.
        /// </summary>
        private OfferpackState m_targetOfferpack;

        public StateDisplayOfferpacks()
        {
            background = EGuiBackground.FALLBACK;
        }

        public override void start(SimpleStateMachine.StartParameter parameter)
        {
            base.start(parameter);

            Model.GameContext.Get.offerpacksManager.showingOfferpackWindow = true;

            OfferpacksManager offerpacksManager = Model.GameContext.Get.offerpacksManager;

            // Pops itself when there is nothing to show; the code after this still runs.
            if (offerpacksManager.allOpenNonLicenceStates().Count == 0)
            {
                popCurrentState();
            }

            StateParameterDisplayOfferpacks param = parameter as StateParameterDisplayOfferpacks;
            if (param != null)
            {
                m_targetOfferpack = offerpacksManager.getState(param.offerpackId);
            }

            m_showInvasiveNotifications = true;

            m_viewPurchaseTabs = new ViewPurchaseTabs(ViewPurchaseTabs.EActiveTab.OFFERPACKS, onChangePurchaseTab);

            if (offerpacksManager.needsRefresh())
            {
                pushState<StateWait>();
                // The callback runs createUI(true), which pops states down to this one and so
                // removes the wait state pushed above.
                Model.GameContext.Get.offerpacksManager.refresh(() => { createUI(true); });
            }
            else
            {
                createUI(false);
            }
        }

        public override void finish()
        {
            disposeUI();
            base.finish();
            m_targetOfferpack = null;
            Model.GameContext.Get.offerpacksManager.showingOfferpackWindow = false;
        }

        private void createUI(bool popStates)
        {
            if (popStates)
            {
                popStatesUntil<StateDisplayOfferpacks>();
            }

            List<OfferpackState> allOpenStates = Model.GameContext.Get.offerpacksManager.allOpenNonLicenceStates();
            m_view = new ViewOfferpacks(allOpenStates, onUserAction, m_targetOfferpack == null ? -1 : m_targetOfferpack.offerpackId);
        }

        public override void update()
        {
            base.update();

            if (m_view != null)
            {
                m_view.update();
            }

            OfferpacksManager offerpacksManager = GameContext.Get.offerpacksManager;

            // Mail is answered while a purchase is in progress (a non-zero id) or items are
            // awaited; new mail is fetched only in the latter case.
            if (offerpacksManager.duringPurchaseOfferpackId != 0 || offerpacksManager.waitingForItems)
            {
                respondToMail();
            }

            if (offerpacksManager.waitingForItems)
            {
                checkMail();
            }

            offerpacksManager.checkOutdatedOfferpacks();
        }

        public override void freeze()
        {
            base.freeze();
            if (m_view != null)
            {
                m_view.freeze();
            }
        }

        public override void unfreeze()
        {
            base.unfreeze();
            if (m_view != null)
            {
                m_view.unfreeze();
            }
            if (m_viewPurchaseTabs != null)
            {
                m_viewPurchaseTabs.visible = true;
            }
        }

        private void disposeUI()
        {
            if (m_view != null)
            {
                m_view.dispose();
                m_view = null;
            }

            if (m_viewPurchaseTabs != null)
            {
                m_viewPurchaseTabs.dispose();
                m_viewPurchaseTabs = null;
            }
        }

        public override void hide()
        {
            base.hide();
            if (m_view != null)
            {
                m_view.visible = false;
            }
            if (m_viewPurchaseTabs != null)
            {
                m_viewPurchaseTabs.visible = false;
            }
        }

        public override void unhide()
        {
            m_view.visible = true;
            m_viewPurchaseTabs.visible = true;
            base.unhide();
        }

        private void onOfferpackBought()
        {
            // Fetches mail and answers it once received. This state is popped only when it is the
            // top state, compared by exact type, so a state pushed above it stays.
            checkMail(onReceived: (PlayerMailbox m) =>
            {
                respondToMail();
            });
            
            if (GameContext.Get.gameStates.getCurrentState().GetType() == typeof(StateDisplayOfferpacks))
            {
                popCurrentState();
            }
        }

        private void onUserAction(UserAction action)
        {
            if(!ShouldAcceptInput())
                return;
            
            UpdateLastInputTimestamp();

            Offerpack offerpackInfo = GameContext.Get.offerpacksManager.getModel(action.offerpackId);

            switch (action.action)
            {
                case UserAction.EAction.BUY_PACK:
                    // The buy button is hidden only when buyOfferpack returns true;
                    // onOfferpackBought is handed over as its callback.
                    bool bought = GameContext.Get.offerpacksManager.buyOfferpack(action.offerpackId, onOfferpackBought);
                    if (bought)
                    {
                        m_view.setBuyBtnVisibility(false);
                    }
                    break;
                case UserAction.EAction.CLICK_WEAPON:
                    // Treats the pack's first item as a weapon; the upgrade screen is fixed to
                    // that weapon's region.
                    Weapon firstItem = offerpackInfo.items[0].Item as Weapon;

                    StartParameterDisplayWeaponUpgrade parameters = new StartParameterDisplayWeaponUpgrade();
                    parameters.region = firstItem.region;
                    parameters.weaponToShow = firstItem;
                    parameters.allowChangingRegions = false;
                    pushState<DisplayWeaponUpgrades>(parameters);
                    break;
                default:
                    break;
            }
        }

        public override bool shouldStateRespondToMail()
        {
            return true;
        }

        override protected void onClickReturn()
        {
            // Last-chance packs turn leaving into a confirmation popup. Confirming sends an ignore
            // message and closes locally only the packs the view recorded as seen, then leaves;
            // declining stays and scrolls to the first last-chance pack. Without such packs the
            // state leaves directly.
            List<OfferpackState> offerpacks = GameContext.Get.offerpacksManager.getLastChanceOfferpacks(false);

            if (offerpacks.Count > 0)
            {
                StartParameterDisplayStarterPackPopup parameters = new StartParameterDisplayStarterPackPopup();

                parameters.confirmCb = () =>
                {
                    foreach (var offerpack in offerpacks)
                    {
                        if (m_view.seenOfferpacks.Contains(offerpack.offerpackId))
                        {
                            Network.AskQuery(new MessageOfferpacksIgnoreLastChance(offerpack.offerpackId));
                            offerpack.state = EOfferpackState.CLOSED;
                        }
                    }

                    popCurrentState();
                };
                parameters.declineCb = () =>
                {
                    m_view.goToOfferpack(offerpacks[0].offerpackId);
                };

                pushState<DisplayStarterPackPopup>(parameters);
            }
            else
            {
                popCurrentState();
            }
        }
    }
}
