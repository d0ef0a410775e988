/*
 * Holds one shared player state: profile, storehouse of items and specials, experience level and
 * map navigation. It derives progress values and answers ownership, energy, region and
 * feature-unlock questions from that state. `Get` creates the instance on first use, and its
 * constructor subscribes to local game events. `dispose` unsubscribes and drops the instance, so
 * the next `Get` builds and registers a fresh one. The quest-gated UI flags cache the tasks they
 * resolve from settings, and a location state change clears that cache.
 */
using System.Linq;
using System.Collections.Generic;

using UnityEngine;
using ClientConnection;
using Debug = UnityEngine.Debug;
using Missions;
using Task = Missions.Task;
using Mission = Missions.Mission;
using Quest = Missions.Quest;
using EnumTypes = ClientConnection.EnumTypes;

namespace Model
{
	public class Level
	{
		public uint Num;
		public uint NeededExp;
	}

	public class PlayerInfo
	{
		public string customName = string.Empty;
		public Profile profile = new Profile();
		public Storehouse storehouse = new Storehouse();
		public Level expLevel = new Level();
		public MapNavigation mapNavigation = new MapNavigation();

		public float levelProgress
		{
			get { return storehouse.getSpecial(SpecialType.EXPERIENCE) / (float)expLevel.NeededExp; }
		}

		/// <summary>
		/// Percentage of experience toward the next level, capped at 99 so a full bar never shows.
		/// For example, 150 of 200 needed gives 15000/200 = 75, and 250 of 200 gives 125, clamped
		/// to 99. Zero `NeededExp` yields 0.
		/// </summary>
		public int levelProgressPercent
		{
			get
			{
				int res = expLevel.NeededExp > 0 ? (int)(100 * storehouse.getSpecial(SpecialType.EXPERIENCE)) / (int)expLevel.NeededExp : 0;
				if (res >= 100)
				{
					res = 99;
				}
				return res;
			}
		}

		static PlayerInfo m_playerInfo = null;
		public static PlayerInfo Get
		{
			get
			{
				if (m_playerInfo == null)
				{
					m_playerInfo = new PlayerInfo();
				}

				return m_playerInfo;
			}
		}

		public static void dispose()
		{
			GameContext.Get.localGameEvents.removeListener(m_playerInfo.onGameEvent);
			m_playerInfo = null;
		}

		public PlayerInfo()
		{
			GameContext.Get.localGameEvents.addListener(onGameEvent);
		}

		public string rank = string.Empty;
		public int paymentsSum = 0;
		public int achievementRewardsNum = 0;
		public int extEventsRewardsNum = 0;

		/// <summary>
		/// Fraction of the configured `energyMax` currently held, capped at 1. For example, 30 of
		/// 50 gives 0.6, and 70 of 50 gives 1.
		/// </summary>
		public float energyProgress
		{
			get
			{
				var currentEnergy = (long)storehouse.getSpecial(SpecialType.ENERGY);
				var maxEnergy = ModelSettings.get.getInt("energyMax");

				return Mathf.Min( 1.0f, (float)currentEnergy / maxEnergy);
			}
		}

		public void setCurrentGold(uint gold)
		{
			Log.Info("setCurrentGold( " + gold + " )", Log.ECategory.GOLD);
			storehouse.setSpecialAmount(SpecialType.GOLD, (int)gold);
			storehouse.commitSpecialChange();
		}

		/// <summary>
		/// An item whose package holds exactly one entry is counted as that packaged item,
		/// recursively. Any other item is counted directly in the storehouse.
		/// </summary>
		public int ownedCount(Items.Item item)
		{
			if (item.Package.Count == 1)
			{
				return ownedCount(item.Package[0].Item);
			}

			return storehouse.ownedCount(item);
		}

		public int ownedCountInCategory(Items.Category cat)
		{
			int result = 0;
			foreach (var itemRef in storehouse.getCategoryEnumerator(cat))
			{
				result += itemRef.Amount;
			}

			return result;
		}

		public void findOwnedInCategory(Items.Category cat, List<Items.ItemRef> owned)
		{
			foreach (var itemRef in storehouse.getCategoryEnumerator(cat))
			{
				owned.Add(itemRef);
			}
		}

		/// <summary>
		/// Scans the whole storehouse for weapons of the category and keeps the highest `order`.
		/// Because the comparison is strict, the first weapon found wins a tie. Returns null when
		/// none match.
		/// </summary>
		public Items.Weapon findWeaponInCategory(Items.Category cat)
		{
			Items.Weapon best = null;
			foreach (var itemRef in storehouse.m_storehouse)
			{
				var weapon = itemRef.Item as Items.Weapon;
				if (weapon != null && weapon.Category == cat)
				{
					if (best == null || best.order < weapon.order)
					{
						best = weapon;
					}
				}
			}

			return best;
		}

		public Items.ItemRef getItemRef(Items.Item item)
		{
			return storehouse.getItemRef(item);
		}

		public bool hasEnergy(uint requiredEnergy)
		{
			if (!ModelSettings.get.getBool("useEnergySystem", defaultValue : true))
			{
				return true;
			}

			bool result = storehouse.getSpecial(SpecialType.ENERGY) >= requiredEnergy;
			Log.Info("Checking: do we have " + requiredEnergy + " energy? " + result);

			return result;
		}

