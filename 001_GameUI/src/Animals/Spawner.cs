/*
 * Places animals on a location's terrain, gathers them into groups, and also holds the species
 * model that picks icons and a representative animal. A caller runs groupsBegin, then
 * spawnTransform once per animal, then groupsEnd. The open group and the failure statistics
 * persist across those calls, and groupsEnd logs and clears them. spawnTransform samples a point,
 * either from a probability texture or from the given start, and checks it against the player
 * distance. It then pulls the point toward the open group, drops it to the ground by raycast, and
 * retries up to a static limit read by initializeSettings. SpeciesCriteria and SpeciesDescription
 * carry filters and display data about a species.
 */
using System;
using System.Collections.Generic;
using Model;
using UnityEngine;

namespace Animals
{
	public class Spawner
	{
		const int RANDOM_SAMPLE_COUNT = 5;
		public const float RANDOM_SAMPLE_RANGE = 1.5f;
		public GameObject m_terrain;
		MinMax m_xRange, m_zRange;
		Locations.ActiveLocation m_location;
		/// <summary>
		/// Range from which the size of each new group is drawn; groupsBegin replaces it.
		/// </summary>
		public MinMaxUInt m_groupCount = new MinMaxUInt { Min = 10, Max = 20 };
		/// <summary>
		/// Full width of the square around a group's first animal where the rest of the group are
		/// placed; each axis gets an offset of up to half of it.
		/// </summary>
		public float m_groupDistance = 20.0f;
		Stats m_stats;
		/// <summary>
		/// Retry limits for one animal, set by initializeSettings. While they are zero,
		/// spawnTransform fails at once without trying any point.
		/// </summary>
		static int m_maxRetries;
		static int m_maxRetriesGroup;

		class Group
		{
			public Vector3 Initial;
			public uint RemainingCount;
		}
		/// <summary>
		/// The group being filled: its first animal's position and how many animals still have to
		/// join. Null when no group is open; the next accepted animal then starts one.
		/// </summary>
		Group m_unfinishedGroup;

		/// <summary>
		/// Counters for one groupsBegin/groupsEnd batch. The first spawnTransform call creates them
		/// and groupsEnd reads them.
		/// </summary>
		class Stats
		{
			public int SpawnedCount;
			public int GroupsCount;
			public int RetriesBecauseInitialHitInvalid;
			public int PlayerDistanceFails;
			public int GroupingFails;
			public int RetriesLimit;
			public bool ProbabilityTexture;
			public string failureLog;
		}

		/// <summary>
		/// Caches the location's terrain and the x and z ranges that probability-texture sampling
		/// draws from. A missing terrain is only logged.
		/// </summary>
		public Spawner(Locations.ActiveLocation location)
		{
			m_location = location;
			m_terrain = m_location.terrain;

			if (m_terrain == null)
			{
				Log.Warning("activeLocation has no terrain!");
			}

			m_xRange = m_location.XRange;
			m_zRange = m_location.ZRange;
		}

		/// <summary>
		/// Starts a batch: sets the group size range and draws one group distance, which every
		/// group uses until the next call.
		/// </summary>
		public void groupsBegin(MinMaxUInt groupCount, MinMax groupDistance)
		{
			m_groupCount = groupCount;
			m_groupDistance = groupDistance.Random();
		}

		/// <summary>
		/// Logs the batch's grouping and retry failures, then clears the open group and the stats.
		/// It returns early when no spawnTransform call has happened since the last reset.
		/// </summary>
		public void groupsEnd(string spawnPointName)
		{
			if (m_stats == null)
			{
				return;
			}

			if (m_stats.GroupingFails != 0)
			{
				Log.Info(string.Format("{0} animal groups had to be broken prematurely. Too large groups are requested, or group distance is too small, and it's not possible to fit them on this terrain", m_stats.GroupingFails), Log.ECategory.SPAWN);
			}
			if (m_stats.RetriesLimit != 0)
			{
				Log.Info(string.Format("Retries limit per animal was reached {0} times! Adjust your terrain and/or spawning parameters to make it easier to find a suitable animal spawning point. Fails because of player distance: {1}. Details why it failed:{2}", m_stats.RetriesLimit, m_stats.PlayerDistanceFails, m_stats.failureLog), Log.ECategory.SPAWN);
			}

			m_unfinishedGroup = null;
			m_stats = null;
		}

