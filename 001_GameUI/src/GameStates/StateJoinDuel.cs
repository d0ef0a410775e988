/*
 * Runs the screen for joining an online duel as a mode machine that update advances once per
 * frame. start builds the globe scene and join view, starts a looping globe sound and asks the
 * duel manager to read the current duel. The network callbacks only set flags or change
 * duel-manager state, and update polls those results. The modes check for an old duel, then check
 * mail for duel results, then join, wait for an opponent and, after a fixed delay, hand off to
 * region and location navigation. The quit button leaves the duel and pops the state, while an
 * opponent dropping out sends the flow back to joining.
 */
using System;
using System.Collections.Generic;
using System.Text;
using ClientConnection;
using Gui;
using Model;
using UnityEngine;
using EnumTypes = ClientConnection.EnumTypes;

namespace GameStates
{
    public class StateJoinDuel : LetsHuntState
    {
        /// <summary>
        /// The modes are usually visited in the order declared. WAIT_FOR_OTHER_PLAYER and
        /// WAIT_FOR_START fall back to JOIN_DUEL when the duel manager no longer has a duel.
        /// </summary>
        enum EJoinMode
        {
            WAIT_FOR_INITIAL_DUEL_RESPONSE,
            WAIT_FOR_INITIAL_MAIL,
            JOIN_DUEL,
            WAIT_FOR_JOIN_DUEL,
            WAIT_FOR_OTHER_PLAYER,
            WAIT_FOR_START
        }

        public StateJoinDuel()
        {
            background = EGuiBackground.NONE;
            name = "join_duel";
        }

        /// <summary>
        /// Seconds of real time that must pass after both players are shown before the LOAD_ASSETS
        /// check can start navigation.
        /// </summary>
        private const float GOTO_START_DUEL_DELAY = 4;

        /// <summary>
        /// Taken from Time.realtimeSinceStartup at the moment the flow enters WAIT_FOR_START.
        /// </summary>
        private float m_timeOfShowPlayers;

        private EJoinMode m_mode;

        /// <summary>
        /// Set by the read callbacks and polled in update. Both are reset in start, and the mail
        /// flag is reset again just before the mail read is issued.
        /// </summary>
        private bool m_readInitialResponse;
        private bool m_readInitialMail;

        /// <summary>
        /// The handle of the looping globe sound is kept so onClickReturn can force it to stop.
        /// </summary>
        private Sounds.Sound globeSound = null;
        private AudioClip globeAudioClip = null;

        // State specific

        private ViewJoinDuel m_view;
        private GameObject m_globeScene;

        private ViewDuelRewards m_viewRewards;

        /// <summary>
        /// The mode and both flags are reset before base.start, so a restarted state always begins
        /// by re-reading the duel.
        /// </summary>
        public override void start(SimpleStateMachine.StartParameter parameter)
        {
            m_mode = EJoinMode.WAIT_FOR_INITIAL_DUEL_RESPONSE;
            m_readInitialResponse = false;
            m_readInitialMail = false;
            base.start(parameter);

            //disable showing of the gold/silver box
            m_showInvasiveNotifications = false;

            createUI();
            showUI();

            // The callback only raises m_readInitialResponse; the answer is evaluated in update
            // under WAIT_FOR_INITIAL_DUEL_RESPONSE.
            Model.GameContext.Get.duelManager.readInfo(onReadInitialDuelResponse);

            // Music stays paused while this state is up, and onClickReturn unpauses it. The clip
            // is an instantiated copy of the loaded resource.
            Sounds.SoundsManager.Get.pauseMusic();
            globeAudioClip = UnityEngine.Object.Instantiate(Utils.ResourcesLoad<AudioClip>("Sounds/gui_duel_globus"));

            globeSound = Sounds.SoundsManager.Get.playSound(globeAudioClip, new Sounds.SoundConfig
            {
                loop = true,
                destroyWhenNullParent = true
            });
        }

        private void onReadInitialDuelResponse(Duels.DuelManager mngr)
        {
            m_readInitialResponse = true;
        }

        private void onReadInitialMail(Mailbox.PlayerMailbox mailbox)
        {
            m_readInitialMail = true;
        }

        protected override bool isTopbarOn()
        {
            return false;
        }

