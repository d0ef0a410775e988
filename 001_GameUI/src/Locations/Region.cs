/*
 * Data for one region: the static Dictionary registry of all regions, with lookups by xmlid and by
 * licence id. It holds the region's locations in forward and reverse order, which back the
 * next/previous navigation, plus its weapons, perk mappings and range settings. The asset-bundle
 * paths for its icons are built from the bundle fields it inherits. Lock state is read from
 * LicenceManager. Setting airportLocked pushes the new value onto the region's airport location.
 */
using System;
using System.Collections.Generic;
using Licence;
using Items;
using UnityEngine;
using Model;

namespace Locations
{
	public class Region : CommonBundle
	{
		/// <summary>
		/// Shared by all regions and keyed by id; the find methods below scan its values instead of
		/// using the key.
		/// </summary>
		public static Dictionary<int, Region> Dictionary = new Dictionary<int, Region>();

		public static Region initialRegion;

		public Dictionary<int, Location> Locations = new Dictionary<int, Location>();
		public List<Location> locationsInReverseOrder = new List<Location>();
		public List<Location> locationsInOrder = new List<Location>();

		public Dictionary<int, Weapon> Weapons = new Dictionary<int, Weapon>();
		public Dictionary<int, int[]> weaponId2PerkIds = new Dictionary<int, int[]>();
		public Dictionary<int, int> perkId2weaponId = new Dictionary<int, int>();

		public Color32 m_color;
		public StartNewQuest.Requirements m_requirements;

		public int order;

		/// <summary>
		/// Linear scan that returns the first match; throws when no region has this xmlid.
		/// </summary>
		public static Region findByXMLID(String xmlid)
		{
			foreach (var region in Dictionary.Values)
			{
				if (region.Xmlid == xmlid)
				{
					return region;
				}
			}

			throw new Exception("Cannot find region " + xmlid);
		}

		/// <summary>
		/// Same scan by licence id; throws when none matches.
		/// </summary>
		public static Region findByLicenceId(int id)
		{
			foreach (var region in Dictionary.Values)
			{
				if (region.licenceId == id)
				{
					return region;
				}
			}

			throw new Exception("Cannot find region with licence: " + id);
		}

		public int licenceId;
		public MinMax rangeDamage;
		public MinMax rangeRange;
		public MinMax rangeAccuracy;
		public MinMax rangeAmmoCapacity;

		public Model.Settings regionSettings;

		public Location getFirstLocation()
		{
			if (locationsInReverseOrder.Count > 0)
			{
				return locationsInOrder[0];
			}

			return null;
		}

		/// <summary>
		/// Matches by reference. With order [A, B, C], next of B is C; next of C and of any
		/// location not in the list is null.
		/// </summary>
		public Location getNextLocation(Location location)
		{
			for (int i = 0; i < locationsInOrder.Count; i++)
			{
				if (locationsInOrder[i] == location)
				{
					if (locationsInOrder.Count > i + 1)
					{
						return locationsInOrder[i + 1];
					}
					return null;
				}
			}
			return null;
		}

		/// <summary>
		/// Walks the reversed list, so the entry after a match is the previous one. With reverse
		/// [C, B, A], previous of B is A and previous of A is null.
		/// </summary>
		public Location getPreviousLocation(Location location)
		{
			for (int i = 0; i < locationsInReverseOrder.Count; i++)
			{
				if (locationsInReverseOrder[i] == location)
				{
					if (locationsInReverseOrder.Count > i + 1)
					{
						return locationsInReverseOrder[i + 1];
					}

					return null;
				}
			}

			return null;
		}

		public Backpack freeHuntBackpack = new Backpack();

		/// <summary>
		/// Null when LicenceManager holds no state for this licence id.
		/// </summary>
		public LicenceState licenceState { get { return LicenceManager.Get.states.ContainsKey(licenceId) ? LicenceManager.Get.states[licenceId] : null; } }