		float randomTerrainRange(MinMax range)
		{
			float reserveUnitsAroundTerrain = (range.Max - range.Min) / 10f;
			range.Min += reserveUnitsAroundTerrain;
			range.Max -= reserveUnitsAroundTerrain;
			return range.Random();
		}

		/// <summary>
		/// With a probability texture, x and z are drawn from it inside the location ranges.
		/// Without one, the start point's x and z are kept, so every retry tests the same spot.
		/// </summary>
		public Vector3 randomPosition(ProbabilityTexture probability, Vector3 position, float y)
		{
			if (probability != null)
			{
				return probability.randomPosition(m_xRange, m_zRange, y);
			}

			return new Vector3(position.x, y, position.z);
		}

		/// <summary>
		/// Same as randomPosition, but the texture search is also given the player distance range.
		/// </summary>
		public Vector3 randomPositionWithDistance(ProbabilityTexture probability, Vector3 position, float y, MinMax playerDistance)
		{
			if (probability != null)
			{
				return probability.findRandomPositionWithinDistance(m_xRange, m_zRange, playerDistance, y);
			}

			return new Vector3(position.x, y, position.z);
		}

		bool validPointWithFailureLog(Vector3 position, out RaycastHit hit, string hitName)
		{
			bool ok = PhysicsUtils.raycastGravity(position + Vector3.up * 10000F, out hit);
			if (!ok)
			{
				m_stats.failureLog += "\nSpawning on " + position + " (" + hitName + ") failed because: ";
				if (!Physics.Raycast(new Ray(position, -Vector3.up)))
				{
					m_stats.failureLog += "the point is not over any collider (it is outside location range).";
				}
				else if (hit.collider != null && hit.collider.gameObject != m_terrain)
				{
					m_stats.failureLog += "the point is over a collider, but not terrain (it hits a tree or other object: " + hit.collider.name + ").";
				}
				else
				{
					m_stats.failureLog += "unknown reason (please report to improve logging this).";
				}
			}

			return ok;
		}

		/// <summary>
		/// Passes the point, raised by 10000 units, to PhysicsUtils.raycastGravity and returns its
		/// result and hit. For ground spawns y is already 10000, so the ray starts at 20000.
		/// </summary>
		bool validPoint(Vector3 position, out RaycastHit hit)
		{
			bool ok = PhysicsUtils.raycastGravity(position + Vector3.up * 10000F, out hit);
			return ok;
		}

