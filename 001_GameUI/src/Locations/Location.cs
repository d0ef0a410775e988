using System.Collections.Generic;
using UnityEngine;
using Model;

namespace Locations
{
	/// <summary>
	/// A hunting ground of a region: what lives there, its quests and challenge, how it is
	/// entered, and its state for the player. All locations are kept in Dictionary by id (the
	/// airports only in their region).
	/// </summary>
	public class Location : CommonBundle
	{
		public static Dictionary<int, Location> Dictionary = new Dictionary<int, Location>();

		public Region Region;
		public uint order;
		public string SplashPath;
		public Vector2 positionOnRegionMap;
		public bool premium;
		public uint? bribe;
		public string shareIcon;
		public bool customMapIcons;
		public bool isAirport;

		/// <summary>
		/// Whether the gun shop opened for this location's quests suggests buying upgrades.
		/// </summary>
		public bool suggestBuyingUpgrades = true;

		public StartNewQuest.Requirements requirements;
		public LocationState state = new LocationState();

		/// <summary>
		/// Tickets needed to enter; null when entering is free.
		/// </summary>
		public Items.Item requiredTickets;

		public Missions.Mission mission;
		public Missions.Adventure adventure;

		public uint energyNeededToEnterFreeHunt;
		public uint freeHuntTimeLimit;
		public uint energyNeededToEnterRunHunt;
		public uint runHuntTimeLimit;

		public List<Missions.Quest> freeHuntQuests = new List<Missions.Quest>();
		public List<Missions.Quest> runHuntQuests = new List<Missions.Quest>();

		public ListSpawnPoint spawnPoints = new ListSpawnPoint();
		public List<Animals.Animal> animals = new List<Animals.Animal>();
		public List<PathFinding.Graph.GabrielGraph> m_gabrielGraphs = new List<PathFinding.Graph.GabrielGraph>();
		public Dictionary<ClientConnection.EnumTypes.Weather, WeatherModel> cubeMaps = new Dictionary<ClientConnection.EnumTypes.Weather, WeatherModel>();

		public List<Missions.Task> challenges = new List<Missions.Task>();
		public List<Missions.Task> preChallenges = new List<Missions.Task>();
		public List<Items.Rewards> challengeRewards = new List<Items.Rewards>();

		/// <summary>
		/// The bundle of the location's background picture (see deduceBackgroundBundleName).
		/// </summary>
		public CommonBundle backgroundBundle = new CommonBundle();

		/// <summary>
		/// From the location's bundle: where animals may walk ("Valid"), where they leave the
		/// location ("Sink"), and the path finding graph ("Graph"); null when missing.
		/// </summary>
		public Texture2D validTextureSource;
		public Texture2D sinkTextureSource;
		public TextAsset graphAsset;

		public override void LoadBundle(GameObject template, AssetBundle assetBundle)
		{
			if (hasBundle)
			{
				validTextureSource = Load<Texture2D>(assetBundle, "Valid", true);
				sinkTextureSource = Load<Texture2D>(assetBundle, "Sink", true);
				graphAsset = Load<TextAsset>(assetBundle, "Graph", true);
			}
			base.LoadBundle(template, assetBundle);
		}

		/// <summary>
		/// Throws when no location has the xmlid, or gives null when nullWhenMissing.
		/// </summary>
		public static Location findByXMLID(string xmlid, bool nullWhenMissing = false)
		{
			foreach (var location in Dictionary.Values)
			{
				if (location.Xmlid == xmlid)
				{
					return location;
				}
			}

			if (nullWhenMissing)
			{
				return null;
			}
			throw new System.Exception("Cannot find location " + xmlid);
		}

