using System.Linq;
using Locations;

namespace Model
{
	public class MapNavigation
	{
		public PlayerPathToGame currentPath = new PlayerPathToGame();

		public void reset(){
			currentPath.reset();
		}

		private bool m_automaticallyGoToFurthest = true;

		public void updateRecentPlayerPathFromServer()
		{
			// Without a chosen region the highest unlocked region with a usable location is
			// picked, and the mode is reset to mission first.
			if (automaticallyGoToFurthest)
			{
				currentPath.mode = ClientConnection.EnumTypes.GameMode.MISSION;
				Region region;
				if (currentPath.region == null){
					region = findBestRegion(currentPath.mode);
				}
				else{
					region = currentPath.region;
				}
				
				if (region != null){
					selectRegion(region);
				}
			}
		}

		/// <summary>
		/// Gets / sets whether to automatically go to the latest path.
		/// When set to 'false', this removes the automatic path to
		/// the furthest path.
		///
		/// This is useful for the training level(s) where the player
		/// wants to play levels in a region that is not yet unlocked.
		/// </summary>
		public bool automaticallyGoToFurthest
		{
			get
			{
				return m_automaticallyGoToFurthest;
			}
			set
			{
				if (m_automaticallyGoToFurthest && value == false)
				{
					Log.Info("Resigning from MapNavigation.automaticallyGoToFurthest", Log.ECategory.DEFAULT);
				}
				m_automaticallyGoToFurthest = value;
			}
		}

		public void selectRegion(Region region)
		{
			// Order matters: the location depends on the region and the mode then depends on that
			// location.
			currentPath.region = region;
			currentPath.location = findBestLocation(currentPath.region, currentPath.mode);
			currentPath.mode = findBestMode(currentPath.location, currentPath.mode);
		}

		public void selectMode(ClientConnection.EnumTypes.GameMode mode)
		{
			currentPath.mode = mode;

			// This extra component is required, without this the server
			// may force the challenge mode again after restarting.
			automaticallyGoToFurthest = false;
		}

		/// <summary>
		/// Selects the next unlocked region. This method does nothing if
		/// there is no such region.
		/// </summary>
		public void tryToSelectNextRegion(Region region)
		{
			if (region == null)
			{
				return;
			}

			int order = region.order;
			// Every unlocked region whose order is one higher is selected in turn, so if there are
			// several the last one enumerated wins.
			foreach(var pair in Region.Dictionary)
			{
				if (pair.Value.order == order+1)
				{
					if (pair.Value.isLocked() == true)
					{
						continue;
					}

					selectRegion(pair.Value);
				}
			}
		}

		private Region findBestRegion(ClientConnection.EnumTypes.GameMode proposedMode)
		{
			// Go for highest order, this way we can pick the most interesting
			// region available.
			var regions = Region.Dictionary.Values.OrderByDescending(x => x.order).ToList();
			foreach (Region current in regions)
			{
				if (current.isLocked() == true)
				{
					continue;
				}

				Location location = findBestLocation(current, proposedMode);
				if (location != null)
				{
					return current;
				}
			}

			UnityEngine.Debug.LogWarning("cannot find region!");

			// return the last searched region as a fallback (does not really matter which)
			return regions.Last();
		}

		/// <summary>
		/// Finds the best playable, non-premium location in the region
		/// for the proposed game mode.
		/// </summary>
		private Location findBestLocation(Region region, ClientConnection.EnumTypes.GameMode proposedMode)
		{
			Location fallbackLocation = null;
			// Reverse order, so the first match is the last location of the region; the fallback
			// is the first playable non-premium one seen.
			foreach (Location current in region.locationsInReverseOrder)
			{
				if (current.isPlayable() == false)
				{
					continue;
				}

				// Skip premium location, always prefer a open location over
				// a premium location.
				if (current.premium)
				{
					continue;
				}

				if (fallbackLocation == null)
				{
					fallbackLocation = current;
				}

				switch (proposedMode)
				{
					case ClientConnection.EnumTypes.GameMode.MISSION:
						if (current.isAdventureAllowed() == true)
						{
							return current;
						}
						break;
					case ClientConnection.EnumTypes.GameMode.FREEHUNT:
						if (current.isFreeHuntLocked() == false)
						{
							return current;
						}
						break;
					default:
						break;
				}
			}

			// Fall back to the first playable free location found.
			if (fallbackLocation != null)
			{
				return fallbackLocation;
			}

			// Keep in mind that this should never happen.
			UnityEngine.Debug.LogWarning("cannot find any best location in region: " + region.ToString());
			return null;
		}

		/// <summary>
		/// Finds the game mode with the highest difficulty (a challenge
		/// has a higher difficulty than a Free Hunt).
		/// </summary>
		private ClientConnection.EnumTypes.GameMode findBestMode(Location location, ClientConnection.EnumTypes.GameMode proposedMode)
		{
			if (location != null)
			{
				switch (proposedMode)
				{
					case ClientConnection.EnumTypes.GameMode.MISSION:
						if (location.isAdventureAllowed() == true)
						{
							return proposedMode;
						}
						break;
					case ClientConnection.EnumTypes.GameMode.FREEHUNT:
						if (location.isFreeHuntLocked() == false)
						{
							return proposedMode;
						}
						break;
					default:
						break;
				}

				// Mission is chosen when adventure is allowed or a challenge is available.
				if (location.isAdventureAllowed() == true || location.isChallengeAvailable() == true)
				{
					return ClientConnection.EnumTypes.GameMode.MISSION;
				}

				if (location.isFreeHuntLocked() == false)
				{
					return ClientConnection.EnumTypes.GameMode.FREEHUNT;
				}

				// Keep in mind that this should never happen.
				return ClientConnection.EnumTypes.GameMode.RUNHUNT;
			}

			// Without a location the proposed mode is kept unchanged.
			return proposedMode;
		}

		public class PlayerPathToGame
		{
			private Region m_region;
			public Location location;
			public ClientConnection.EnumTypes.GameMode mode;

			public Region region
			{
				get
				{
					return m_region;
				}
				set
				{
					m_region = value;
					// Every assignment dispatches the region change event, including null on reset
					// and reassigning the same region.
					GameContext.Get.localGameEvents.dispatchEvent(new GameEvent_ChangeLicenceRegion(m_region, false));
				}
			}

			public void reset(){
				region = null;
				location = null;
				mode = ClientConnection.EnumTypes.GameMode.MISSION;
			}
		}
	}
}