		/// <summary>
		/// Finds a start position for one animal and writes it into the ref argument; it also
		/// writes a rotation when a probability texture is given. Returns false when every retry
		/// fails, leaving both ref arguments unchanged.
		/// </summary>
		public bool spawnTransform(ref Vector3 startPosition, ref Quaternion startRotation, Vector3 destPosition, ClientConnection.EnumTypes.AnimalAI ai, Vector3 playerPosition, ProbabilityTexture startProbability, MinMax? startPlayerDistance)
		{
			if (m_stats == null)
			{
				m_stats = new Stats();
			}
			m_stats.SpawnedCount++;
			m_stats.ProbabilityTexture = startProbability != null;

			// Ground animals are sampled high up so that the raycast below drops them onto the
			// ground. Other animals keep their start height.
			float y = AIExtensions.spawnOnGround(ai) ? 10000f : startPosition.y;
			for (int i = 0; i < m_maxRetries; i++)
			{
				Vector3 position;

				if (startPlayerDistance != null)
				{
					position = randomPositionWithDistance(startProbability, startPosition, y, (MinMax) startPlayerDistance);
				}
				else
				{
					position = randomPosition(startProbability, startPosition, y);
				}

				// Distance to the player is measured at the original start height, so the high
				// sampling height of ground animals does not affect it.
				Vector3 normalPosition = new Vector3(position.x, startPosition.y, position.z);
				
				if (startPlayerDistance != null)
				{
					MinMax spawnPlayerDistance = (MinMax) startPlayerDistance;
					// An out-of-range point is counted and retried, and it uses up one of the
					// m_maxRetries attempts.
					if (!spawnPlayerDistance.contains(Vector3.Distance(playerPosition, normalPosition)))
					{
						m_stats.PlayerDistanceFails++;
						continue;
					}
				}

				// While a group is open, the first m_maxRetriesGroup attempts replace the sampled
				// point with one near the group's first animal. The player-distance test above was
				// made on the sampled point, not on this one. Example: m_groupDistance 20 gives
				// offsets from -10 to 10 on both x and z.
				if (m_unfinishedGroup != null)
				{
					if (i < m_maxRetriesGroup)
					{
						position = new Vector3(m_unfinishedGroup.Initial.x + 0.5f * UnityEngine.Random.Range(-m_groupDistance, m_groupDistance),
							y,
							m_unfinishedGroup.Initial.z + 0.5f * UnityEngine.Random.Range(-m_groupDistance, m_groupDistance));
					}
					else
					{
						// Once attempts reach m_maxRetriesGroup, the group is closed. This animal
						// keeps its sampled point and starts a new group below.
						m_stats.GroupingFails++;
						m_unfinishedGroup = null;
					}
				}

				MinMax heightMinMax = new MinMax();

				if (AIExtensions.spawnOnGround(ai))
				{
					RaycastHit hit;
					// No valid ground under the point: count it and try again.
					if (!validPoint(position, out hit))
					{
						m_stats.RetriesBecauseInitialHitInvalid++;
						continue;
					}
					// Only ground spawns are snapped to the hit point, raised by 0.001; other
					// animals keep the sampled height.
					position = hit.point + Vector3.up * 0.001f;
					float height;
					heightMinMax.Max = heightMinMax.Min = height = hit.point.y;
				}

				// Group bookkeeping runs only after a point is accepted. RemainingCount is
				// unsigned, so the <= 0 test closes the group when the count reaches zero.
				if (m_unfinishedGroup != null)
				{
					m_unfinishedGroup.RemainingCount--;
					if (m_unfinishedGroup.RemainingCount <= 0)
					{
						m_unfinishedGroup = null;
					}
				}
				else
				{
					// This animal opens a new group, and the drawn size includes it. A draw of 3
					// leaves 2 followers; a draw of 0 or 1 leaves no group open.
					m_stats.GroupsCount++;
					uint groupCount = m_groupCount.Random();
					if (groupCount > 1)
					{
						m_unfinishedGroup = new Group { Initial = position, RemainingCount = groupCount - 1 };
					}
				}

				startPosition = position;

				// Rotation is set only when a probability texture was used; otherwise the caller's
				// rotation stays as it was.
				if (startProbability != null)
				{
					if (AIExtensions.looksAtDestPosition(ai))
					{
						startRotation = Quaternion.LookRotation(destPosition - startPosition);
					}
					else
					{
						startRotation = Utils.QuaternionEuler(0f, UnityEngine.Random.Range(0f, 360f), 0f);
					}
				}

				return true;
			}

			// Every retry failed. The failure is counted for the groupsEnd report, and an open
			// group stays open for the next animal.
			m_stats.RetriesLimit++;
			return false;
		}

		/// <summary>
		/// Reads both retry limits from settings. This must run before spawnTransform, since both
		/// limits start at zero.
		/// </summary>
		public static void initializeSettings()
		{
			m_maxRetries = ModelSettings.get.getInt("spawnerMaxRetries");
			m_maxRetriesGroup = ModelSettings.get.getInt("spawnerMaxRetriesGroup");
		}
	}


	public class Species : Model.CommonBundle
	{
		public List<Animal> all = new List<Animal>();
		public List<Locations.Location> Locations = new List<Locations.Location>();
		public int order;
		public string shareIcon;

		//medal/star thresholds (of hunting score)
		public float medalBronze;
		public float medalSilver;
		public float medalGold;

		/// <summary>
		/// Static lookup from an int species id, shared by all callers; ModelRankedChampionship
		/// resolves server species ids through it.
		/// </summary>
		public static Dictionary<int, Species> Dictionary = new Dictionary<int, Species>();