        public override void update()
        {
            base.update();

            if (m_view != null)
            {
                // While the join view exists, the rewards view is refreshed every frame. The
                // reference is kept so showUI, hideUI and disposeUI can reach it.
                m_viewRewards = ViewDuelRewards.createOrRefresh(null, false);
            }

            // Code for the state specific
            switch (m_mode)
            {
                case EJoinMode.WAIT_FOR_INITIAL_DUEL_RESPONSE:
                    if (m_readInitialResponse)
                    {
                        if (Model.GameContext.Get.duelManager.hasDuel())
                        {
                            // A duel that already has both players and is past RECRUITING and
                            // LOAD_ASSETS is treated as over. The finished screen is pushed and
                            // the mode is set to JOIN_DUEL, so a new join starts once this state
                            // runs again. Any other existing duel is quit.
                            if (Model.GameContext.Get.duelManager.hasDuelWithBothPlayers() && Model.GameContext.Get.duelManager.duelInfo.state != EnumTypes.EDuelState.LOAD_ASSETS
                                && Model.GameContext.Get.duelManager.duelInfo.state != EnumTypes.EDuelState.RECRUITING)   //this means, the duel was already - no need to go to load assets in that case (we did not respond...)
                            {
                                m_mode = EJoinMode.JOIN_DUEL;
                                pushState<StateDuelFinished>(new StateDuelFinished.CustomStartParameter()
                                {
                                    showButtonNext = true
                                });
                            }
                            else
                            {
                                Model.GameContext.Get.duelManager.quit(null);
                            }
                        }

                        // The mode is still unchanged when there was no duel or the old duel was
                        // just quit, so the flow moves on to reading mail.
                        if (m_mode == EJoinMode.WAIT_FOR_INITIAL_DUEL_RESPONSE)  //the mode was not changed yet, so continue checking for mail
                        {
                            m_mode = EJoinMode.WAIT_FOR_INITIAL_MAIL;
                            m_readInitialMail = false;
                            Model.GameContext.Get.mailbox.readMail(onReadInitialMail);
                        }
                    }
                    break;

                case EJoinMode.WAIT_FOR_INITIAL_MAIL:
                        if (m_readInitialMail)
                        {
                            // Any received duel-result message shows the finished screen first. In
                            // both branches the next mode is JOIN_DUEL.
                            var duelResults = Model.GameContext.Get.mailbox.getMessagesOfType<Mailbox.PlayerMailbox.MessageReceivedDuelResult>();
                            if (duelResults.Count > 0)
                            {
                                m_mode = EJoinMode.JOIN_DUEL;
                                pushState<StateDuelFinished>(new StateDuelFinished.CustomStartParameter()
                                {
                                    showButtonNext = true
                                });
                            }
                            else
                            {
                                m_mode = EJoinMode.JOIN_DUEL;
                            }
                        }
                        break;

                case EJoinMode.JOIN_DUEL:
                    // An accepted window left over from an earlier match is removed before a new
                    // join attempt.
                    if (ViewDuelAccepted.isWindowVisible())
                    {
                        ViewDuelAccepted.destroyWindow();
                    }

                    // The mode changes before join is called. onJoinDuel is empty, so progress is
                    // detected only by polling hasDuel in the next mode.
                    m_mode = EJoinMode.WAIT_FOR_JOIN_DUEL;
                    Model.GameContext.Get.duelManager.queryMode = Duels.DuelManager.EQueryMode.JOIN;
                    Model.GameContext.Get.duelManager.join(onJoinDuel);
                    break;

                case EJoinMode.WAIT_FOR_JOIN_DUEL:
                    if (Model.GameContext.Get.duelManager.hasDuel())
                    {
                        m_mode = EJoinMode.WAIT_FOR_OTHER_PLAYER;
                    }
                    break;

                case EJoinMode.WAIT_FOR_OTHER_PLAYER:
                    // Losing the duel while waiting simply retries the join on the next frame.
                    if (!Model.GameContext.Get.duelManager.hasDuel())
                    {
                        m_mode = EJoinMode.JOIN_DUEL;
                    }
                    else
                    {
                        Duels.ModelDuelInfo duelInfo = Model.GameContext.Get.duelManager.duelInfo;

                        // The match is ready once a location is set, exactly two players are
                        // present and the state is RECRUITING. Then the accepted window is shown,
                        // the quit button is hidden, the start time is recorded and LOAD_ASSETS is
                        // sent.
                        if (duelInfo.location != null && duelInfo.players.Count == 2 && duelInfo.state == EnumTypes.EDuelState.RECRUITING)
                        {
                            m_mode = EJoinMode.WAIT_FOR_START;
                            ViewDuelAccepted.showWindow();
                            m_view.connector.groupOfButtonQuit.SetActive(false);

                            m_timeOfShowPlayers = Time.realtimeSinceStartup;
                            Model.GameContext.Get.duelManager.sendState(EnumTypes.EDuelState.LOAD_ASSETS);

                            Handheld.Vibrate();
                        }

                        // Called every frame while a duel exists, so the window picks up names,
                        // ratings and the location as they arrive.
                        refreshViewPlayers();
                    }
                    break;

                case EJoinMode.WAIT_FOR_START:
                    // If the duel disappears during the countdown, the flow rejoins and the player
                    // is told the opponent quit.
                    if (!Model.GameContext.Get.duelManager.hasDuel())
                    {
                        m_mode = EJoinMode.JOIN_DUEL;
                        displayOpponentQuitPopup();
                    }
                    else
                    {
                        refreshViewPlayers();

                        float time = Time.realtimeSinceStartup - m_timeOfShowPlayers;

                        // For example, if players were shown at 100.0 s, the check first passes on
                        // a frame after 104.0 s. After that, navigation waits until the duel state
                        // reads LOAD_ASSETS, and this is checked again each frame.
                        if (time > GOTO_START_DUEL_DELAY)
                        {
                            Duels.ModelDuelInfo duelInfo = Model.GameContext.Get.duelManager.duelInfo;

                            if (duelInfo.state == EnumTypes.EDuelState.LOAD_ASSETS)
                            {
                                // The query mode goes back to READ, and the duel's region and
                                // FREEHUNT mode are selected. The machine pops back to
                                // ChooseRegion, and navigation to the duel location is scheduled
                                // with "start_duel" as its final state. Asset download skips user
                                // confirmation.
                                Model.GameContext.Get.duelManager.queryMode = Duels.DuelManager.EQueryMode.READ;

                                Model.PlayerInfo.Get.mapNavigation.selectRegion(Model.GameContext.Get.duelManager.duelInfo.location.Region);
                                Model.PlayerInfo.Get.mapNavigation.selectMode(EnumTypes.GameMode.FREEHUNT);
                                Model.GameContext.Get.gameStates.dispatchTransition(typeof(ChooseRegion), SimpleStateMachine.StateMachine.ECommandMode.POP);
                                ChooseRegion.GoToRegAndLocParameters p = new ChooseRegion.GoToRegAndLocParameters();
                                p.region = Model.GameContext.Get.duelManager.duelInfo.location.Region;
                                p.location = Model.GameContext.Get.duelManager.duelInfo.location;
                                p.mode = EnumTypes.GameMode.FREEHUNT;
                                p.finalState = "start_duel";
                                p.showUnlockedLocationBanner = false;
                                p.downloadAssetsWithoutUserConfirmation = true;

                                ChooseRegion.scheduleGoToRegionAndLocation(p);
                            }
                        }
                    }
                    break;

                default:
                    break;
            }
        }

