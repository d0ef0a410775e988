/*
 * Loads a hunting location before play. start asks the server to enter the location; the reply
 * queues every needed asset bundle in an AssetDownloader, and update pumps that downloader each
 * frame and shows the progress bar. When all bundles are finished, loadLocationEnd builds the
 * location and places the player in a single pass. m_stateMode then moves either to a tap prompt
 * or, for a duel, to waiting for the opponent and a 3-2-1 countdown. Either path ends by replacing
 * this state with the freehunt or runhunt play state, passing on the same start values plus the
 * server reply and the drawn quest.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Animals;
using Locations;
using Missions;
using ClientConnection.Extensions;

namespace GameStates
{
    class LoadMiniGame : LetsHuntState
    {
        /// <summary>
        /// Set once loadLocationEnd has run, so the FINISHED download branch in update runs only
        /// once per start.
        /// </summary>
        public bool m_loadLocationEndCalled = false;

        /// <summary>
        /// Server reply to the enter-location request. It stays null until onEnterLocationResponse
        /// has queued all downloads, and update only checks the downloader while it is non-null.
        /// </summary>
        private ClientConnection.EnterLocationResponse m_enteringLocation = null;

        private Locations.Location m_loadingLocation;
        private AssetDownloader m_assetDownloader;
        private CustomStartParameters m_startParameter;
        private bool m_debugBundlesDownload = false;

        private ViewLoadLocation m_view = null;

        /// <summary>
        /// Load phase that update acts on each frame. start resets it to BUNDLES_LOADING.
        /// </summary>
        private ELoadMode m_stateMode = ELoadMode.BUNDLES_LOADING;

        private bool m_weatherLoaded = false;
        private bool m_locationPreparedToPlay = false;
        private bool m_playerPreparedToPlay = false;

        private bool m_showWaitForTap = false;

        /// <summary>
        /// Not reset in start, so it stays false after the first location this instance loads. Only
        /// that first load may instantiate the location with components.
        /// </summary>
        public bool m_firstLocation = true;

        public LoadMiniGame()
        {
            name = "load";
            // background is applied by updateBackground from base.start, so the fallback
            // background shows while loading.
            m_hideAncestors = true;
            background = Gui.EGuiBackground.FALLBACK;
        }

        /// <summary>
        /// Every per-run flag is reset before anything else, so a reused instance starts its next
        /// load clean. parameter must be a CustomStartParameters; any other type makes the cast
        /// give null, and the next line then throws.
        /// </summary>
        public override void start(SimpleStateMachine.StartParameter parameter)
        {
            m_weatherLoaded = false;
            m_locationPreparedToPlay = false;
            m_playerPreparedToPlay = false;
            m_stateMode = ELoadMode.BUNDLES_LOADING;

            Log.resetLogTime();
            
            Sounds.SoundsManager.Get.pauseMusic();

            m_enteringLocation = null;
            m_loadLocationEndCalled = false;
            // base.start hides the top bar, because isTopbarOn returns false here, and subscribes
            // to top-bar actions.
            base.start(parameter);
            m_assetDownloader = new AssetDownloader();
            m_startParameter = parameter as CustomStartParameters;
            m_loadingLocation = m_startParameter.location;
            // useTicket is not set by the CustomStartParameters constructor, so it stays false
            // unless the caller sets it. The ticket request goes out only when the location lists
            // required tickets.
            if (m_startParameter.useTicket ) 
            {
                if(m_startParameter.location.requiredTickets != null)
                {
                    Network.AskQuery(new ClientConnection.MessageUseTicketRequest(m_startParameter.location));
                }
            }
            // The view must exist before the lines below touch tapToContinue and the countdown
            // object.
            createUI();
            
            Model.GameContext.Get.localGameEvents.dispatchEvent(new Model.GameEvent_EnterLocation{gameMode = m_startParameter.gameMode});
            
            m_debugBundlesDownload = Model.DebugSettings.@get.bundlesDownload;
            
            Utils.Assert(m_startParameter.weapon != null, "Assertion failed");
            
            // The tap prompt and the countdown animation stay off until update reaches the
            // matching phase.
            m_view.tapToContinue = false;
            m_view.connector.animationCallback321.gameObject.SetActive(false);

            // onEnterLocationResponse is the callback that starts all asset downloads.
            Network.AskQuery(new ClientConnection.MessageEnterLocation(
                m_startParameter.location,
                m_startParameter.gameMode,
                m_startParameter.weapon,
                m_startParameter.ammo,
                m_startParameter.freeHuntBuff,
                m_startParameter.taskSource,
            onEnterLocationResponse));
        }

        private void createUI()
        {
            m_view = new ViewLoadLocation();
            // Keeps the screen awake during loading; destroyUI restores the system setting.
            Screen.sleepTimeout = SleepTimeout.NeverSleep;
        }

        private void destroyUI()
        {
            if (m_view != null)
            {
                m_view.dispose();
                m_view = null;
            }
            Screen.sleepTimeout = SleepTimeout.SystemSetting;
        }

        /// <summary>
        /// Turns downloader progress into a 0..1 bar value. Nine extra units stand for the three
        /// post-download steps, and each finished step adds three. Example: the downloader reports
        /// (10, 10), so y becomes 19; with no step done the bar shows 10/19 ≈ 0.53, and with all
        /// three steps done it shows 19/19 = 1.
        /// </summary>
        private void updateGuiProgress()
        {
            Vector2 progress = m_assetDownloader.Progress;
            progress.y += 9; //keep 3 separators at the end;

            if (m_weatherLoaded) progress.x += 3;
            if (m_locationPreparedToPlay) progress.x += 3;
            if (m_playerPreparedToPlay) progress.x += 3;

            m_view.progress = progress.x / progress.y;
        }
        
        /// <summary>
        /// base.update runs first so invasive notifications and the top bar are handled, then the
        /// downloader is advanced before its state is read.
        /// </summary>
        public override void update()
        {
            base.update();
            m_assetDownloader.Update();

            if (m_enteringLocation != null && !m_loadLocationEndCalled)
            {
                // Any downloader state other than the three handled ones throws.
                switch (m_assetDownloader.State)
                {
                    case BundleDownloader.EState.DOWNLOADING:
                        updateGuiProgress();
                        break;

                    case BundleDownloader.EState.FINISHED:
                        // loadLocationEnd then recomputes the bar through updateGuiProgress, so
                        // the final value comes from the three step flags.
                        m_view.progress = 1.0f;
                        Network.AskQuery(new ClientConnection.MessageEvent().initializeStatsAction(ClientConnection.EnumTypes.StatsActionType.LOCATION_LOADED));
                        loadLocationEnd();
                        m_loadLocationEndCalled = true; //prevents switching to this state twice
                        m_stateMode = ELoadMode.LOCATION_PREPARED;
                        Network.AskQuery(new ClientConnection.MessageEvent().initializeStatsAction(ClientConnection.EnumTypes.StatsActionType.LOCATION_PREPARED));
                        break;

                    case BundleDownloader.EState.ERROR:
                        // StartGame.crashed keeps the crash report from being raised again on
                        // later frames while the downloader stays in ERROR.
                        if (!StartGame.crashed)
                        {
                            StartGame.crash(StartGame.CrashType.ASSET_DOWNLOADER_FAILED, "Asset downloader failed to download all models", true);
                        }
                        break;

                    default:
                        throw new Exception("DownloadState?");
                }
            }

            // BUNDLES_LOADING and WAIT_FOR_COUNTDOWN have no case, so nothing happens here in
            // those phases. The countdown phase ends only through the animation callback.
            switch (m_stateMode)
            {
                case ELoadMode.LOCATION_PREPARED:
                    // duelId -1, the default, means this is not a duel.
                    if (m_startParameter.duelId != -1)
                    {
                        var historicalDuelInfo = Model.GameContext.Get.duelManager.getHistoricalDuelInfo(m_startParameter.duelId);
                        // In a duel, LOAD_MINIGAME means this player has finished loading: PLAYING
                        // is sent to the duel manager and the view waits for the other player.
                        if (historicalDuelInfo.state == ClientConnection.EnumTypes.EDuelState.LOAD_MINIGAME)
                        {
                            m_stateMode = ELoadMode.WAIT_FOR_DUEL_PLAYING;
                            Model.GameContext.Get.duelManager.sendState(ClientConnection.EnumTypes.EDuelState.PLAYING);
                            m_view.tapToContinue = true;
                            m_view.setSplashText(ViewLoadLocation.ESplashText.WAIT_FOR_OTHER_PLAYER);
                            Debug.Log ("location prepared so waiting for other player................");
                        }
                        else if (historicalDuelInfo.state == ClientConnection.EnumTypes.EDuelState.QUIT)
                        {
                            displayOpponentQuitPopup();
                        }
                    }
                    else
                    {
                        // Showing the tap prompt is deferred to the WAIT_FOR_TOUCH case on the
                        // next update.
                        m_showWaitForTap = true;
                        m_stateMode = ELoadMode.WAIT_FOR_TOUCH;
                    }
                    break;

                case ELoadMode.WAIT_FOR_DUEL_PLAYING:
                    var historicalDuelState = Model.GameContext.Get.duelManager.getHistoricalDuelInfo(m_startParameter.duelId);
                    // Once the duel reads PLAYING, the 3-2-1 animation is enabled, and its end
                    // callback on321AnimationEnd moves on to play.
                    if (historicalDuelState.state == ClientConnection.EnumTypes.EDuelState.PLAYING)
                    {
                        m_view.tapToContinue = false;
                        m_stateMode = ELoadMode.WAIT_FOR_COUNTDOWN;
                        m_view.connector.animationCallback321.listener = on321AnimationEnd;
                        m_view.connector.animationCallback321.gameObject.SetActive(true);
                        Debug.Log ("duel becomes ready to play, so starting countdown................"); 
                    }
                    else if (historicalDuelState.state == ClientConnection.EnumTypes.EDuelState.QUIT)
                    {
                        displayOpponentQuitPopup();
                    }
                    break;

                case ELoadMode.WAIT_FOR_TOUCH:
                    // Setting tapToContinue right after adding the listener makes this condition
                    // false on later frames, so the listener is added only once.
                    if (m_showWaitForTap && !m_view.tapToContinue)
                    {
                        m_view.addTapToContinueListener(tappedToContinue);
                        m_view.tapToContinue = true;
                        m_view.setSplashText(ViewLoadLocation.ESplashText.TAP_TO_CONTINUE);
                    }
                    break;
            }
        }

        /// <summary>
        /// Offers a single green button, which leads to the duel result through
        /// goToStateDuelFinish.
        /// </summary>
        protected void displayOpponentQuitPopup()
        {
            StartParameterDisplayPopup parameter = new StartParameterDisplayPopup();
            parameter.header = Model.Common.GetText("duel.opponent.quit.popup.header");
            parameter.label = Model.Common.GetText("duel.opponent.quit.popup.desc");
            parameter.labelButtonGreen = Model.Common.GetText("info.window.button");
            parameter.iconType = Gui.ViewConnectorPopup.EIconType.DUEL_WON;
            parameter.showButtonGreen = true;
            parameter.showButtonGold = false;
            parameter.showButtonRed = false;
            parameter.onPressGreen = () => {goToStateDuelFinish(); };
            pushState<StateDisplayPopup> (parameter);
        }
        
        /// <summary>
        /// The input debounce drops repeated presses that come within the lock time. Otherwise it
        /// pops back to ChooseRegion and then pushes the duel result with a next button; both
        /// transitions go onto the state machine's command queue in that order.
        /// </summary>
        private void goToStateDuelFinish()
        {
            if (ShouldAcceptInput())
            {
                UpdateLastInputTimestamp();
                popStatesUntil<ChooseRegion>();
                pushState<StateDuelFinished>(new StateDuelFinished.CustomStartParameter { showButtonNext = true });
            }
        }

        /// <summary>
        /// Duel path: the countdown has ended. setState replaces this state with the play state for
        /// the game mode, and modes other than FREEHUNT and RUNHUNT throw.
        /// </summary>
        private void on321AnimationEnd()
        {
            StartParameterPlayLocation parameters = new StartParameterPlayLocation
                {
                    gameMode = m_startParameter.gameMode,
                    taskSource = m_startParameter.taskSource,
                    location = m_startParameter.location,
                    enterLocationResponse = m_enteringLocation,
                    weapon = m_startParameter.weapon,
                    ammo = m_startParameter.ammo,
                    freeHuntBuff = m_startParameter.freeHuntBuff,
                    quest = findCurrentPlayQuest()
                };

            switch (m_startParameter.gameMode)
            {
                case ClientConnection.EnumTypes.GameMode.FREEHUNT:
                    setState<FreehuntPlayLocationState>(parameters);
                    break;

                case ClientConnection.EnumTypes.GameMode.RUNHUNT:
                    setState<RunhuntPlayLocationState>(parameters);
                    break;

                default:
                    throw new Exception("Mission mode is disabled");
            }

            Model.GameContext.Get.localGameEvents.dispatchEvent(new Model.SoundEvent_LocationInstantiated(){gameMode = m_startParameter.gameMode});
        }

        /// <summary>
        /// Non-duel path. It acts only in WAIT_FOR_TOUCH; in any other phase it logs and returns.
        /// The listener is removed before the state changes, so a second tap cannot start play
        /// twice.
        /// </summary>
        private void tappedToContinue()
        {
            if (m_stateMode != ELoadMode.WAIT_FOR_TOUCH)
            {
                Debug.Log ("How did it happened?");
                return;
            }

            m_view.removeTapToContinueListener(tappedToContinue);

            StartParameterPlayLocation parameters = new StartParameterPlayLocation
            {
                gameMode = m_startParameter.gameMode,
                taskSource = m_startParameter.taskSource,
                location = m_startParameter.location,
                enterLocationResponse = m_enteringLocation,
                weapon = m_startParameter.weapon,
                ammo = m_startParameter.ammo,
                freeHuntBuff = m_startParameter.freeHuntBuff,
                quest = findCurrentPlayQuest()
            };

            switch (m_startParameter.gameMode)
            {
                case ClientConnection.EnumTypes.GameMode.FREEHUNT:
                    setState<FreehuntPlayLocationState>(parameters);
                    break;

                case ClientConnection.EnumTypes.GameMode.RUNHUNT:
                    setState<RunhuntPlayLocationState>(parameters);
                    break;

                default:
                    throw new Exception("Mission mode is disabled");
            }

            Model.GameContext.Get.localGameEvents.dispatchEvent(new Model.SoundEvent_LocationInstantiated(){gameMode = m_startParameter.gameMode});
        }

        public override void finish()
        {
            // The UI is destroyed before base.finish, which unsubscribes from the top bar and
            // hides it.
            destroyUI();
            base.finish();
        }

        public override void hide()
        {
            base.hide();
            m_view.visible = false;
        }

        public override void unhide()
        {
            m_view.visible = true;
            base.unhide();
        }

        /// <summary>
        /// Runs when the server answers the enter request. Cameras are switched off and unused
        /// Unity resources are released before the new bundles are queued.
        /// </summary>
        private void onEnterLocationResponse(ClientConnection.EnterLocationResponse enterLocation)
        {
            StartGame.Get.camerasActive = false;
            Resources.UnloadUnusedAssets();

            downloadAssetsForLocation(enterLocation);
            downloadAssetsForAnimals(enterLocation);
            downloadAssetsForWeapon();
            downloadAssetsForBuffs();
            
            m_assetDownloader.unloadUnused();
            updateGuiProgress();
            
            // Assigned last, so update starts reading the downloader only after every asset for
            // this location has been added.
            m_enteringLocation = enterLocation;
        }

        /// <summary>
        /// The weather is picked the same way in loadLocationEnd, so the cubemap downloaded here
        /// matches the one used when the location is built. With the server disabled, the local
        /// setup's default weather is used, or SUNNY when there is no local setup.
        /// </summary>
        private void downloadAssetsForLocation(ClientConnection.EnterLocationResponse enterLocation)
        {
            ClientConnection.EnumTypes.Weather weather;
            if (StartGame.Get.disableServer)
            {
                if (StartLocalGame.Get != null)
                {
                    weather = StartLocalGame.Get.DefaultWeather;
                }
                else
                {
                    weather = ClientConnection.EnumTypes.Weather.SUNNY;
                }
            }
            else
            {
                weather = (ClientConnection.EnumTypes.Weather) enterLocation.weather;
            }
            Locations.WeatherModel cubemap;
            // A location without a cubemap for this weather just downloads no cubemap.
            if (m_loadingLocation.cubeMaps.TryGetValue(weather, out cubemap))
            {
                m_assetDownloader.Add(cubemap, true);
            }
            m_assetDownloader.Add(m_loadingLocation, true);
        }
        
        private void downloadAssetsForAnimals (ClientConnection.EnterLocationResponse enterLocation)
        {
            var animalsInLocation = new List<Animals.Animal>();

            // A null unlock list means every animal used by the location is loaded; otherwise only
            // the listed ids are. Example: ids 3 and 99, with 99 not in the animal dictionary,
            // queue only animal 3 and log a warning for 99.
            if (enterLocation.unlockedAnimalsForCurrentQuest == null)
            {
                animalsInLocation.AddRange(m_loadingLocation.UsedAnimals());
            }
            else
            {
                foreach (uint id in enterLocation.unlockedAnimalsForCurrentQuest)
                {
                    Animals.Animal animal;
                    if (Animals.Animal.Dictionary.TryGetValue((int) id, out animal))
                    {
                        animalsInLocation.Add(animal);
                    }
                    else
                    {
                        Log.Warning ("unknown animal id in unlocked: " + (int) id);
                    }
                }
            }
            
            for (int i = 0; i < animalsInLocation.Count; ++i)
            {
                m_assetDownloader.Add(animalsInLocation[i], true);
            }
        }
        

        private void downloadAssetsForWeapon()
        {
            // With localGfx set, every item in the dictionary is queued instead of only the chosen
            // weapon and ammo.
            if (StartGame.Get.localGfx)
            {
                foreach (Items.Item item in Items.Item.Dictionary.Values)
                {
                    m_assetDownloader.Add(item, true);
                }
            }
            else
            {
                // default weapon and ammo is already checked at gamestate SetupPreplayState
                if (m_startParameter.weapon == null)
                {
                    throw new System.SystemException("you cannot enter location with empty weapon");
                }
                Items.Weapon weapon = m_startParameter.weapon;
                m_assetDownloader.Add(weapon, true);
                // All upgrades of the chosen weapon are queued too, and the ammo after them. A
                // null weapon or ammo throws.
                foreach (Items.Upgrade upgrade in WeaponUpgrades.WeaponUpgradeUtils.getAllUpgrades(weapon))
                {
                    m_assetDownloader.Add(upgrade, true);
                }
                if (m_startParameter.ammo == null)
                {
                    throw new System.SystemException("you cannot enter location with empty ammo");
                }
                m_assetDownloader.Add(m_startParameter.ammo, true);
            }
        }
        
        private void downloadAssetsForBuffs()
        {
            // Walks every EquipmentBuffType value and queues only the buffs that findEquipmentBuff
            // returns.
            foreach(ClientConnection.EnumTypes.EquipmentBuffType bufferType in Enum.GetValues(typeof(ClientConnection.EnumTypes.EquipmentBuffType)))
            {
                var buff = Items.Item.findEquipmentBuff(bufferType);
                if (buff != null)
                {
                    m_assetDownloader.Add(buff, true);
                }
            }
        }

        /// <summary>
        /// Runs once, in the frame the downloads finish, and does all three post-download steps,
        /// raising the bar by three units after each one.
        /// </summary>
        private void loadLocationEnd()
        {
            updateGuiProgress();

            ClientConnection.EnumTypes.Weather weather;
            if (StartGame.Get.disableServer)
            {
                if (StartLocalGame.Get != null)
                {
                    weather = StartLocalGame.Get.DefaultWeather;
                }
                else
                {
                    weather = ClientConnection.EnumTypes.Weather.SUNNY;
                }
            }
            else
            {
                weather = (ClientConnection.EnumTypes.Weather)m_enteringLocation.weather;
            }

            // An existing active location is reused when it has the same location and weather; any
            // difference, or no active location, instantiates a new one.
            if (ActiveLocation.Get == null || ActiveLocation.Get.Location != m_loadingLocation || ActiveLocation.Get.weather != weather)
            {
                // Only the first location this instance loads, and only with localGfx, is built
                // with components.
                bool instantiateWithComponents = StartGame.Get.localGfx && m_firstLocation;
                ActiveLocation.instantiate(m_loadingLocation, instantiateWithComponents, weather);
            }
            ActiveLocation.Get.setEnterLocationResponse(m_enteringLocation);

            m_weatherLoaded = true;

            createPlayerOnLocation(ActiveLocation.Get.locationBehaviour);
            m_firstLocation = false;

            updateGuiProgress();
            // The location's player position index is set before preparePlayerToPlay asks it for
            // the initial position and rotation.
            prepareLocationToPlay();

            m_locationPreparedToPlay = true;

            updateGuiProgress();
            preparePlayerToPlay();

            m_playerPreparedToPlay = true;

            updateGuiProgress();

        }

        /// <summary>
        /// With the server disabled, the index comes from the local setup, or 0 without one;
        /// otherwise it comes from the quest the server drew.
        /// </summary>
        private void prepareLocationToPlay()
        {
            int playerPositionIndex = 0;
            if (StartGame.Get.disableServer)
            {
                if (StartLocalGame.Get != null)
                {
                    playerPositionIndex = StartLocalGame.Get.playerPositionIndex;
                }
            }
            else
            {
                Quest quest = findCurrentPlayQuest();
                playerPositionIndex = quest.playerPositionIndex;
            }
            ActiveLocation.Get.setPlayerPositionIndex(playerPositionIndex);
        }

        /// <summary>
        /// Matches the server's drawnQuestId against the location's quest list for the game mode.
        /// It returns null when nothing matches or the mode is not handled, and throws for MISSION.
        /// m_enteringLocation must already be set.
        /// </summary>
        private Quest findCurrentPlayQuest()
        {
            switch (m_startParameter.gameMode)
            {
                case ClientConnection.EnumTypes.GameMode.MISSION:
                    throw new System.Exception ("Mission mode is disabled");

                case ClientConnection.EnumTypes.GameMode.FREEHUNT:
                    foreach (Quest q in m_startParameter.location.freeHuntQuests)
                    {
                        if (q.Id == m_enteringLocation.drawnQuestId)
                        {
                            return q;
                        }
                    }
                    return null;

                case ClientConnection.EnumTypes.GameMode.RUNHUNT:
                    foreach (Quest q in m_startParameter.location.runHuntQuests)
                    {
                        if (q.Id == m_enteringLocation.drawnQuestId)
                        {
                            return q;
                        }
                    }
                    return null;
            }
            return null;
        }

        ///<summary>
        /// Prepares player for gameplay, after all assets are loaded. Performs player positioning, readjustment of
        /// quests locations, etc.
        ///</summary>
        private void preparePlayerToPlay()
        {
            // The Player component sits on the main camera, and its settings are read before it is
            // positioned.
            Player player = StartGame.Get.MainCamera.GetComponent<Player>();
            player.readSettings();

            Vector3 playerPosition;
            Quaternion playerRotation;
            ActiveLocation.Get.initialPositionRotation(out playerPosition, out playerRotation);
            player.setPositionRotation(playerPosition, playerRotation, true);
            player.applyRotationBlock(true);
            // The rotation block is applied before playLocationBegin gets the chosen weapon and
            // ammo.
            player.playLocationBegin(m_startParameter.weapon, m_startParameter.ammo);
        }
        
        private void createPlayerOnLocation(LocationBehaviour locationBehaviour)
        {
        }

        /// <summary>
        /// Keeps the top bar hidden during loading, both in start and in unfreeze.
        /// </summary>
        protected override bool isTopbarOn()
        {
            return false;
        }
        
        /// <summary>
        /// Start values for this state. useTicket and taskSource are not set by the constructor and
        /// must be assigned separately. duelId -1 means not a duel.
        /// </summary>
        public class CustomStartParameters : SimpleStateMachine.StartParameter
        {
            public Locations.Location location;
            public ClientConnection.EnumTypes.GameMode gameMode;
            public Items.Weapon weapon;
            public Items.Ammo   ammo;
            public bool useTicket;

            public Items.FreeHuntBuff freeHuntBuff;
            public ClientConnection.EnumTypes.ETaskSource taskSource;

            public int duelId = -1;

            public CustomStartParameters(Locations.Location location, ClientConnection.EnumTypes.GameMode gameMode, Items.Weapon weapon, Items.Ammo ammo, Items.FreeHuntBuff freeHuntBuff, int duelId)
            {
                this.location = location;
                this.gameMode = gameMode;
                this.weapon = weapon;
                this.ammo = ammo;
                this.freeHuntBuff = freeHuntBuff;
                this.duelId = duelId;
            }
        }

        /// <summary>
        /// Load phases in the order update moves through them. After LOCATION_PREPARED, a duel goes
        /// through WAIT_FOR_DUEL_PLAYING and WAIT_FOR_COUNTDOWN, and any other game goes to
        /// WAIT_FOR_TOUCH.
        /// </summary>
        enum ELoadMode
        {
            BUNDLES_LOADING,
            LOCATION_PREPARED,
            WAIT_FOR_DUEL_PLAYING,
            WAIT_FOR_TOUCH,
            WAIT_FOR_COUNTDOWN,
        }
    }
}