		/// <summary>
		/// Returns the unlocked region with the highest `order`, or null with a warning when every
		/// region is locked.
		/// </summary>
		public Locations.Region getRegion()
		{
			var descOrder = Locations.Region.Dictionary.Values.OrderByDescending(x => x.order);
			foreach (var r in descOrder)
			{
				if (!r.isLocked())
				{
					return r;
				}
			}

			Log.Warning("All regions are locked");
			return null;
		}

		Task m_questToShowAmmoChoice;
		Task m_questToShowEquipmentBuffs;
		bool m_showFreeHuntBuffs;
		Task m_questToShowFreeHuntBuffs;
		Task taskToUnlockTournament;
		/// <summary>
		/// Runs on every flag read. Tasks already resolved stay cached until `onGameEvent` clears
		/// them, but the free-hunt bool is re-read every time.
		/// </summary>
		void parseQuestsToShow()
		{
			getTaskByIdFromSettings("questToShowAmmoChoice", ref m_questToShowAmmoChoice);
			getTaskByIdFromSettings("questToShowEquipmentBuffs", ref m_questToShowEquipmentBuffs);
			m_showFreeHuntBuffs = ModelSettings.get.getBool("showFreeHuntBuffs", defaultValue : true);
			getTaskByIdFromSettings("questToShowFreeHuntBuffs", ref m_questToShowFreeHuntBuffs);
		}
		/// <summary>
		/// True when no gating task is configured or found, or when that task is accomplished.
		/// </summary>
		public bool showAmmoChoice
		{
			get
			{
				parseQuestsToShow();
				return m_questToShowAmmoChoice == null ||
					m_questToShowAmmoChoice.state == EnumTypes.MissionNodeState.ACCOMPLISHED;
			}
		}

		public bool showEquipmentBuffs
		{
			get
			{
				parseQuestsToShow();
				return m_questToShowEquipmentBuffs == null ||
					m_questToShowEquipmentBuffs.state == EnumTypes.MissionNodeState.ACCOMPLISHED;
			}
		}

		public bool showFreeHuntBuffs
		{
			get
			{
				parseQuestsToShow();
				return m_showFreeHuntBuffs &&
					(m_questToShowFreeHuntBuffs == null ||
					m_questToShowFreeHuntBuffs.state == EnumTypes.MissionNodeState.ACCOMPLISHED);
			}
		}

		/// <summary>
		/// A location state change nulls the cached tasks, so the next flag read looks them up
		/// again.
		/// </summary>
		void onGameEvent(GameEvent gameEvent)
		{
			if (gameEvent is GameEvent_LocationStateChanged)
			{
				taskToUnlockTournament = null;
				m_questToShowAmmoChoice = null;
				m_questToShowEquipmentBuffs = null;
				m_questToShowFreeHuntBuffs = null;
			}
		}

		/// <summary>
		/// An empty setting forces the task to null. Otherwise the lookup runs only while the task
		/// is still null. It tries a quest with that id first and takes its last task in order. If
		/// there is no such quest, it scans all adventure tasks for a matching `Xmlid`, and the
		/// task stays null if nothing matches.
		/// </summary>
		void getTaskByIdFromSettings(string setting, ref Task task)
		{
			string questToShowAmmoChoiceId = ModelSettings.get.getString(setting, string.Empty);
			if (string.IsNullOrEmpty(questToShowAmmoChoiceId))
			{
				task = null;
				return;
			}

			if (task == null)
			{
				var quest = Quest.findByXmlId(questToShowAmmoChoiceId);
				if (quest != null)
				{
					task = quest.tasksInOrder.Last();
				}
				else
				{
					var en = Adventure.allAdventureTasks();
					while (en.MoveNext())
					{
						var t = en.Current;
						if (t.Xmlid == questToShowAmmoChoiceId)
						{
							task = t;
							break;
						}
					}
				}
			}
		}

		/// <summary>
		/// Resolves an id by trying missions, then adventures, then quests, then the task id table,
		/// and returns the first match.
		/// </summary>
		MissionNode findMissionNodeByXMLId(string xmlId)
		{
			var m = Mission.findByXmlId(xmlId);
			if (m != null)
			{
				return m;
			}

			var a = Adventure.findByXmlId(xmlId);
			if (a != null)
			{
				return a;
			}

			var q = Quest.findByXmlId(xmlId);
			if (q != null)
			{
				return q;
			}

			Missions.Task t1;
			if (Missions.Task.tasksXMLId.TryGetValue(xmlId, out t1))
			{
				return t1;
			}

			return null;
		}

		/// <summary>
		/// True as soon as any licence state reaches the configured level, which defaults to 2.
		/// `areTournamentEnabled` does the same with its own setting key.
		/// </summary>
		public bool areDuelsEnabled()
		{
			var levelToUnlock = ModelSettings.get.getInt("licenceLevelToUnlockDuelsButton", 2);
			foreach (var state in Licence.LicenceManager.Get.states)
			{
				if (state.Value.level >= levelToUnlock)
				{
					return true;
				}
			}

			return false;
		}

		public bool areTournamentEnabled()
		{
			var levelToUnlock = ModelSettings.get.getInt("licenceLevelToUnlockTournamentButton", 2);
			foreach (var state in Licence.LicenceManager.Get.states)
			{
				if (state.Value.level >= levelToUnlock)
				{
					return true;
				}
			}

			return false;
		}
	}
}
