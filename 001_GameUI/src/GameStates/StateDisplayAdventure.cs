/*
 * Shows one location's adventure, reacts to taps on its tasks, and moves the player on once the
 * adventure is accomplished. start builds the ViewAdventure, pushes StateWait and asks the server
 * for the region state, and onInitialRegionStateResponse pops back here, or leaves if the
 * adventure is not allowed. update polls for accomplishment and, after a real-time delay, resolves
 * the next location through findNextLocation and dispatchToNextLocation. Task taps flow through
 * onClickStartTask into collectPrizes, startTask or redirectAfterClick, which chain server queries
 * and push or pop other states. viewIsAnimating, disableUpdateView and the GameContext counter
 * lockPopupsAutoDisplay decide when mail may be answered and the view refreshed.
 */
using UnityEngine;

using System.Linq;
using System.Collections.Generic;

using GoldPacks;
using Model;

using Locations;
using ClientConnection;
using Gui;
using Missions;

using SimpleStateMachine;
using EnumTypes = ClientConnection.EnumTypes;
using Task = Missions.Task;

namespace GameStates
{
	public class StateDisplayAdventure : LetsHuntState
	{
		/// <summary>
		/// Seconds, measured on Time.realtimeSinceStartup, between first seeing the adventure
		/// accomplished and leaving for the next location.
		/// </summary>
		const float DELAY_TRANSITION_TO_NEXT_LOCATION = 2f;
		StartParameterAdventure m_startParameter = null;
		/// <summary>
		/// Set on the first update that sees the adventure accomplished, so the timestamp is taken
		/// once and the delay counts from that moment rather than from each frame.
		/// </summary>
		bool m_acknowledgeAdventureAccomplished = false;
		float m_adventureAccomplishedTime = 0f;
		/// <summary>
		/// Blocks update from starting a second lookup and query once the transition has begun;
		/// only start resets it.
		/// </summary>
		bool m_transitionToNextLocationPending = false;
		ViewAdventure view = null;
		/// <summary>
		/// Set by updateView and cleared by onDoneAnimating; while true, update holds back
		/// respondToMail.
		/// </summary>
		bool viewIsAnimating = false;
		/// <summary>
		/// When true, updateView does nothing; collectPrizes sets it when the task's rewards
		/// contain chests, and onPlayerResponse clears it just before pushing DisplayOpenChest.
		/// </summary>
		bool disableUpdateView = false;
		
		public StateDisplayAdventure()
		{
			this.background = EGuiBackground.FALLBACK;
			name = "start_adventure";
			takePrevStateScreenshot = true;
		}
		
		public override void start(StartParameter parameter)
		{
			base.start(parameter);
			
			// The cast gives null for any other parameter type, and later code reads
			// m_startParameter.location without a check, so callers must pass a
			// StartParameterAdventure.
			m_startParameter = parameter as StartParameterAdventure;
			
			createUI();

			m_transitionToNextLocationPending = false;
			m_acknowledgeAdventureAccomplished = false;
			
			// StateWait stays on top until the region-state response, whose handler pops back down
			// to this state.
			pushState<StateWait>(null, false);
			Network.AskQuery(new MessageRegionState(m_startParameter.location.Region, onInitialRegionStateResponse));

			// Removed again in finish; each GameEvent_AdventureUpdate refreshes tasks and footer
			// while a view exists.
			GameContext.Get.localGameEvents.addListener(onGameEvent);
		}
		
		void onGameEvent(GameEvent ev)
		{
			if ((view != null) && (ev is GameEvent_AdventureUpdate))
			{
				view.refreshTasks();
				view.fillFooter();
			}
		}

		void onInitialRegionStateResponse()
		{
			popStatesUntil<StateDisplayAdventure>(false);
			// Checked only once the fresh region state has arrived; if the adventure is not
			// allowed, this state closes right after the wait is popped.
			if (!m_startParameter.location.isAdventureAllowed())
			{
				popCurrentState(false);
			}
		}

