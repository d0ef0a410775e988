/*
 * Runs the play phase inside a location as a state on the game's state machine. start builds
 * several pieces from the StartParameterPlayLocation: the task observer, mission timer, HUD, event
 * listeners and culling. update then drives the location, player, mission timer, queued
 * quest-finished notifications and input every frame. finish tears these down in roughly reverse
 * order and sends a region state query. Pausing is tracked by m_updateMissionTimer, which gates
 * timer updates, while freeze, unfreeze, hide and unhide mostly toggle UI and raise pause events.
 * Subclasses decide which animal events end the mode, whether creatures may spawn and how finished
 * quest notifications are handled.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using GameStates;
using Model;
using GameInput;
using Locations;
using Gui;
using Items;
using InvasiveNotifications;
using Missions;
using ClientConnection;
using EnumTypes = ClientConnection.EnumTypes;
using Common = Model.Common;
using Quest = Missions.Quest;
using Task = Missions.Task;

namespace GameStates
{
    public abstract class AbstractPlayLocationState : MouseLookState
    {
		/// <summary>
		/// Static so averageFps can be read without a state reference; created in start and nulled
		/// in finish, so averageFps reports 0 outside play.
		/// </summary>
		private static FpsAccumulator m_fps;
		public  static float averageFps { get { return m_fps != null ? m_fps.averageFps : 0; } }

		/// <summary>
		/// Set to the running play state in start and cleared in finish, so it is null whenever no
		/// location is being played.
		/// </summary>
		public static AbstractPlayLocationState currentPlayState;
		/// <summary>
		/// Global switch combined with the in-state flag in setInStateUIVisible; while false the
		/// HUD stays hidden even when this state shows its UI.
		/// </summary>
		public static bool hudVisible = true;
   		
        public AbstractPlayLocationState()
            : base()
        {		
			m_hideAncestors = true;
	        name = "minigame";
        }

		/// <summary>
		/// The game counts as paused exactly when per-frame mission timer updates are switched off.
		/// </summary>
		public bool isGamePaused()
		{
			return !m_updateMissionTimer;
		}
		
		/// <summary>
		/// Acts only on the first call while running: it stops timer updates, flags the GUI as
		/// paused and pauses the timer.
		/// </summary>
		public void pauseGame()
		{
			if(m_updateMissionTimer)
			{
				m_updateMissionTimer = false;
				LetsHuntGUI.Get.Paused = true;
				m_missionTimer.pause();
			}
		}
		
		/// <summary>
		/// Acts only while paused; it clears the GUI pause flag and re-enables the
		/// updateMissionTimer call in update.
		/// </summary>
		public void unpauseGame()
		{
			if(!m_updateMissionTimer)
			{
				LetsHuntGUI.Get.Paused = false;
				m_updateMissionTimer = true;
			}
		}
		
		public Missions.TaskStateObserver taskStateObserver {
			get { return m_taskStateObserver; }
		}
		
		/// <summary>
		/// currentPlayState is set and the game unpaused before base.start runs. The parameter must
		/// be a StartParameterPlayLocation: any other type casts to null, and the following lines
		/// dereference it.
		/// </summary>
		public override void start(SimpleStateMachine.StartParameter parameter) 
		{
			currentPlayState = this;
			
			// Notifications stay off for the whole play session and are switched back on in
			// finish.
			GameContext.Get.notificationManager.enabled = false;
			
			unpauseGame();
			
            base.start(parameter);
            m_startParameter = parameter as StartParameterPlayLocation;
			m_finishedMode = false;

            ViewFallbackBackground.get.hideBackground();
			//load mission
			m_taskStateObserver = new TaskStateObserver(m_startParameter.enterLocationResponse.drawnTasksIds);
			m_showInvasiveNotifications = false;
			// Drops quest-finished notifications left from earlier play, so handleEndOfPlay only
			// sees ones raised in this session.
			GameContext.Get.questFinishedNotificationsQueue.clear();

			initializeMissionTimer();

			createUI();
            showUI();
            setInStateUIVisible(true);
			
			ActiveLocation.Get.awake();
			// Both listeners are removed in finish; start and finish must stay paired or repeated
			// plays would register duplicates.
			GameContext.Get.localGameEvents.addListener(onLocalGameEvent);
			GameContext.Get.localGameEvents.addListener(onGameEvent_LocationRecordsReceived);
			
			// The options hint moves from NOT_SHOWED to SHOWING once, and the tooltip appears only
			// while the state is still SHOWING.
			if (GameSettings.GameSettingsManager.Get.gameSettingsHintState == GameSettings.GameSettingsHintState.NOT_SHOWED)
				GameSettings.GameSettingsManager.Get.gameSettingsHintState = GameSettings.GameSettingsHintState.SHOWING;
			ViewTopBar.showOptionsTooltip = GameSettings.GameSettingsManager.Get.gameSettingsHintState == GameSettings.GameSettingsHintState.SHOWING;


            // A fresh accumulator for each session, so averages from earlier plays are not carried
            // over.
            m_fps = new FpsAccumulator();
            m_cullingManager.onStartLocation(m_startParameter.location.Xmlid);
			StartGame.Get.requestKeyEvents();
        }

		public EnumTypes.ETaskSource taskSource() { return m_startParameter.taskSource; }

		/// <summary>
		/// Per-frame order: the location and player advance first, then the mission timer (only
		/// when not paused), then at most one queued quest notification, input, FPS, HUD and
		/// reticle, and culling last.
		/// </summary>
		public override void update() 
		{
			base.update();
			
			bool allowCreatures = spawningAnimalsAllowed();
			ActiveLocation.Get.update(allowCreatures);
			Player.Get.updateGame();
			Player.Get.updateFieldOfView();
			if(m_updateMissionTimer)
			{
				updateMissionTimer();
			}

			handleEndOfPlay();

            parsePlayerInput();

            if (m_fps != null)
                m_fps.update();

			viewGameHud.refresh();
			ViewReticle.Get.update();
            
            m_cullingManager.onUpdateLocation();
		}

		/// <summary>
		/// Losing focus opens the options screen through the same input-throttled path as the
		/// options button.
		/// </summary>
		protected override void onLostFocus()
		{
			base.onLostFocus();
			showOptions();
		}

		/// <summary>
		/// Returns false for this state; pausing play is tracked separately through pauseGame and
		/// unpauseGame.
		/// </summary>
		protected override bool doesStatePausesTheGame() 
		{
			return false;
		}

        private void showOptions()
        {
			// Guarded by ShouldAcceptInput, and the input timestamp is refreshed before the
			// options state is pushed.
			if (ShouldAcceptInput())
			{
				UpdateLastInputTimestamp ();

				DisplayMiniGameOptions.CustomStartParameter parameter = new DisplayMiniGameOptions.CustomStartParameter();
				parameter.playerID = PlayerInfo.Get.profile.PortalId;
				parameter.showGooglePlayGamesLogin = false;
				parameter.loginText = string.Empty;
				pushState<DisplayMiniGameOptions>(parameter, false);
			}
        }
		
		/// <summary>
		/// Handles at most one notification per frame, oldest first; the rest wait in the queue for
		/// later frames.
		/// </summary>
		private void handleEndOfPlay()
		{
			if (GameContext.Get.questFinishedNotificationsQueue.needToShow())
			{
				QuestFinishedNotificationsQueue.Notification notification = GameContext.Get.questFinishedNotificationsQueue.popOldest();
				handleFinishedNotification(notification);
			}
		}

		/// <summary>
		/// Subclass hook that receives each notification popped in handleEndOfPlay.
		/// </summary>
		protected abstract void handleFinishedNotification(QuestFinishedNotificationsQueue.Notification notification);
		
		/// <summary>
		/// Subclass decides whether an animal event ends the game mode; a true result sets
		/// m_finishedMode, which stops the mission timer from advancing.
		/// </summary>
		protected abstract bool isGameModeFinishedByEvent(GameEvent_Animal gameEv);

		/// <summary>
		/// Read every frame and passed to ActiveLocation.update.
		/// </summary>
		protected abstract bool spawningAnimalsAllowed();
		
		/// <summary>
		/// The listener receives every local event, so other event types are ignored and only the
		/// latest records are kept.
		/// </summary>
		private void onGameEvent_LocationRecordsReceived(GameEvent ev)
		{
			GameEvent_LocationRecordsReceived gameEvent = ev as GameEvent_LocationRecordsReceived;
			if (gameEvent != null)
			{
				m_records = gameEvent.records;
			}
		}

        private void parsePlayerInput()
        {
			if (InputManager.instance.getButtonDown(Inputs.Buttons.TOGGLE_OPTIONS))
			{
                showOptions();
			}
			// The weapon upgrade shortcut only works when StartGame.localGfx is set; with nothing
			// equipped, the screen opens with a null weapon.
			if (StartGame.Get.localGfx && InputManager.instance.getButtonDown(Inputs.Buttons.DEBUG_WEAPON_UPGRADE))
            {
				Weapon weapon = null;
                if (Player.Get.equipped != null)
                    weapon = Player.Get.equipped.weapon;

                pushState<DisplayWeaponUpgrades>(new StartParameterDisplayWeaponUpgrade() 
                {
                    region = m_startParameter.location.Region,
                    weaponToShow = weapon
                }, false);
            }
        }

		/// <summary>
		/// Teardown mirrors start: listeners are removed, the HUD is hidden and disposed, and the
		/// location is put to sleep. A leave event and a region state query go out before the
		/// statics are cleared, and base.finish runs last.
		/// </summary>
		public override void finish() 
		{
			Player.Get.playLocationEnd();
			
			GameContext.Get.notificationManager.enabled = true;
			
			GameContext.Get.localGameEvents.removeListener(onLocalGameEvent);
			GameContext.Get.localGameEvents.removeListener(onGameEvent_LocationRecordsReceived);
			disposeMissionTimer();
			hideUI();
			destroyUI();
			ActiveLocation.Get.sleep();

			GameContext.Get.localGameEvents.dispatchEvent(new GameEvent_LeaveLocation());

			Network.AskQuery(new MessageRegionState(m_startParameter.location.Region, null));
			m_taskStateObserver.dispose();

			m_fps = null;
			currentPlayState = null;

			base.finish();
		}
        
		/// <summary>
		/// Pauses the mission timer directly rather than through pauseGame, so m_updateMissionTimer
		/// and the GUI pause flag stay unchanged while frozen.
		/// </summary>
		public override void freeze() 
		{
			m_missionTimer.pause();
		    
			hideUI();
            setInStateUIVisible(false);
			
			GameContext.Get.localGameEvents.dispatchEvent(new GameEvent_GamePaused());
			
			base.freeze();
		}
        
		/// <summary>
		/// Restores the UI after base.unfreeze and raises the unpause event. The FPS accumulator
		/// skips its next update, and open buff info panels are closed.
		/// </summary>
		public override void unfreeze() 
		{			
            base.unfreeze();
        	showUI();
            setInStateUIVisible(true);

			GameContext.Get.localGameEvents.dispatchEvent(new GameEvent_GameUnpaused());
			
            if (m_fps != null)
                m_fps.ignoreNextUpdate();
			StartGame.Get.requestKeyEvents();
			if(viewGameHud != null)
			{
				viewGameHud.hideAllBuffInfo();
			}
		}

		/// <summary>
		/// base.hide runs before the play UI is hidden, while unhide shows the UI before calling
		/// base.unhide.
		/// </summary>
		public override void hide()
		{
			base.hide();
			hideUI();
		}

		public override void unhide()
		{
			showUI();
			base.unhide();
			if(viewGameHud != null)
			{
				viewGameHud.hideAllBuffInfo();
			}
			
		}
		
		/// <summary>
		/// Built in start from the drawn task ids and disposed in finish.
		/// </summary>
		protected Missions.TaskStateObserver m_taskStateObserver;
		
		protected StartParameterPlayLocation m_startParameter;
		
        private ViewTimeProgress m_viewTimer;
        protected ViewGameHud viewGameHud;
        /// <summary>
        /// Callback handed to ViewGameHud; empty here, and subclasses override it to react to HUD
        /// actions.
        /// </summary>
        protected virtual void onHudAction(ViewGameHud.HudAction action)
        {
        }

        /// <summary>
        /// Builds the HUD from the start parameter. The free-hunt progress widget appears only in
        /// FREEHUNT mode, and the buff widget only when a buff was also chosen. The ammo icon,
        /// damage info, perk slots and countdown view are then set up.
        /// </summary>
        private void createUI()
        {
            HandleToCurrentLocationGUIBackground.hideFallbackBackground();
            HandleToCurrentLocationGUIBackground.hideLocationBackground();

            viewGameHud = new ViewGameHud(m_startParameter.gameMode, onHudAction);
			viewGameHud.connector.progressFreeHuntParent.SetActive(m_startParameter.gameMode == EnumTypes.GameMode.FREEHUNT);
			bool showBuff = m_startParameter.gameMode == EnumTypes.GameMode.FREEHUNT && m_startParameter.freeHuntBuff != null;
			viewGameHud.connector.freeHuntBuffParent.SetActive(showBuff);
			if(showBuff)
			{
				viewGameHud.connector.freeHuntBuffImage.bundle = m_startParameter.freeHuntBuff;
				viewGameHud.connector.freehuntBuffTooltip.createTooltip = createGameHudTooltip(Common.GetText("gamehud.tooltip.bait.name"));
			}
			viewGameHud.connector.ammoImage.bundle = m_startParameter.ammo;
			viewGameHud.connector.ammoPackageTooltip.createTooltip = createGameHudTooltip(Common.GetText("gamehud.tooltip.ammo.name"));

            // No additional damage when Ammo is "Standard"
            if (m_startParameter.ammo.ammoType == 1u)
            {
                viewGameHud.connector.ammoInfoObject.SetActive(false);
            }
            else
            {
                // Example: a body damage multiplier of 1.25 gives (1.25 - 1) * 100 = 25, shown as
                // "25 %"; a multiplier below 1 gives a negative percentage.
                float multiplier = m_startParameter.ammo.damageMod[EnumTypes.ShootingTarget.BODY];
                int ammoModifier = (int)Math.Round((multiplier - 1.0f) * 100.0f);
                viewGameHud.connector.ammoInfoText.text = Common.GetText("gamehud.short.ammo.info").Replace("{damage}", ammoModifier.ToString() + " %");
            }

            createPerks();

            // The countdown view gets miniGameCountdownToEnd from settings, with 20 as the default
            // passed to getInt.
            m_viewTimer = new ViewTimeProgress(viewGameHud, ModelSettings.get.getInt("miniGameCountdownToEnd", 20));
        }

        /// <summary>
        /// Fills the three HUD perk slots with the weapon's attached perks in order, skipping null
        /// entries. iterator carries over between slots, so each perk is used once. Example:
        /// attached [null, A, null, B] puts A in slot 0 and B in slot 1, and hides slot 2.
        /// </summary>
        private void createPerks()
        {
            PerksManager perksManager = GameContext.Get.perksManager;
            List<Perk> attachedPerks = GameContext.Get.perksManager.getAttachedPerks(m_startParameter.weapon);
            int iterator = 0;
            for (int idx = 0; idx < 3; idx++)
            {
                for (; iterator < attachedPerks.Count && attachedPerks[iterator] == null; ++iterator)
                    ;

                bool isValid = iterator < attachedPerks.Count;
                InjectPrefab currentPerkSlot = viewGameHud.connector.perks[idx];
                currentPerkSlot.transform.parent.gameObject.SetActive(isValid);

                if (isValid)
                {
                    ConnectorPerkMiniSlot component = currentPerkSlot.injectedInstance.GetComponent<ConnectorPerkMiniSlot>();
                    component.fill(attachedPerks[iterator], attachedPerks[iterator].owned);
                    viewGameHud.connector.perkInfoText[idx].text = perksManager.shortPerkDescription(attachedPerks[iterator]);

                    // The tooltip and button of the mini slot are disabled, so the HUD copy is
                    // display-only.
                    component.GetComponent<TooltipOwner>().enabled = false;
                    component.button.enabled = false;

                    ++iterator;
                }
            }
        }

		private void destroyUI()
		{
			viewGameHud.dispose();
		}
		
		private void showUI()
		{
			ViewReticle.Get.visiblePlaying = true;

			ViewPointsManager.Get.gameMode = m_startParameter.gameMode;
			ViewPointsManager.Get.enabled = true;
		}
		
		private void hideUI()
		{
			ViewReticle.Get.visiblePlaying = false;
			ViewPointsManager.Get.enabled = false;
		}

        /// <summary>
        /// Virtual so subclasses can toggle extra widgets; the null check covers calls made before
        /// createUI.
        /// </summary>
        protected virtual void setInStateUIVisible(bool setVisible)
        {
            if (viewGameHud != null)
                viewGameHud.visible = setVisible && hudVisible;
        }
		
		/// <summary>
		/// True while the game is unpaused; read by isGamePaused and used to gate
		/// updateMissionTimer.
		/// </summary>
		private bool m_updateMissionTimer = true;

		protected Locations.LocationRecords m_records = new Locations.LocationRecords();
		protected MissionTimer m_missionTimer = new MissionTimer();
		/// <summary>
		/// Keeps the time-limit-exceeded request to a single send per session; reset in
		/// initializeMissionTimer.
		/// </summary>
		protected bool m_sentQuestTimeLimit;
		protected TaskList m_activeTasks = new TaskList();
		protected TaskList m_allTasksInOrder = new TaskList();
		private ManagePriorityCulling m_cullingManager = new ManagePriorityCulling();
		
		/// <summary>
		/// Set once an animal event ends the mode; after that the timer stops advancing, but expiry
		/// checks and the countdown view still run.
		/// </summary>
		protected bool m_finishedMode;
		
		/// <summary>
		/// Each session starts with a cleared, paused timer and shooting re-enabled, since
		/// updateMissionTimer turns shooting off on expiry.
		/// </summary>
		protected virtual void initializeMissionTimer()
		{
			m_missionTimer.clear();
			m_missionTimer.pause();
			
			m_sentQuestTimeLimit = false;
			ActiveLocation.Get.allowPlayerShooting = true;
		}
		
		/// <summary>
		/// The timer's task limit becomes the lowest limit found among m_activeTasks.
		/// </summary>
		protected void setMissionTimerTaskLimit(List<Task> tasks)
		{
			m_missionTimer.setTaskTimeLimit(m_activeTasks.findLowestLimit());
		}
		
		/// <summary>
		/// Each event type is checked separately, so a single event could reach more than one
		/// branch.
		/// </summary>
		private void onLocalGameEvent(GameEvent gameEv)
		{
			GameEvent_LocationStateChanged lsc = gameEv as GameEvent_LocationStateChanged;
			if (lsc != null)
			{
				handleLocationStateChanged(lsc);
			}
			
			GameEvent_Animal gameEvAnimal = gameEv as GameEvent_Animal;
			if (gameEvAnimal != null && isGameModeFinishedByEvent(gameEvAnimal))
			{
				// Marks the animal as the one that finished the mode and sets m_finishedMode,
				// which stops mission timer advancement.
				gameEvAnimal.animalBehaviour.eventFinishedMode = true;
				m_finishedMode = true;
				
				Log.Info("FRONTEND DETECTED GAME MODE END! Event: " + gameEv + ". Will use it for bullet time.", Log.ECategory.QUEST);
			}

			if(gameEv as GameEvent_NotInvasiveNotification != null)
			{
				GameEvent_NotInvasiveNotification.Hunt hunt = (gameEv as GameEvent_NotInvasiveNotification).hunt;
				if (hunt != null)
				{
                    AnimalBehaviour animal = ActiveLocation.Get.animalById(hunt.huntedAnimal.id);
					// Hunt notifications are queued on the points view for display.
					ViewPointsManager.Get.enqueueEvent(hunt);
				}

				GameEvent_NotInvasiveNotification.ShotButStillAlive shotButAnimalIsLiveNotification = (gameEv as GameEvent_NotInvasiveNotification).shotButStillAlive;
				if (shotButAnimalIsLiveNotification != null)
				{
                    AnimalBehaviour animal = ActiveLocation.Get.animalById(shotButAnimalIsLiveNotification.animalId);
                    // A null lookup result is skipped.
                    if (animal != null)
						animal.hitInfo.shotButStillAliveNotification(shotButAnimalIsLiveNotification);
				}
			}
			
		}

		/// <summary>
		/// Recomputes the active tasks of the mission's current quest, giving an empty list when
		/// there is no mission or quest. The timer limit is reset only when this set differs from
		/// the cached m_activeTasks, which is refilled in place.
		/// </summary>
		private void handleLocationStateChanged(GameEvent_LocationStateChanged locationEvent)
		{
			TaskList allActiveTasks = new TaskList();
			if (m_startParameter.location.mission != null)
			{
				Quest q = m_startParameter.location.mission.current();
				if (q != null) 
				{
					allActiveTasks = q.getActiveTasks();
					m_allTasksInOrder = q.tasksInOrder; // jestli tam jsou nevyřešené, tak ty mají aktuální limit
				}
			}
			
			if (!allActiveTasks.equals(m_activeTasks))
			{
				m_activeTasks.Clear();
				m_activeTasks.AddRange(allActiveTasks);
				setMissionTimerTaskLimit(m_activeTasks);
			}
			
		}
		
		/// <summary>
		/// Advances the timer on real time unless the mode is finished. When any timer expires, it
		/// disables shooting and sends the time-limit request once. It then feeds the countdown
		/// view; without limits secondsLeft stays 0 and timeTotal falls back to 100.
		/// </summary>
		private void updateMissionTimer()
		{
			if (!m_finishedMode)
			{
				m_missionTimer.update(Time.realtimeSinceStartup);
				GameContext.Get.missionDuration = m_missionTimer.getMissionDuration();
			}
			
			if (m_missionTimer.hasAnyTimerExpired() && !m_sentQuestTimeLimit)
			{
				m_sentQuestTimeLimit = true;
				ActiveLocation.Get.allowPlayerShooting = false;
				Network.AskQuery(new MessageQuestTimeLimitExceededRequest(m_startParameter.location.mission, m_startParameter.taskSource));
			}
			
			float secondsLeft = 0;
			float currentLimit = 0;
			if (m_missionTimer.hasLimits())
			{
				secondsLeft = m_missionTimer.secondsLeft();
				currentLimit = m_missionTimer.getLimit();
				
				if (currentLimit > 0 && currentLimit != m_viewTimer.timeTotal)
				{
					Log.Info("Mission timer limit changed: " + currentLimit, Log.ECategory.DEFAULT);
				}
			}
			
			// Truncates to whole seconds and clamps at 0; for example, 9.7 s left shows 9.
			m_viewTimer.timeLeft = Mathf.Max(0, (int)secondsLeft);
			// Fires on every unpaused frame while the mission has a limit and under 10 s remain.
			if (!m_missionTimer.isPaused && m_missionTimer.hasLimits() && secondsLeft < 10){
				GameContext.Get.localGameEvents.dispatchEvent(new GameEvent_ViewTimeProgressAlmostExpired());
			}
			
			if (currentLimit > 0)
			{
				m_viewTimer.timeTotal = currentLimit;
			}
			else
			{
				m_viewTimer.timeTotal = 100;
			}
		}

		private void disposeMissionTimer()
		{
		}

		protected override bool isTopbarOn()
		{
			return false;
		}

        /// <summary>
        /// Returns a factory that builds a new tooltip each time it is invoked; the captured text
        /// is passed through Common.GetText at that moment.
        /// </summary>
        private TooltipOwner.CreateTooltip createGameHudTooltip(string tooltipName)
        {
            string _tooltipName = tooltipName;
            return () => new ViewSimpleTooltip(Common.GetText(_tooltipName));
        }
    }
}