		/// <summary>
		/// All icon paths share the same bundle, local path and "Icons/" prefix and differ only in
		/// asset name. Each falls back to the region placeholder folder.
		/// </summary>
		public PathInAssetBundle getPathToIconInfo()
		{
			return new PathInAssetBundle
			{
				m_bundle = iconBundleName,
				m_asset = "IconInfo",
				m_localPath = localPath,
				m_localPrefix = localExtraIconSubdir + "Icons/",
				m_placeholder = PlaceholderIcon() + "Icons/"
			};
		}

		public PathInAssetBundle getPathToRegionIconActive()
		{
			return new PathInAssetBundle
			{
				m_bundle = iconBundleName,
				m_asset = "IconActive",
				m_localPath = localPath,
				m_localPrefix = localExtraIconSubdir + "Icons/",
				m_placeholder = PlaceholderIcon() + "Icons/"
			};
		}

		public PathInAssetBundle getPathToRegionIconInactive()
		{
			return new PathInAssetBundle
			{
				m_bundle = iconBundleName,
				m_asset = "IconInactive",
				m_localPath = localPath,
				m_localPrefix = localExtraIconSubdir + "Icons/",
				m_placeholder = PlaceholderIcon() + "Icons/"
			};
		}

		protected override string PlaceholderIcon()
		{
			return "GUI_Elements/placeholders/Regions/Placeholder/";
		}

		public PathInAssetBundle getPathToTournamentIcon()
		{
			return new PathInAssetBundle
			{
				m_bundle = iconBundleName,
				m_asset = "unlocked_tournament",
				m_localPath = localPath,
				m_localPrefix = localExtraIconSubdir + "Icons/",
				m_placeholder = PlaceholderIcon() + "Icons/"
			};
		}

		/// <summary>
		/// Returns exactly the same path as getPathToTournamentIcon.
		/// </summary>
		public PathInAssetBundle getPathToUnlockedTournamentIcon()
		{
			return getPathToTournamentIcon();
		}

		public PathInAssetBundle getPathToLockedTournamentIcon()
		{
			return new PathInAssetBundle
			{
				m_bundle = iconBundleName,
				m_asset = "locked_tournament",
				m_localPath = localPath,
				m_localPrefix = localExtraIconSubdir + "Icons/",
				m_placeholder = PlaceholderIcon() + "Icons/"
			};
		}

		/// <summary>
		/// Unlike the icon paths, this one leaves m_placeholder unset.
		/// </summary>
		public PathInAssetBundle getPathToRegionMap()
		{
			return new PathInAssetBundle
			{
				m_bundle = iconBundleName,
				m_asset = "RegionMap",
				m_localPath = localPath,
				m_localPrefix = localExtraIconSubdir + "Icons/"
			};
		}

		bool allQuestsAccomplished
		{
			get
			{
				foreach (var location in this.Locations.Values)
				{
					if (location.isNeededToUnlockNextRegion()
						&& !location.isMissionAccomplished()
						&& !location.isAdventureAccomplished())
					{
						return false;
					}
				}

				return true;
			}
		}

		/// <summary>
		/// A region with no licence state counts as unlocked; only an existing state at level 0
		/// locks it.
		/// </summary>
		public bool isLocked()
		{
			return licenceState != null && licenceState.level == 0;
		}

		/// <summary>
		/// Airports start locked until the setter is used.
		/// </summary>
		bool m_airportLocked = true;

		public bool showAirport;

		public StartNewQuest.Requirements airportRequirements;

		public UnityEngine.Vector2 airportPositionOnMap;
		public uint airportOrder;

		public bool airportLocked
		{
			get
			{
				return m_airportLocked;
			}

			// Stores the value, then copies it to the first airport met in reverse order, which is
			// the last airport in play order. Only that one location is changed.
			set
			{
				m_airportLocked = value;
				if (locationsInReverseOrder.Count > 0)
				{
					foreach (var location in locationsInReverseOrder)
					{
						if (location.isAirport)
						{
							location.state.m_locked = m_airportLocked;
							break;
						}
					}
				}
			}
		}
	}
}
