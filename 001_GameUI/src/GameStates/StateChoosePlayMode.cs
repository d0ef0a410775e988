/*
 * Presents a location's play modes (mission, free hunt, run hunt), lets the player pick one and
 * pushes the follow-up state for it. start first makes sure the location's background bundle is
 * available, downloading it behind a StateWait when needed, and only then does initializeState
 * resolve the initial mode, copy it into map navigation, build the ViewEnterLocation and subscribe
 * to local game events. Input from the view goes through onUserAction and onClickContinue into
 * gotoMode, which reads the mode from the navigation path rather than from m_current_game_mode.
 * View refreshes requested by unhide and unfreeze are applied later in update, and finish hides
 * and disposes the view and removes the event listener.
 */
using UnityEngine;
using Gui;
using System.Collections.Generic;
using System.Linq;
using Model;
using Animals;
using RegionMap;
using Locations;
using ClientConnection;
using SimpleStateMachine;
using Items;
using EnumTypes = ClientConnection.EnumTypes;
using Animal = Animals.Animal;
using AssetBundle = UnityEngine.AssetBundle;
using ChallengeState = Locations.ChallengeState;
using Common = Model.Common;
using Item = Items.Item;

namespace GameStates
{
	public class StateChoosePlayMode : LetsHuntState
	{
		public const int TICKET_COST = 1;

		// Input parameters.
		StartParameterStateChoosePlayMode m_startParameter = null;
		/// <summary>
		/// Null means no playable mode; calculateCurrentMode sets it back to null when the
		/// requested mode is not playable, and leaves it null when no mode is playable.
		/// </summary>
		EnumTypes.GameMode? m_current_game_mode = null;

		// UI.
		bool scheduleUpdateUI = false;
		/// <summary>
		/// Created in createUI and set to null by disposeUI; showUI, hideUI and updateUI do nothing
		/// while it is null.
		/// </summary>
		ViewEnterLocation m_view = null;
		/// <summary>
		/// When true, hide and unhide also hide and show the view; when unhide finds it false, it
		/// skips the show once and sets it back to true.
		/// </summary>
		bool m_triggerHideUIAtFreeze = true;

		public StateChoosePlayMode() 
		{
			name = "choose_play_mode";
			takePrevStateScreenshot = true;
		}

		public override void start(StartParameter parameter)
		{
			base.start(parameter);
			// The cast yields null for any other parameter type, and m_startParameter is
			// dereferenced right below, so callers must pass a StartParameterStateChoosePlayMode.
			m_startParameter = parameter as StartParameterStateChoosePlayMode;

			Log.Info("Checking if background bundle is loaded", Log.ECategory.NETWORK);
			// The background counts as ready if it ships locally or its bundle is already loaded;
			// otherwise initialization waits for the download.
			if(!AssetsInResources.AssetsInResourcesManager.Get.isLocal(m_startParameter.location.backgroundBundle.bundleName) &&
				 BundlesManager.Get.getAssetBundle(m_startParameter.location.backgroundBundle.bundleName) == null)
			{
				// StateWait sits on top during the download; the callback pops back to this state
				// before initializing, so the view is built while this state is on top.
				pushState<StateWait>();
				BundlesManager.Get.addBundleToDownload(m_startParameter.location.backgroundBundle.bundleName, (AssetBundle bundle) =>
				{
					popStatesUntil<StateChoosePlayMode>();
					Log.Info("Initializing state after background load", Log.ECategory.NETWORK);
					initializeState();
				}, BundlesManager.EDownloadPriority.HIGH);		
			}
			else
			{
				Log.Info("Initializing state immediately", Log.ECategory.NETWORK);
				initializeState();
			}
		}