		/// <summary>
		/// Female gets the female background with the male path as m_fallback, which
		/// AssetsLoader.load tries when the first asset fails to load. Any other gender gets the
		/// male path with no fallback.
		/// </summary>
		public PathInAssetBundle getPathToBigInternalIconBackground(ClientConnection.EnumTypes.Gender gender)
		{
			if (gender == ClientConnection.EnumTypes.Gender.FEMALE)
			{
				return new PathInAssetBundle
				{
					m_bundle = iconBundleName,
					m_asset = "BigIconInternalFEMALE",
					m_localPath = localPath,
					m_localPrefix = localExtraIconSubdir + "Icons/",
					m_placeholder = PlaceholderIcon() + "Icons/",
					m_fallback = getPathToBigInternalIconBackground(ClientConnection.EnumTypes.Gender.MALE)
				};
			}
			else
			{
				return new PathInAssetBundle
				{
					m_bundle = iconBundleName,
					m_asset = "BigIconInternal",
					m_localPath = localPath,
					m_localPrefix = localExtraIconSubdir + "Icons/",
					m_placeholder = PlaceholderIcon() + "Icons/"
				};
			}
		}

		/// <summary>
		/// Head, heart and lung targets each get their own foreground asset, with the same
		/// female-to-male fallback. Body and any other target reuse the background path.
		/// </summary>
		public PathInAssetBundle getPathToBigInternalIconForeground(ClientConnection.EnumTypes.ShootingTarget target, ClientConnection.EnumTypes.Gender gender)
		{
			switch (target)
			{
				case ClientConnection.EnumTypes.ShootingTarget.HEAD:
					if (gender == ClientConnection.EnumTypes.Gender.FEMALE)
					{
						return new PathInAssetBundle
						{
							m_bundle = iconBundleName,
							m_asset = "BigIconInternalHeadFEMALE",
							m_localPath = localPath,
							m_localPrefix = localExtraIconSubdir + "Icons/",
							m_placeholder = PlaceholderIcon() + "Icons/",
							m_fallback = getPathToBigInternalIconForeground(target, ClientConnection.EnumTypes.Gender.MALE)
						};
					}
					else
					{
						return new PathInAssetBundle
						{
							m_bundle = iconBundleName,
							m_asset = "BigIconInternalHead",
							m_localPath = localPath,
							m_localPrefix = localExtraIconSubdir + "Icons/",
							m_placeholder = PlaceholderIcon() + "Icons/"
						};
					}
				case ClientConnection.EnumTypes.ShootingTarget.HEART:
					if (gender == ClientConnection.EnumTypes.Gender.FEMALE)
					{
						return new PathInAssetBundle
						{
							m_bundle = iconBundleName,
							m_asset = "BigIconInternalHeartFEMALE",
							m_localPath = localPath,
							m_localPrefix = localExtraIconSubdir + "Icons/",
							m_placeholder = PlaceholderIcon() + "Icons/",
							m_fallback = getPathToBigInternalIconForeground(target, ClientConnection.EnumTypes.Gender.MALE)
						};
					}
					else
					{
						return new PathInAssetBundle
						{
							m_bundle = iconBundleName,
							m_asset = "BigIconInternalHeart",
							m_localPath = localPath,
							m_localPrefix = localExtraIconSubdir + "Icons/",
							m_placeholder = PlaceholderIcon() + "Icons/"
						};
					}
				case ClientConnection.EnumTypes.ShootingTarget.LUNG:
					if (gender == ClientConnection.EnumTypes.Gender.FEMALE)
					{
						return new PathInAssetBundle
						{
							m_bundle = iconBundleName,
							m_asset = "BigIconInternalLungsFEMALE",
							m_localPath = localPath,
							m_localPrefix = localExtraIconSubdir + "Icons/",
							m_placeholder = PlaceholderIcon() + "Icons/",
							m_fallback = getPathToBigInternalIconForeground(target, ClientConnection.EnumTypes.Gender.MALE)
						};
					}
					else
					{
						return new PathInAssetBundle
						{
							m_bundle = iconBundleName,
							m_asset = "BigIconInternalLungs",
							m_localPath = localPath,
							m_localPrefix = localExtraIconSubdir + "Icons/",
							m_placeholder = PlaceholderIcon() + "Icons/"
						};
					}
				case ClientConnection.EnumTypes.ShootingTarget.BODY:
				default:
					return getPathToBigInternalIconBackground(gender);
			}
		}

		protected override string PlaceholderIcon()
		{
			return "GUI_Elements/placeholders/Species/Placeholder/";
		}

