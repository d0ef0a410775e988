using System;
using System.Collections.Generic;
using ClientConnection;
using Gui;
using Locations;
using Mailbox;
using Missions;
using Model;
using UnityEngine;
using EnumTypes = ClientConnection.EnumTypes;
using Task = Missions.Task;

namespace GameStates
{
	// This state displays daily quests and serves as a parent for them.
	//
	public class StateDisplayDailyQuest : LetsHuntState
	{
		private ViewDailyQuest view = null;
		private int m_shouldUnpauseAnimators;

		public StateDisplayDailyQuest()
		{
			this.background = EGuiBackground.FALLBACK;
		}

		public override void start(SimpleStateMachine.StartParameter parameter)
		{
			base.start(parameter);

			// The wait state covers the screen until the refresh reply arrives; the callback pops
			// back to this state before refreshing the quest data.
			pushState<StateWait>();

			Network.AskQuery(new MessageRefreshDailyQuest(delegate(RefreshDailyQuestResponse response)
			{
				popStatesUntil<StateDisplayDailyQuest>();
				GameContext.Get.dailyQuestState.refresh(response);
			}));

			// Opening the list clears both flags, so the window is not opened again on its own and
			// stops asking for attention.
			GameContext.Get.dailyQuestState.autoOpenWindow = false;
			GameContext.Get.dailyQuestState.drawAttention = false;
		}

		public override void update()
		{
			base.update();

			if (view != null)
			{
				view.updateTimer();
				// The counter is reset to zero in createUI, so the unpause runs on the third
				// update after a new view, once per view.
				if (m_shouldUnpauseAnimators == 2)
				{
					view.unpauseTaskAnimators();
				}

				// Unpause animators in two frames. Otherwise the animation position
				// is set to 100 and the animation playback starts only when the
				// refresh button is clicked again.
				m_shouldUnpauseAnimators += 1;
			}
		}

		public override void finish()
		{
			if (view != null)
			{
				view.dispose();
				view = null;
			}

			base.finish();
		}

		public override void hide()
		{
			base.hide();

			if (view != null)
				view.visible = false;
		}

		public override void unhide()
		{
			if (view != null)
				view.visible = true;

			base.unhide();
		}

		/// <summary>
		/// The view is rebuilt on every unfreeze so it reflects the quest data refreshed while
		/// other states were on top.
		/// </summary>
		public override void unfreeze()
		{
			base.unfreeze();

			createUI();
		}

		// Creates the UI. If there's already a UI this method destroys and creates
		// new one.
		// Meant to be called when re-entering into the state from unfreeze().
		private void createUI()
		{
			if (view != null)
			{
				view.dispose();
				view = null;
			}

			view = new ViewDailyQuest(GameContext.Get.dailyQuestState,
				new ViewDailyQuest.OnClickTask(onClickTask));

			m_shouldUnpauseAnimators = 0;
		}

		// Handles the click on one of the task icons. Based on the type of the
		// task, pushes appropriate state to show the correct game window.
		private void onClickTask(Task task)
		{
			// Input arriving too soon after the previous one is dropped, which keeps a double tap
			// from pushing two states.
			if (!ShouldAcceptInput()) return;
			UpdateLastInputTimestamp();

			switch (task.taskMode)
			{
				case ClientConnection.EnumTypes.ETaskMode.DUEL:
					// Every branch first unwinds the stack to the region chooser, so the pushed
					// window always sits directly above it.
					this.popStatesUntil<ChooseRegion>();
					this.pushState<StateJoinDuel>();

					break;
				case ClientConnection.EnumTypes.ETaskMode.COMMISSION:
					Location location = null;

					// A commission with no region sends the player to the furthest unlocked
					// location; with a region it picks at random among matching locations there.
					if (task.taskCommission.region == null)
					{
						location = getFurthestLocationWithCommissions();
					}
					else
					{
						location = getRandomLocationWithCommissionsFromRegion(task.taskCommission.region);
					}

					// With no location offering a commission, the click does nothing and the stack
					// is left untouched.
					if (location == null)
						break;

					this.popStatesUntil<ChooseRegion>();
					this.pushState<ChooseLocation>(new StartParameterChooseLocation
					{
						region = location.Region,
						locationToOpen = location,
						modeToPlay = EnumTypes.GameMode.MISSION
					});

					break;
				case ClientConnection.EnumTypes.ETaskMode.CHALLENGE_UNLOCK:
					Location locationToComplete = getLocationClosestToChallengeUnlock();
					if (locationToComplete == null)
						break;

					this.popStatesUntil<ChooseRegion>();
					this.pushState<ChooseLocation>(new StartParameterChooseLocation
					{
						region = locationToComplete.Region,
						locationToOpen = locationToComplete,
						modeToPlay = EnumTypes.GameMode.MISSION
					});

					break;
				// Only the first species in the conditions is used to find a location.
				default: // Freehunt task - hunt for species
					Location foundLocation = currentLocation(task.huntedAnimalConditions.species[0]);

					if (foundLocation != null)
					{
						// Navigation is switched to free hunt and pointed at the location before
						// the chooser opens, so the map opens on it.
						PlayerInfo.Get.mapNavigation.selectMode(EnumTypes.GameMode.FREEHUNT);
						PlayerInfo.Get.mapNavigation.currentPath.location = foundLocation;
						PlayerInfo.Get.mapNavigation.currentPath.region = foundLocation.Region;

						this.popStatesUntil<ChooseRegion>();
						this.pushState<ChooseLocation>(new StartParameterChooseLocation
						{
							region = foundLocation.Region,
							locationToOpen = foundLocation,
							modeToPlay = EnumTypes.GameMode.FREEHUNT
						});
					}

					break;
			}
		}