		private void initializeState()
		{
			// Check for initial mode.
			m_current_game_mode = m_startParameter.mode;
			// Order matters: the mode is validated first, then written into map navigation, and
			// only then is the UI built so it shows the resolved mode.
			calculateCurrentMode();
			setNavMode(m_current_game_mode);

			// Prepare UI.
			createUI();
			showUI();

			// Listen to events to update the UI.
			GameContext.Get.localGameEvents.addListener(onGameEvent);

			// Hide screenshot.
			ViewStateScreenshot.Get.hide();

			// Activate current mode if necessary.
			if (m_startParameter.immediatelyPlay && m_startParameter.finalState != name)
			{
				// When finalState names this state itself, the player stays on this screen instead
				// of being forwarded to a mode.
				gotoMode(true, m_startParameter.weapon, m_startParameter.ammo, m_startParameter.finalState);
			}

			// Writes to m_view without a null check, so it has to run after createUI.
			refreshRequiredTicketsOwnedCount();
		
			// An unmet licence requirement pushes the locked-by-licence state on top of the view
			// that was just built.
			if (m_startParameter.location.requirements.licence != null && !m_startParameter.location.requirements.licence.isMet()
				)
			{
				StartParameterStateLocationLockedByLicence param = new StartParameterStateLocationLockedByLicence();
				param.location = m_startParameter.location;
				pushState<StateLocationLockedByLicence>(param);
			}
		}

		private void calculateCurrentMode()
		{
			// A challenge counts as available when it exists and either is not flagged as a
			// challenge or has not reached the failure, success or skipped end state.
			ChallengeState challenge = m_startParameter.location.getChallenge();

			bool challengeAvailable = challenge != null &&
				                      (!challenge.isChallenge() ||
			                    	   (challenge.state != EnumTypes.EChallengeState.FAILURE_END &&
			                    		challenge.state != EnumTypes.EChallengeState.SUCCESS_END &&
			                    		challenge.state != EnumTypes.EChallengeState.SKIPPED_END));

			bool adventureAvailable = m_startParameter.location.isAdventureAllowed()  || challengeAvailable;
			bool freeHuntAvailable = !m_startParameter.location.isFreeHuntLocked();
		 	bool runHuntAvailable = !m_startParameter.location.isRunHuntLocked();
		
			// Calculate current mode.
			if(m_current_game_mode.HasValue)
			{
				// A requested mode is kept only if it is playable; otherwise it becomes null and
				// is not replaced by another mode.
				if ((m_current_game_mode == EnumTypes.GameMode.MISSION && !adventureAvailable) ||
					(m_current_game_mode == EnumTypes.GameMode.FREEHUNT && !freeHuntAvailable) ||
					(m_current_game_mode == EnumTypes.GameMode.RUNHUNT && !runHuntAvailable))
				{
					m_current_game_mode = null;
				}
			}
			else if(adventureAvailable)
			{
				// With no request, the first playable mode wins in the order mission, free hunt,
				// run hunt; e.g. adventure locked with free hunt open gives FREEHUNT, and with all
				// three closed the value stays null.
				m_current_game_mode = EnumTypes.GameMode.MISSION;
			}
			else if(freeHuntAvailable)
			{
				m_current_game_mode = EnumTypes.GameMode.FREEHUNT;
			}
			else if(runHuntAvailable)
			{
				m_current_game_mode = EnumTypes.GameMode.RUNHUNT;
			}
			
		}

		private void setNavMode(EnumTypes.GameMode? mode)
		{
			// Navigation is only changed for an unlocked location whose play modes are not locked;
			// otherwise m_startParameter.mode keeps its incoming value.
			if( !m_startParameter.location.isLocked() &&
				!GameModeDescription.arePlayModesLocked(m_startParameter.location))
			{
				if(mode.HasValue)
				{
					PlayerInfo.Get.mapNavigation.selectMode(getModeOrItsReplacement(mode.Value));
				}
				else
				{
					// With no resolved mode, automaticallyGoToFurthest selects mission, else the
					// path's current mode is selected again, both through getModeOrItsReplacement.
					if(PlayerInfo.Get.mapNavigation.automaticallyGoToFurthest)
						PlayerInfo.Get.mapNavigation.selectMode(getModeOrItsReplacement(EnumTypes.GameMode.MISSION));
					else
						PlayerInfo.Get.mapNavigation.selectMode(getModeOrItsReplacement(PlayerInfo.Get.mapNavigation.currentPath.mode));
				}	

				// Copies back the mode navigation actually selected, which can differ from the one
				// passed in once a replacement was applied.
				m_startParameter.mode = PlayerInfo.Get.mapNavigation.currentPath.mode;
			}
		}