		public bool hasBosses()
		{
			foreach (Animal animal in all)
			{
				if (animal.isBoss)
				{
					return true;
				}
			}

			return false;
		}

		/// <summary>
		/// Exact-match tests used by findRepresentative. Stars defaults to 3, and gender and color
		/// to their enums' default values.
		/// </summary>
		public class RepresentativeCriteria
		{
			public ClientConnection.EnumTypes.Gender gender;
			public ClientConnection.EnumTypes.AnimalColor color;
			public uint stars = 3;

			public bool matchGender(Animal animal)
			{
				return animal.Gender == gender;
			}

			public bool matchStars(Animal animal)
			{
				return animal.Stars == stars;
			}

			public bool matchColor(Animal animal)
			{
				return animal.Color == color;
			}
		}

		public Animal findRepresentative()
		{
			return findRepresentative(new RepresentativeCriteria());
		}

		/// <summary>
		/// Turns mission conditions into criteria. Only the first listed color and the minimum of
		/// the star range are used, and unset conditions keep the defaults.
		/// </summary>
		public Animal findRepresentative(Missions.HuntedAnimalConditions huntedAnimalConditions)
		{
			RepresentativeCriteria criteria = new RepresentativeCriteria();
			// gender
			if (huntedAnimalConditions.gender != null)
			{
				criteria.gender = (ClientConnection.EnumTypes.Gender) huntedAnimalConditions.gender;
			}

			//colors
			if (huntedAnimalConditions.colors != null
				&& huntedAnimalConditions.colors.Count > 0)
			{
				criteria.color = huntedAnimalConditions.colors[0];
			}

			// min stars
			if (huntedAnimalConditions.stars != null)
			{
				criteria.stars = ((MinMaxUInt) huntedAnimalConditions.stars).Min;
			}

			return findRepresentative(criteria);
		}

		/// <summary>
		/// Tries ever looser matches, returning the first animal in list order at each stage:
		/// gender, color and stars; then color and stars; then stars alone; then lower star counts;
		/// then any animal. It returns null with a warning only when the species has no animals.
		/// </summary>
		public Animal findRepresentative(RepresentativeCriteria criteria)
		{
			foreach (Animal animal in all)
			{
				if (criteria.matchGender(animal)
				  && criteria.matchColor(animal)
				  && criteria.matchStars(animal))
				{
					return animal;
				}
			}

			foreach (Animal animal in all)
			{
				if (criteria.matchColor(animal)
				 && criteria.matchStars(animal))
				{
					return animal;
				}
			}

			foreach (Animal animal in all)
			{
				if (criteria.matchStars(animal))
				{
					return animal;
				}
			}

			// relaxed_criteria is the same object as criteria, so the caller's stars value is
			// lowered too. Example: stars 3 tests 2, then 1, then 0.
			RepresentativeCriteria relaxed_criteria = criteria;
			while (relaxed_criteria.stars > 0)
			{
				relaxed_criteria.stars--;
				foreach (Animal animal in all)
				{
					if (relaxed_criteria.matchStars(animal))
					{
						return animal;
					}
				}
			}

			foreach (Animal animal in all)
			{
				return animal;
			}

			Log.Warning("Couldn't find appropriate representative for species: " + Name + " ; with given conditions ("
			            + criteria.gender + ", " + criteria.stars + ", " + criteria.color + ").");
			return null;
		}
	}


	public class SpeciesCriteria
	{
		public Species species;
		public uint? stars;
		public ClientConnection.EnumTypes.AnimalColor? color;
		public ClientConnection.EnumTypes.Gender? gender;

		/// <summary>
		/// A null stars, color or gender matches anything; species must be equal in every case.
		/// </summary>
		public bool matches(Animal animal)
		{
			return animal.Species == species
					&& (stars == null || animal.Stars == stars)
					&& (color == null || animal.Color == color)
					&& (gender == null || animal.Gender == gender);
		}

		public override string ToString()
		{
			return string.Format("[SpeciesCriteria] " + species + " " + stars + " " + color + gender);
		}
	}

	public class SpeciesDescription
	{
		public bool isBoss;
		public int amount;
		public PathInAssetBundle iconPath;
		public string tooltip;
		public Species species;
	}
}