		public override void update()
		{
			base.update();

			// this is in update since it can try to show the popup if we retrieve
			// it from the server in this state, and thereby lock of state popping
			if ((GameContext.Get.lockPopupsAutoDisplay == 0) && !viewIsAnimating)
			{
				respondToMail();
			}

			// Example: accomplishment first seen at real time 100.0 stamps the time; at 101.5 the
			// difference 1.5 is not above 2, at 102.1 the transition starts and the pending flag
			// stops any repeat.
			if (m_startParameter.location.isAdventureAccomplished() &&
				!m_transitionToNextLocationPending)
			{
				if (!m_acknowledgeAdventureAccomplished)
				{
					m_acknowledgeAdventureAccomplished = true;
					m_adventureAccomplishedTime = Time.realtimeSinceStartup;
				}

				if (Time.realtimeSinceStartup - m_adventureAccomplishedTime > DELAY_TRANSITION_TO_NEXT_LOCATION)
				{
					m_transitionToNextLocationPending = true;
					Location nextLocation = findNextLocation(m_startParameter.location);
					if (nextLocation == null)
					{
						// With no next location the state just closes; the return skips the query
						// below.
						popCurrentState(false);
						return;
					}

					pushState<StateWait>(null, false);
					// dispatchToNextLocation runs in the query callback, so isLocked is read after
					// the response for the next location's region has come in.
					Network.AskQuery(new MessageRegionState(nextLocation.Region, () => dispatchToNextLocation(nextLocation)));
				}
			}
		}

		void dispatchToNextLocation(Location nextLocation)
		{
			// A locked location sends the player back to ChooseLocation; otherwise the stack is
			// popped to ChooseRegion, map navigation is set to that region and mission mode, and a
			// jump to the location is scheduled that ends in "choose_play_mode" with the unlock
			// banner.
			if (nextLocation.isLocked())
			{
				Log.Info("next location is locked: " + nextLocation.Name);
				popStatesUntil<ChooseLocation>(false);
			}
			else
			{
				GameContext.Get.gameStates.dispatchTransition(typeof(ChooseRegion), StateMachine.ECommandMode.POP, null, true);
				PlayerInfo.Get.mapNavigation.selectRegion(nextLocation.Region);
				PlayerInfo.Get.mapNavigation.selectMode(ClientConnection.EnumTypes.GameMode.MISSION);
				
				ChooseRegion.GoToRegAndLocParameters dispatchParameters = new ChooseRegion.GoToRegAndLocParameters();
				dispatchParameters.region = nextLocation.Region;
				dispatchParameters.location = nextLocation;
				dispatchParameters.mode = ClientConnection.EnumTypes.GameMode.MISSION;
                dispatchParameters.finalState = "choose_play_mode";
				dispatchParameters.showUnlockedLocationBanner = true;
				ChooseRegion.scheduleGoToRegionAndLocation(dispatchParameters);
			}
		}

		/// <summary>
		/// Takes the region's next location; if that is null or an airport, falls back to the first
		/// location of the region with the next-higher order. Example: regions A (order 1) and B
		/// (order 2): the last location of A yields B's first, the last of B yields null, and so
		/// does an empty B.
		/// </summary>
		Location findNextLocation(Location location)
		{
			Location nextLocation = location.Region.getNextLocation(location);
			if ((nextLocation == null) || nextLocation.isAirport)
			{
				nextLocation = null;
				List<Region> orderedRegions = Region.Dictionary.Values.OrderBy(x => x.order).ToList();
				for (int i = 0; i < orderedRegions.Count; ++i)
				{
					if (orderedRegions[i] == location.Region)
					{
						if ((orderedRegions.Count > i+1) && (orderedRegions[i + 1].locationsInOrder.Count > 0))
						{
							nextLocation = orderedRegions[i+1].locationsInOrder[0];
						}
						break;
					}
				}
			}
			return nextLocation;
		}
		
		/// <summary>
		/// Hides before the base freeze and, in unfreeze, unhides after the base call, then
		/// refreshes the view unless disableUpdateView is set.
		/// </summary>
		public override void freeze()
		{
			hide();
			base.freeze();
		}
		
		public override void unfreeze()
		{
			base.unfreeze();
			unhide();
			
			if (view!=null)
			{
				updateView();
			}
		}
		
		public override void finish()
		{
			if (view!=null)
			{
				view.dispose();
				view = null;
			}
			
			base.finish();

			GameContext.Get.localGameEvents.removeListener(onGameEvent);
		}
		
		/// <summary>
		/// Remembers a hide request so createUI can reapply it to a freshly built view.
		/// </summary>
		bool hidden = false;
		
		public override void hide()
		{
			hidden = true;
			base.hide();
			if (view != null)
			{
				view.visible = false;
			}
		}
		
		public override void unhide()
		{
			hidden = false;
			if (view != null)
			{
				view.visible = true;
			}
			base.unhide();
		}

		public override bool shouldStateRespondToMail()
		{
			return true;
		}
		