		// This method is necessary in cases where the mode made available in the location is not known by older clients.
		private EnumTypes.GameMode getModeOrItsReplacement(EnumTypes.GameMode mode)
		{
			// Challenge availability here comes from the challenge's own isAvailable check, not
			// from the end-state test in calculateCurrentMode.
			ChallengeState challenge = m_startParameter.location.state.challengeState;

			bool adventureAvailable = m_startParameter.location.isAdventureAllowed()  || (challenge != null && challenge.isAvailable());
			bool freeHuntAvailable = !m_startParameter.location.isFreeHuntLocked();
			bool runHuntAvailable = !m_startParameter.location.isRunHuntLocked();

			// Each branch returns the requested mode if it is playable, else the next one in a
			// fixed fallback order; the last fallback is returned unchecked, so a fully locked
			// location still yields a mode. Example: RUNHUNT requested, run hunt locked, adventure
			// allowed gives MISSION.
			if(mode == EnumTypes.GameMode.MISSION)
			{
				if(adventureAvailable)
					return EnumTypes.GameMode.MISSION;
				else if(runHuntAvailable)
					return EnumTypes.GameMode.RUNHUNT;
				else
					return EnumTypes.GameMode.FREEHUNT;
			}
			else if(mode == EnumTypes.GameMode.RUNHUNT)
			{
				if(runHuntAvailable)
					return EnumTypes.GameMode.RUNHUNT;
				else if(adventureAvailable)
					return EnumTypes.GameMode.MISSION;
				else
					return EnumTypes.GameMode.FREEHUNT;
			}
			else
			{
				// Every mode other than MISSION and RUNHUNT, FREEHUNT included, takes this branch.
				if(freeHuntAvailable)
					return EnumTypes.GameMode.FREEHUNT;
				else if(adventureAvailable)
					return EnumTypes.GameMode.MISSION;
				else
					return EnumTypes.GameMode.RUNHUNT;	
			}
		}

		public override void update()
		{
			base.update(); // After this line numUpdates is greater than 0.

			// unhide and unfreeze only raise the flag; the refresh runs once on the next update
			// and the flag is cleared first.
			if(scheduleUpdateUI)
			{
				scheduleUpdateUI = false;
				updateUI();
			}
		}

		public override void finish()
		{
			// Hide and dispose the view.
			hideUI();
			// Disposal clears m_view, so any later UI helper calls that check for null do nothing.
			disposeUI();

			// Remove local events listener.
			GameContext.Get.localGameEvents.removeListener(onGameEvent);

			base.finish();
		}

		public override void hide()
		{
			if(m_triggerHideUIAtFreeze)
				hideUI();
			
			base.hide();
		}	

		public override void unhide()
		{
			base.unhide();

			if(m_triggerHideUIAtFreeze)
				showUI();
			else
				m_triggerHideUIAtFreeze = true;
			
			// The refresh itself waits for the next update.
			scheduleUpdateUI = true;
			
			if(m_view != null)
				m_view.refreshActiveState();			

			// Runs each time this state becomes visible again.
			HandleToCurrentLocationGUIBackground.showLocationBackground();
		}
		
		public override void unfreeze()
		{
			base.unfreeze();
			scheduleUpdateUI = true;
		}

		// UI methods.
		private void createUI()
		{
			// Mode changes, mode clicks, species clicks and the debug selector arrive through
			// onUserAction; the next button and the ticket purchase have their own callbacks.
			m_view = new ViewEnterLocation(m_startParameter.location, onUserAction);
			m_view.nextBtn.addListener(onClickContinue);
			m_view.buyTicket.onBuyItem = (Item shopItem) => { gotoBuyTicket(); };

			updateUI();
		}

		private void updateUI()
		{
			if(m_view != null)
			{
				Location location = m_startParameter.location;

				// Once the adventure is accomplished and a challenge is available, progress comes
				// from the challenge's tasks; otherwise from the adventure, showing 0 of 0 when
				// the location has none.
				if (location.isAdventureAccomplished() && location.isChallengeAvailable())
				{
					m_view.accomplishedCount = location.getChallenge().numAccomplishedTasks();
					m_view.questsCount = location.getChallenge().tasks.Length;
				}
				else
				{
					m_view.accomplishedCount = location.adventure != null ? location.adventure.tasksAccomplished : 0;
					m_view.questsCount = location.adventure != null ? location.adventure.Tasks.Count : 0;
				}

				// Each refresh rebuilds the animal and mode lists from the location.
				m_view.animals = getAnimals(location);
				m_view.modes = getPlayModes(location);
				m_view.locationName = location.Name;
				m_view.locationDescription = location.Description;
				m_view.setActiveGameMode(m_current_game_mode);
				m_view.refresh();
			}
		}