        public override void finish()
        {
            // UI objects are released before the base state finishes.
            disposeUI();
            base.finish();
        }

        public override void freeze()
        {
            base.freeze();
        }

        public override void unfreeze()
        {
            base.unfreeze();
        }
        public override void hide()
        {
            base.hide();
            // Only visibility changes here; the views stay alive until finish calls disposeUI.
            hideUI();
        }

        public override void unhide()
        {
            // The view is made visible again before the base unhide runs.
            showUI();
            base.unhide();
        }

        public override bool shouldStateRespondToMail()
        {
            return true;
        }

        /// <summary>
        /// Collects every chest that has a shop entry, pairs it with the number of such chests
        /// awaiting in the mailbox and sorts the list ascending by the item's order value.
        /// </summary>
        List<ViewChestBuyPopup.ChestInfo> getShopItems()
        {
            List<ViewChestBuyPopup.ChestInfo> items = new List<ViewChestBuyPopup.ChestInfo>();

            foreach (var kvp in Items.Item.Dictionary)
            {
                if (kvp.Value is Items.Chest)
                {
                    Items.ShopItem itemShop = Items.ShopItem.findByItem(kvp.Value);
                    if (itemShop != null)
                    {
                        int numAwaitingChests = findNumAwaitingChestsOfType(itemShop.Item as Items.Chest);
                        ViewChestBuyPopup.ChestInfo info = new ViewChestBuyPopup.ChestInfo
                        {
                            item = itemShop,
                            numAwaitingChests = numAwaitingChests
                        };

                        items.Add(info);
                    }
                }
            }

            items.Sort((x, y) => x.item.Item.order.CompareTo(y.item.Item.order));
            return items;
        }