		/// <summary>
		/// The background's bundle is the location's own bundle name with "_background" added.
		/// </summary>
		public void deduceBackgroundBundleName()
		{
			backgroundBundle = new CommonBundle
			{
				Xmlid = Xmlid + ".background",
				bundleName = string.IsNullOrEmpty(bundleName) ? string.Empty : bundleName + "_background",
				iconBundleName = string.IsNullOrEmpty(bundleName) ? string.Empty : bundleName + "_background",
				localPath = localPath,
				localExtraIconSubdir = localExtraIconSubdir
			};
		}

		public bool isLocked()
		{
			return state.m_locked;
		}

		/// <summary>
		/// Locked, and the player's level is below the level the location requires.
		/// </summary>
		public bool isLockedByLevel
		{
			get
			{
				return isLocked() && requirements != null && requirements.level.HasValue && PlayerInfo.Get.expLevel.Num < requirements.level.Value;
			}
		}

		public bool isFreeHuntLocked()
		{
			return state.freeHuntLocked;
		}

		public bool isRunHuntLocked()
		{
			return state.runHuntLocked;
		}

		public bool isMissionAllowed()
		{
			return mission != null && !isLocked();
		}

		public bool isMissionAccomplished()
		{
			return mission != null && mission.state == ClientConnection.EnumTypes.MissionNodeState.ACCOMPLISHED;
		}

		public bool isAdventureAllowed()
		{
			return adventure != null && !isLocked();
		}

		public bool isAdventureAccomplished()
		{
			return adventure != null && adventure.state == ClientConnection.EnumTypes.MissionNodeState.ACCOMPLISHED;
		}

		/// <summary>
		/// A location with a mission or an adventure must be done before the next region opens.
		/// </summary>
		public bool isNeededToUnlockNextRegion()
		{
			return !isAirport && (mission != null || adventure != null);
		}

		/// <summary>
		/// Unlocked and with at least one mode open.
		/// </summary>
		public bool isPlayable()
		{
			return !isLocked() && (!isFreeHuntLocked() || !isRunHuntLocked() || isMissionAllowed() || isAdventureAllowed());
		}

		/// <summary>
		/// The location's current challenge; null when it has none.
		/// </summary>
		public ChallengeState getChallenge()
		{
			return state == null ? null : state.challengeState;
		}

		public bool isChallengeAvailable()
		{
			var challenge = getChallenge();
			return challenge != null && challenge.isAvailable();
		}

		protected override string PlaceholderIcon()
		{
			return "GUI_Elements/placeholders/Locations/Placeholder/";
		}

		PathInAssetBundle getPathToIcon(string asset)
		{
			return new PathInAssetBundle
			{
				m_bundle = iconBundleName,
				m_asset = asset,
				m_localPath = localPath,
				m_localPrefix = localExtraIconSubdir + "Icons/",
				m_placeholder = PlaceholderIcon() + "Icons/"
			};
		}

		public PathInAssetBundle getPathToMainIcon() { return getPathToIcon("MainIcon"); }
		public PathInAssetBundle getPathToLeftIcon() { return getPathToIcon("LeftIcon"); }
		public PathInAssetBundle getPathToRightIcon() { return getPathToIcon("RightIcon"); }
		public PathInAssetBundle getPathToIconMapEnabled() { return getPathToIcon("IconMapEnabled"); }
		public PathInAssetBundle getPathToIconMapDisabled() { return getPathToIcon("IconMapDisabled"); }
		public PathInAssetBundle getPathToIconPanorama() { return getPathToIcon("IconPanorama"); }
		public PathInAssetBundle getPathToIconBigPanorama() { return getPathToIcon("IconBigPanorama"); }

		/// <summary>
		/// The background picture: from the background bundle, with this location's local paths.
		/// </summary>
		public PathInAssetBundle getPathToGUIBackground()
		{
			return new PathInAssetBundle
			{
				m_bundle = backgroundBundle.iconBundleName,
				m_asset = "Background",
				m_localPath = localPath,
				m_localPrefix = localExtraIconSubdir + "Icons/",
				m_placeholder = PlaceholderIcon() + "Icons/"
			};
		}
	}
}