        /// <summary>
        /// Computes if all the game modes are locked or not.
        /// </summary>
        /// <returns>true if all are locked, false otherwise.</returns>
		private bool areAllModesLocked()
		{
			// Adventure, challenge, free hunt and run hunt availability are all part of this check.
			return m_startParameter.location.isRunHuntLocked() && m_startParameter.location.isFreeHuntLocked() && !m_startParameter.location.isAdventureAllowed() && !m_startParameter.location.isChallengeAvailable();
		}

		private void refreshRequiredTicketsOwnedCount()
		{
			// Only a non-null ticket is assigned; a location without required tickets leaves the
			// view's value untouched.
			Item requiredTicket = m_startParameter.location.requiredTickets;

			if (requiredTicket != null)
				m_view.requiredTicket = requiredTicket;
		}

		private List<GameModeDescription> getPlayModes(Location location)
		{
			// Modes are added in the order adventure, run hunt, free hunt, and each helper may add
			// nothing.
			List<GameModeDescription> ret = new List<GameModeDescription>();
			GameModeDescription.addCurrentAdventureModeIfAny(ret, location);
			GameModeDescription.addCurrentRunhuntModeIfAny(ret, location);
			GameModeDescription.addCurrentFreehuntModeIfAny(ret, location);
			return ret;
		}

		private List<SpeciesOnRegionDescription> getAnimals(Location location)
		{
			List<SpeciesOnRegionDescription> animals = new List<SpeciesOnRegionDescription>();

			// Build the UI for non bosses animals.
			// NON mission and run hunt location animals doesn't consider boss.
			Dictionary<int, Animal> filteredAnimals = location.animals
				                                              .Where(animal => !location.state.m_bosses.ContainsKey(animal.Id))
				                                              .Select(animal => new KeyValuePair<int, Animal>(animal.Id, animal))
				                                              .ToDictionary(t => t.Key, t => t.Value);
			// Bosses are excluded by id, and the remaining animals are keyed by id; ToDictionary
			// throws if two animals share an id. The same filtered map is passed as both of the
			// first two arguments.
			List<SpeciesOnRegionDescription> uiAnimals = AnimalsListUtils.calculateUISpeciments(filteredAnimals, filteredAnimals, false, true);
			for (int i = 0; i < uiAnimals.Count; ++i)
			{
				// The {location} and {speciment} placeholders in the tooltip text are replaced
				// with the location name and the species name.
				uiAnimals[i].tooltip = Common.GetText("location.map.animal.tooltip.speciment").Replace("{location}", location.Name).Replace("{speciment}", uiAnimals[i].species.Name);
			}
			animals.AddRange(uiAnimals);

			// Add bosses, if any.
			List<SpeciesOnRegionDescription> bosses = new List<SpeciesOnRegionDescription>();
			// Bosses are appended after the regular animals and flagged isBoss, whether they are
			// unlocked or not.
			foreach (KeyValuePair<int, Animal> boss in location.state.m_bosses)
			{
				SpeciesOnRegionDescription animal = new SpeciesOnRegionDescription();

				animal.isBoss = true;
				// A boss counts as unlocked when its key is present in m_unlockedAnimals.
				animal.unlocked = location.state.m_unlockedAnimals.ContainsKey(boss.Key);
				animal.species = boss.Value.Species;

				if (animal.unlocked)
				{
					animal.iconPath = boss.Value.getPathToIcon68x68();
					animal.tooltip = boss.Value.Name;
				}
				else
				{
					// A locked boss gets a locked icon loaded from the GUI placeholder path and an
					// unlock hint in place of its own icon and name.
					animal.iconPath = new PathInAssetBundle { m_asset = "locked_boss_icon", m_bundle = string.Empty, m_placeholder = "GUI_Elements/freehunt/" };
					animal.tooltip = Common.GetText("free.hunt.start.tooltip.unlock.boss").Replace("{boss}", boss.Value.Name);
				}

				bosses.Add(animal);
			}
			animals.AddRange(bosses);

			return animals;
		}
		