        void createUI()
        {
            // The globe scene is loaded from resources and instantiated here. disposeUI destroys
            // it.
            m_globeScene = UnityEngine.Object.Instantiate(Utils.ResourcesLoad<GameObject>("GlobeView/globeView"));

            m_view = new ViewJoinDuel(onUserAction);
            // The quit group starts visible. It is hidden while the countdown runs and shown again
            // by the opponent-quit popup's button.
            m_view.connector.groupOfButtonQuit.gameObject.SetActive(true);
        }

        /// <summary>
        /// Each object is checked for null and cleared after release, so calling this more than
        /// once does nothing further.
        /// </summary>
        void disposeUI()
        {
            if (m_globeScene != null)
            {
                UnityEngine.Object.Destroy(m_globeScene);
                m_globeScene = null;
            }

            if (m_view != null)
            {
                m_view.dispose();
                m_view = null;
            }

            if (m_viewRewards != null)
            {
                m_viewRewards.dispose();
                m_viewRewards = null;
            }
        }

        /// <summary>
        /// showUI needs m_view, which createUI sets in start. The rewards view is kept hidden
        /// whether the join view is shown or hidden.
        /// </summary>
        void showUI()
        {
            m_view.visible = true;
            if (m_viewRewards != null)
            {
                m_viewRewards.visible = false;
            }
        }

        void hideUI()
        {
            m_view.visible = false;
            if (m_viewRewards != null)
            {
                m_viewRewards.visible = false;
            }
        }

        /// <summary>
        /// Returns the size of the list from ChestsUtils for this chest type in the player's
        /// mailbox, passing 99 to that call as given.
        /// </summary>
        int findNumAwaitingChestsOfType(Items.Chest chest)
        {
            return Mailbox.ChestsUtils.getAwaitingChestsOfType(Model.GameContext.Get.mailbox, chest, 99).Count;
        }

        /// <summary>
        /// Returns the item of the first price as the currency, or null when the shop item has no
        /// prices.
        /// </summary>
        Items.Item getItemCurrency(Items.ShopItem shopItem)
        {
            if (shopItem.Prices.Count > 0)
            {
                return shopItem.Prices[0].Item;
            }
            return null;
        }

        /// <summary>
        /// Quit clicks are ignored while the accepted window is visible, which is once both players
        /// have been matched.
        /// </summary>
        void onUserAction(ViewJoinDuel.UserAction action)
        {
            switch (action.action)
            {
                case ViewJoinDuel.UserAction.EAction.CLICK_QUIT:
                    if (!ViewDuelAccepted.isWindowVisible())
                    {
                        onClickReturn();
                    }
                    break;
            }
        }

        /// <summary>
        /// Leaves the duel, returns the query mode to READ, closes the accepted window and pops
        /// this state. It then restores the music paused in start and stops the globe sound.
        /// </summary>
        protected override void onClickReturn()
        {
            Model.GameContext.Get.duelManager.quit(null);
            Model.GameContext.Get.duelManager.queryMode = Duels.DuelManager.EQueryMode.READ;

            ViewDuelAccepted.destroyWindow();
            popCurrentState();

            Sounds.SoundsManager.Get.unpauseMusic();
            if (globeSound != null)
                Sounds.SoundsManager.Get.forceStop(globeSound);
        }

        void onJoinDuel(Duels.DuelManager duelManager)
        {
        }