		/// <summary>
		/// Returns the first location, in dictionary order, whose animals include the species, or
		/// null when none does.
		/// </summary>
		private Location currentLocation(Animals.Species species)
		{
			foreach (Region region in Locations.Region.Dictionary.Values)
			{
				foreach (Location l in region.Locations.Values)
				{
					foreach (Animals.Animal animal in l.animals)
					{
						if (animal.Species == species)
							return l;
					}
				}
			}
			return null;
		}

		//
		// Returns the location furthest from the start of the game. If more than
		// one location is furthest from start of the game with equal(!) order
		// value, returns just one of them.
		//
		// Only regions and locations with order value less than or equal to the
		// order value of the furthest unlocked region and its furthest location
		// are taken into consideration.
		//
		// Note that unlocked may not necessarily mean it's in the current
		// state.regions and state.locations sets. E.g. If a state was received only
		// with the latest new locations(for performance), the regions/locations
		// unlocked later will have default order value of 0.
		//
		// Also, only locked and unlocked are singled out here. The other attributes
		// like entered, discovered, opened and visible are irreleveant. Like if the
		// region USA is in the state and the state specifies that UK should replace
		// it in the state, and USA isn't discovered, but UK is, and both USA and UK
		// have the same order value, the function will arbitrarily choose among USA
		// or UK locations. But this is irreleveant for completing tasks because the
		// task should be completed in any of these regions anyway.
		//
		private static Location getFurthestLocationWithCommissions()
		{
			int maxRegionOrder = 0;
			int maxLocationOrder = 0;
			Location foundLocation = null;

			foreach (Region r in Locations.Region.Dictionary.Values)
			{
				// Regions below the best order found so far are skipped; because the best only
				// grows, the result depends on iteration order when orders are not sorted.
				if (maxRegionOrder > r.order || r.isLocked())
					continue;

				foreach (Location l in r.Locations.Values)
				{
					// A location wins when its region is higher, or the region ties and the
					// location order is strictly higher, so among equal orders the first one seen
					// stays.
					if (maxRegionOrder < r.order
					    || (maxRegionOrder == r.order && maxLocationOrder < l.order))
					{
						if (l.getChallenge() != null && l.getChallenge().isAvailable() && !l.getChallenge().isChallenge())
						{
							maxRegionOrder = r.order;
							maxLocationOrder = (int) l.order;
							foundLocation = l;
						}
					}
				}
			}
			return foundLocation;
		}

		//
		// Gets a random location matching requirements.
		// If restrictRegion parameter has null value, it searches all regions,
		// else searches only for locations inside restricted region.
		//
		private static Location getRandomLocationWithCommissionsFromRegion(Region restrictRegion)
		{
			List<Location> locations = new List<Location>();
			foreach (Region r in Locations.Region.Dictionary.Values)
			{
				if (restrictRegion == null || restrictRegion == r)
				{
					foreach (Location l in r.Locations.Values)
					{
						if (l.getChallenge() != null && l.getChallenge().isAvailable() && !l.getChallenge().isChallenge())
						{
							locations.Add(l);
						}
					}
				}
			}
			if (locations.Count == 0)
				return null;
			// A new Random is built on each call; with one list of three locations, Next(3)
			// returns index 0, 1 or 2.
			return locations[new System.Random().Next(locations.Count)];
		}

		//
		// Returns the location that the player is closest to complete the next
		// challenge drawer.
		// If there are more than one location with the same number of tasks to
		// complete, returns a random one from them.
		//
		private static Location getLocationClosestToChallengeUnlock()
		{
			List<Location> locationsClosestToUnlock = new List<Location>();

			// Starting at zero means locations with no accomplished tasks still count as ties
			// until a location with more tasks appears.
			int numMostAccomplishedTasks = 0;

			foreach (Region r in Locations.Region.Dictionary.Values)
			{
				foreach (Location l in r.Locations.Values)
				{
					if (l.getChallenge() != null && l.getChallenge().isAvailable() && !l.getChallenge().isChallenge())
					{
						int numAccomplishedTasks = l.getChallenge().numAccomplishedTasks();
						Debug.Log("Test lokacji " + l.Name + " accomplished: " + numAccomplishedTasks);
						if (numAccomplishedTasks == numMostAccomplishedTasks)
						{
							locationsClosestToUnlock.Add(l);
							Debug.Log("Dodano lokacje " + l.Name);
						}
						else if (numAccomplishedTasks > numMostAccomplishedTasks)
						{
							numMostAccomplishedTasks = numAccomplishedTasks;
							locationsClosestToUnlock.Clear();
							locationsClosestToUnlock.Add(l);
							Debug.Log("Wyczyszczono i dodano lokacje " + l.Name);
						}
					}
				}
			}
			if (locationsClosestToUnlock.Count == 0)
				return null;
			return locationsClosestToUnlock[new System.Random().Next(locationsClosestToUnlock.Count)];
		}

		protected override void onClickReturn()
		{
			popCurrentState();
		}

		protected override void onClickContinue()
		{
			popCurrentState();
		}
	}

}