		/// <summary>
		/// The location unlocked by this adventure is the first one whose requirements name it, in
		/// dictionary order; it stays null if none matches.
		/// </summary>
		private void createUI()
		{
			Location unlockedLocation = null;
			foreach (Location location in Location.Dictionary.Values)
			{
				if (location.requirements.adventure == m_startParameter.location.adventure)
				{
					unlockedLocation = location;
					break;
				}
			}
			
			view = new ViewAdventure(m_startParameter.location.adventure,
				unlockedLocation,
			                         onClickStartTask, 
			                         onDoneAnimating);

			if (hidden)
			{
				hide();
			}
		}

		protected override void onClickReturn()
		{
			popCurrentState(false);
		}
		
		protected override void onClickContinue()
		{
			popCurrentState(false);
		}

		protected void onDoneAnimating()
		{
			viewIsAnimating = false;
		}
		
		/// <summary>
		/// The parameter view hides the field of the same name, so here it is the tapped
		/// ViewAdventureTask. With prizes pending only accomplished tasks react; otherwise open
		/// tasks are started and the rest are redirected.
		/// </summary>
		void onClickStartTask(ViewAdventureTask view)
		{
			if (ShouldAcceptInput())
			{
				UpdateLastInputTimestamp();
				
				Task task = view.task;
				
				if (m_startParameter.location.adventure.hasPrizesToCollect)
				{
					if (task.state == EnumTypes.MissionNodeState.ACCOMPLISHED)
					{
						GameContext.Get.tutorials.increaseIntAttribute("player.num.collected.adventure.prizes", 1);
						// The prize request is sent only from the collect animation's callback.
						view.playCollectAnimation(() => collectPrizes(task));
					}
				}
				else if (task.state == EnumTypes.MissionNodeState.OPEN)
				{
					startTask(task);
				}
				else
				{
					redirectAfterClick(task);
				}
			}
		}
		
		/// <summary>
		/// Raises lockPopupsAutoDisplay so update stops answering mail; it is lowered here when
		/// there are no prizes, or in onPlayerResponse, at once without chests or inside the
		/// mailbox callback with chests.
		/// </summary>
		void collectPrizes(Task task)
		{
			GameContext.Get.lockPopupsAutoDisplay += 1;
			
			pushState<StateWait>(null, false);
			Network.AskQuery(new MessageRequestCollectAdventurePrizes(m_startParameter.location, task, (CollectAdventurePrizesResponse msg) =>
			                 {
				
				// Worked out before the wait state is popped and the adventure updated, from the
				// task's reward list.
				disableUpdateView = Mailbox.ChestsUtils.findChestsInRewards(task.rewards).Count > 0;
				
				popCurrentState(false);
				updateAdventure(msg.adventureState);
				
				// The adventure id comes from model settings, with the given default when the key
				// is absent.
				string requiredAdventure = ModelSettings.@get.getString("licencesTutorialRequiredAdventure", "adventure.tu.0.t5");
				if (requiredAdventure == task.Xmlid)
				{
					GameContext.Get.showLicenceTutorial = true;
				}
				
				if ((msg.prizes == null) || (msg.prizes.Length == 0))
				{
					updateView();
					GameContext.Get.lockPopupsAutoDisplay -= 1;
				}
				else
				{
					// With prizes, player data is fetched before chests are looked at.
					Network.AskQuery(new MessagePlayer((PlayerResponse p) => onPlayerResponse(p, task)));
				}
			}));
		}

		void onPlayerResponse(PlayerResponse resp, Task task)
		{
			// Only the first chest entry in the rewards is matched against awaiting mailbox
			// messages.
			List<Items.ItemRef> chestsInRewards = Mailbox.ChestsUtils.findChestsInRewards(task.rewards);
			if (chestsInRewards.Count > 0)
			{
				// player gets a chest
				GameContext.Get.mailbox.readMail( mailbox => {

					GameContext.Get.lockPopupsAutoDisplay -= 1;
					var messages = Mailbox.ChestsUtils.getAwaitingChestsOfType(
						mailbox, chestsInRewards[0].Item as Items.Chest, chestsInRewards[0].Amount);
					// With no matching messages nothing is pushed and disableUpdateView keeps its
					// value.
					if (messages.Count > 0)
					{
						disableUpdateView = false;
						this.pushState<DisplayOpenChest>(new StartParameterDisplayOpenChest {
							messages = messages
						}, false);
					}
				});
			}
			else
			{
				GameContext.Get.lockPopupsAutoDisplay -= 1;
			}
		}