		private void disposeUI()
		{
			if(m_view != null)
			{
				m_view.dispose();
				m_view = null;
			}
		}

		private void showUI()
		{
			if(m_view != null)
				m_view.visible = true;
		}

		private void hideUI()
		{
			if(m_view != null)
				m_view.visible = false;
		}
	
		// Action methods
		private void gotoMode(bool playImmediately, Weapon weapon, Ammo ammo, string finalState)
		{
			// With every mode locked, the requirements popup is shown instead; otherwise the
			// destination follows the navigation path's mode, which setNavMode and the
			// MODE_CHANGED action keep in step with the selection.
			if (areAllModesLocked())
			{
				gotoCompleteQuests();
			}
			else if(PlayerInfo.Get.mapNavigation.currentPath.mode == EnumTypes.GameMode.MISSION)
			{
				Location selectedLocation = m_startParameter.location;

				// Mission mode opens the adventure when it is allowed and the challenge display
				// otherwise.
				if (selectedLocation.isAdventureAllowed())
				{
					StartParameterAdventure param = new StartParameterAdventure();
					param.location = selectedLocation;
					pushState<StateDisplayAdventure>(param);
				}
				else
				{
					StartParameterChallenge param = new StartParameterChallenge();
					param.location = selectedLocation;
					pushState<StateDisplayChallenge>(param);
				}
			}
			else if(PlayerInfo.Get.mapNavigation.currentPath.mode == EnumTypes.GameMode.FREEHUNT)
			{
				// finalState picks the destination: "start_duel" goes to the duel start, and any
				// other value goes to the free hunt start screen.
				if (finalState == "start_duel")
				{
					StartParameterHuntStart param = new StartParameterHuntStart();
					param.location = m_startParameter.location;
					param.playImmediately = playImmediately;
					param.weapon = weapon;
					param.ammo = ammo;
					pushState<StateDuelStart>(param);
				}
				else
				{
					StartParameterHuntStart param = new StartParameterHuntStart();
					param.location = m_startParameter.location;
					param.playImmediately = playImmediately && finalState != "start_free_hunt"; // Do not play immediately if called from free hunt.
					param.weapon = weapon;
					param.ammo = ammo;
					pushState<StateDisplayFHStart>(param);
				}
			}
			else if(PlayerInfo.Get.mapNavigation.currentPath.mode == EnumTypes.GameMode.RUNHUNT)
			{
				StartParameterHuntStart param = new StartParameterHuntStart();
				param.location = m_startParameter.location;
				// Do not play immediately if called from run hunt.
				param.playImmediately = playImmediately && finalState != "start_run_hunt";
				param.weapon = weapon;
				param.ammo = ammo;
				pushState<StateDisplayRHStart>(param);
			}
		}