        void refreshViewPlayers()
        {
            if (!Model.GameContext.Get.duelManager.hasDuel())
            {
                return;
            }

            Duels.ModelDuelInfo duelInfo = Model.GameContext.Get.duelManager.duelInfo;

            // The local player sits in slot 0 if the first entry's PortalId matches the own
            // profile, otherwise in slot 1. For example, with players [opponent, me] the index is
            // 1 and the other index is 0. With only [me], the other index is 1, which fails its
            // count check, so the right side stays unfilled.
            int playerIndex = duelInfo.players[0].profile.PortalId == Model.PlayerInfo.Get.profile.PortalId ? 0 : 1;
            int otherPlayerIndex = 1 - playerIndex;

            if (playerIndex < duelInfo.players.Count)
            {
                Model.Profile profile = duelInfo.players[playerIndex].profile;

                ViewDuelAccepted.Get.nameLeftPlayer = profile.shortName();
                ViewDuelAccepted.Get.eloLeftPlayer = EloFormat.eloToString(profile.elo);

                ViewDuelAccepted.Get.iconLeftAvatar = profile.IconSprite;
                GuiUtils.setFlag(ViewDuelAccepted.Get.connector.iconLeftFlag, profile.country);
            }

            if (otherPlayerIndex < duelInfo.players.Count)
            {
                Model.Profile profile = duelInfo.players[otherPlayerIndex].profile;

                ViewDuelAccepted.Get.nameRightPlayer = profile.shortName();
                ViewDuelAccepted.Get.eloRightPlayer = EloFormat.eloToString(profile.elo);

                ViewDuelAccepted.Get.iconRightAvatar = profile.IconSprite;
                GuiUtils.setFlag(ViewDuelAccepted.Get.connector.iconRightFlag, profile.country);
            }

            // The location is always copied, even when null, but the location name is only updated
            // when a location exists.
            ViewDuelAccepted.Get.location = duelInfo.location;
            if (duelInfo.location != null)
            {
                ViewDuelAccepted.Get.nameLocation = duelInfo.location.Name;
            }
        }

        /// <summary>
        /// Builds a multi-line text of the duel's id, players, state, location and seconds left to
        /// the deadline, measured from the current UTC timestamp. Missing parts print as "---", and
        /// a null info gives a fixed message.
        /// </summary>
        string duelToString(Duels.ModelDuelInfo info)
        {
            StringBuilder sb = new StringBuilder();
            if (info != null)
            {
                sb.AppendLine("id: " + info.idDuel);
                sb.AppendLine("player One: " + (info.players.Count > 0 ? getPlayerDescription(info.players[0].profile) : "---"));
                sb.AppendLine("player Two: " + (info.players.Count > 1 ? getPlayerDescription(info.players[1].profile) : "---"));
                sb.AppendLine("state: " + info.state);
                sb.AppendLine("location: " + (info.location != null ? info.location.Name : "---"));
                sb.AppendLine("deadline: " + info.secondsToDeadline(BasicTypes.TimeStamp.getNowUTS()));
            }
            else
            {
                sb.AppendLine("Nothing to do so far...");
            }

            return sb.ToString();
        }

        string getPlayerDescription(Model.Profile player)
        {
            return player.shortName() + "[" + EloFormat.eloToString(player.elo) + "]";
        }

        /// <summary>
        /// Popup shown when the opponent leaves during the countdown; the caller has already set
        /// the mode back to JOIN_DUEL.
        /// </summary>
        private void displayOpponentQuitPopup()
        {
            StartParameterDisplayPopup popupParams = new StartParameterDisplayPopup();

            popupParams.header = Model.Common.GetText("duel.opponent.quit.popup.header");
            popupParams.label = Model.Common.GetText("duel.opponent.quit.popup.desc");
            popupParams.labelButtonGreen = Model.Common.GetText("info.window.button");

            popupParams.iconType = ViewConnectorPopup.EIconType.DUEL_WON;

            popupParams.showButtonGreen = true;
            popupParams.showButtonGold = false;
            popupParams.showButtonRed = false;

            // The green button closes the popup, hides the accepted window and makes the quit
            // button available again for the next matching attempt.
            popupParams.onPressGreen = delegate()
            {
                popCurrentState();
                ViewDuelAccepted.hideWindow();
                m_view.connector.groupOfButtonQuit.SetActive(true);
            };

            pushState<StateDisplayPopup>(popupParams);
        }
    }
}