		/// <summary>
		/// No wait state is pushed here; a reward-mode task that is accomplished after the update
		/// goes straight to collection, anything else is redirected.
		/// </summary>
		void startTask(Task task)
		{
			Network.AskQuery(new MessageRequestStartAdventureTask(m_startParameter.location, task,
			                                                      (StartAdventureTaskResponse msg) =>
			                                                      {
				updateAdventure(msg.adventureState);
				
				if ((task.taskMode == EnumTypes.ETaskMode.REWARD) &&
				    (task.state == EnumTypes.MissionNodeState.ACCOMPLISHED))
				{
					collectPrizes(task);
				}
				else
				{
					redirectAfterClick(task);
				}
			}));
		}
		
		/// <summary>
		/// The server state is applied only when it belongs to this location's adventure and the
		/// view still exists, so responses after finish are ignored.
		/// </summary>
		void updateAdventure(AdventureStateMessage asm)
		{
			if ((m_startParameter.location.adventure.Id == asm.idAdventure) && (view != null))
			{
				m_startParameter.location.adventure.updateFromServer(asm);
			}
		}
		
		void updateView()
		{
			if (!disableUpdateView)
			{
				// Cleared again by onDoneAnimating, the callback passed to ViewAdventure.
				viewIsAnimating = true;
				
				view.refreshTasks();
				view.fillFooter();
			}
		}
		
		/// <summary>
		/// Chooses the next screen by task mode; modes not listed leave the state stack as it is.
		/// </summary>
		void redirectAfterClick(Task task)
		{
			switch (task.taskMode)
			{
				case ClientConnection.EnumTypes.ETaskMode.FREEHUNT:
				case ClientConnection.EnumTypes.ETaskMode.ENCOUNTER:
				case ClientConnection.EnumTypes.ETaskMode.BOSS:
					// Hunt modes cut the stack down to StateChoosePlayMode and push the hunt start
					// with ADVENTURE as task source.
					popStatesUntil<StateChoosePlayMode>(false);
					pushState<StateDisplayFHStart>(new StartParameterHuntStart {
						location = m_startParameter.location,
						taskSource = ClientConnection.EnumTypes.ETaskSource.ADVENTURE
					},
					false);
					break;
					
				case ClientConnection.EnumTypes.ETaskMode.RUNHUNT:
					popStatesUntil<StateChoosePlayMode>(false);
					pushState<StateDisplayRHStart>(new StartParameterHuntStart {
						location = m_startParameter.location,
						taskSource = ClientConnection.EnumTypes.ETaskSource.ADVENTURE
					},
					false);
					break;
					
				case ClientConnection.EnumTypes.ETaskMode.SHOP:
					// An unfinished shop task opens weapon upgrades on the best weapon found for
					// its requirements, aiming at the requirement that weapon still misses; a
					// finished one only refreshes the view.
					if (task.state != ClientConnection.EnumTypes.MissionNodeState.ACCOMPLISHED)
					{
						List<Items.Weapon> weapons = Missions.QuestHelper.findWeaponsForRequirements(task.requirements, task.Xmlid);
						Items.Weapon bestWeapon = Missions.QuestHelper.findBestWeaponForRequirements(task.requirements, weapons);
						StartNewQuest.ReqItem unmetReq = StartNewQuest.Requirements.calculateUnmetRequirementForWeapon(
							task.requirements, bestWeapon);
						StartParameterDisplayWeaponUpgrade parameter = new StartParameterDisplayWeaponUpgrade {
							region = m_startParameter.location.Region,
							weaponsToChooseFrom = weapons,
							allowChangingRegions = false,
							weaponToShow = bestWeapon,
							tryToMeetRequirement = unmetReq,
							suggestBuyingUpgrades = true
						};

						pushState<DisplayWeaponUpgrades>(parameter, false);
					}
					else
					{
						updateView();
					}
					break;

				case ClientConnection.EnumTypes.ETaskMode.LICENCE:
					pushState<DisplayWeaponUpgrades>(new StartParameterDisplayWeaponUpgrade {
						region = m_startParameter.location.Region,
						equipToSlot = true,
						allowChangingRegions = false,
						showPerkUpgrades = true
					},
					false);
					break;
				
				case ClientConnection.EnumTypes.ETaskMode.DUEL:
					// A static return path back to this location in mission mode, ending in
					// "start_adventure", which is this state's name, is set before joining the
					// duel.
					StateDuelFinished.pathToReturnTo = new ChooseRegion.GoToRegAndLocParameters {
							region = m_startParameter.location.Region,
							location = m_startParameter.location,
							mode = ClientConnection.EnumTypes.GameMode.MISSION,
							finalState = "start_adventure"				
					};
					
					popStatesUntil<ChooseRegion>(false);
					pushState<StateJoinDuel>(null, false);
					break;
			}
		}
	}
}