		private void onUserAction(ViewEnterLocation.UserAction action)
		{
			if(isFrozen())	// Security - Avoid several clicks.
				return;

			switch(action.action)
			{
				case ViewEnterLocation.UserAction.EAction.MODE_CHANGED:
				{
					// Choosing the current mode again does nothing, and an unplayable mode is
					// ignored without feedback.
					if(m_current_game_mode != action.mode)
					{
						// Update only if the mode is available and can be played.
						bool adventureAvailable = m_startParameter.location.isAdventureAllowed() || m_startParameter.location.isChallengeAvailable();
						bool freeHuntAvailable = !m_startParameter.location.isFreeHuntLocked();
						bool runHuntAvailable = !m_startParameter.location.isRunHuntLocked();

						if(action.mode == EnumTypes.GameMode.MISSION && !adventureAvailable) return;
						if(action.mode == EnumTypes.GameMode.FREEHUNT && !freeHuntAvailable) return;
						if(action.mode == EnumTypes.GameMode.RUNHUNT && !runHuntAvailable) return;

						m_current_game_mode = action.mode;
						m_view.setActiveGameMode(m_current_game_mode);
						
						// A manual choice turns off automatic selection of the furthest mode and
						// stores the mode on the navigation path, which gotoMode reads.
						PlayerInfo.Get.mapNavigation.automaticallyGoToFurthest = false;
						PlayerInfo.Get.mapNavigation.currentPath.mode = action.mode;
					}
					break;
				}

				case ViewEnterLocation.UserAction.EAction.ACTIVE_MODE_CLICKED:
					onClickContinue();
					break;

				case ViewEnterLocation.UserAction.EAction.OPEN_DEBUG_QUEST_SELECTOR:
					openDebugQuestSelector();
					break;

				case ViewEnterLocation.UserAction.EAction.CLICK_SPECIES:
					// The ranking tab depends on whether the clicked species has bosses; the
					// filters are the player's rank, no country filter and time 0, within this
					// location's region.
					bool isBoss = action.clickedSpecies.hasBosses(); 

					StartParameterBaseStateRanking param = new StartParameterBaseStateRanking();
					param.eTab = isBoss ? ViewRanking.ETab.BOSS : ViewRanking.ETab.ANIMALS;
					param.filterRank = PlayerInfo.Get.rank;
					param.filterCountry = false;
					param.filterTime = 0;
					param.regionToShow = m_startParameter.location.Region;
					param.species = action.clickedSpecies;
					pushState<StateAnimalRanking>(param);
					break;
			}
		}

		public void openDebugQuestSelector()
		{
			StartParameterQuestSelector param = new StartParameterQuestSelector();
			param.initialRegion = m_startParameter.location.Region;
			pushState<StateDisplayQuestSelector>(param);
		}

		private void gotoBuyTicket()
		{
			// Throttled the same way as onClickContinue; the input timestamp is updated before the
			// frozen check, so a rejected click still counts as input.
			if(ShouldAcceptInput())
			{
				UpdateLastInputTimestamp();
                if (isFrozen()) // Security - Avoid several clicks.
                {
                    return;
                }

				// Makes sure the view is hidden while the purchase state covers this one and shown
				// again when it returns.
				m_triggerHideUIAtFreeze = true;
				pushState<DisplayBuyShopItem>(new StartParameterDisplayBuyShopItem
				                              {
					shopItem = m_startParameter.location.requiredTickets,
					region = m_startParameter.location.Region,
					title = m_startParameter.location.requiredTickets.Name
				});
			}
		}

		/// <summary>
		/// Reached from gotoMode when every mode at the location is locked.
		/// </summary>
		private void gotoCompleteQuests()
		{
			// Go to popup with location completion requirements.
			pushState<StateDisplayPopupImageFromAsset>(new StartParameterDisplayPopupImageFromAsset()
			{
				header = Common.GetText("location.locked.popup.title"),
				label = Common.GetText("location.locked.popup.desc"),
				gotoButtonLabel = Common.GetText("ok"),
				textColorOnButton = Color.white,
				textShadowColor = new Color(10f / 255f, 36f / 255f, 9f / 255f, 1),
				imageOnButton = Utils.ResourcesLoad<Sprite>("guiImages/PopupGoTo/popup_buy_green_button"),
				locationSprite = m_startParameter.location.getPathToMainIcon()
			});
		}

		/// <summary>
		/// Pops only this state, which returns to whichever state pushed it.
		/// </summary>
		protected override void onClickReturn()
		{
			// Back to location chooser.
			popCurrentState();
		}

		protected override void onClickContinue()
		{
			// To avoid the double StartScene problem where two playModes are created, and so two scenes loaded.
			// So one ok, one destroyed.
			if(ShouldAcceptInput())
			{
				// Clicks are ignored until update has run more than twice, so a click in the first
				// frames after start does nothing; gotoMode gets no weapon, ammo or final state,
				// so playImmediately is false.
				UpdateLastInputTimestamp();

				// Ignore input if user click too fast by trying to avoid several instances of game play to be launched.
				if(numUpdates > 2)
					gotoMode(false, null, null, string.Empty);
			}
		}

		// Events.
		private void onGameEvent(GameEvent ev)
		{
			// The required ticket is handed to the view again on every owned-items change.
			if(ev is GameEvent_OwnedItemsChanged)
			{
				refreshRequiredTicketsOwnedCount();
			}
		}
	}
}
