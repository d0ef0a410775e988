/*
 * Describes what a quest needs: optional level and friends thresholds, item and weapon
 * requirements, a licence, and a mission, quest and adventure resolved lazily by id. Static
 * helpers build an UpgradedWeapon from the owned modifiers in the player's storehouse, optionally
 * adding one extra upgrade. Every ReqField check is then run against that weapon, either to find
 * the first unmet requirement or to list all results for display.
 */
using StartNewQuest;
using System.Collections.Generic;
using WeaponUpgrades;
using Items;
using Missions;
using Model;

namespace StartNewQuest
{
	public class Requirements
	{
		public uint? level;
		public uint? friends;
		public List<ReqItem> items;

		private Mission m_mission;
		private int? m_idMission;

		private Quest m_quest;
		private int? m_idQuest;

		private Adventure m_adventure;
		private int? m_idAdventure;

		/// <summary>
		/// Setting a new id after mission has been read does not replace the cached mission.
		/// </summary>
		public int? idMission { set { m_idMission = value; } }

		public Mission mission
		{
			get
			{
				// A found mission is cached. A missing id logs a warning on every read and returns
				// null, because the failed TryGetValue leaves the field null.
				if(m_mission == null && m_idMission.HasValue && !Mission.Dictionary.TryGetValue(m_idMission.Value, out m_mission))
					Log.Warning("Mission (for requirements) missing: " + m_idMission.Value);

				return m_mission;
			}
		}

		public int? idQuest
		{
			get { return m_idQuest; }
			set { m_idQuest = value; }
		}

		public Quest quest
		{
			get
			{
				// Same caching and warning behaviour as mission.
				if(m_quest == null && m_idQuest.HasValue && !Quest.Dictionary.TryGetValue(m_idQuest.Value, out m_quest))
					Log.Warning("Quest (for requirements) missing: " + m_idQuest.Value);

				return m_quest;
			}
		}

		public int? idAdventure
		{
			get { return m_idAdventure; }
			set { m_idAdventure = value; }
		}

		public Adventure adventure
		{
			get
			{
				// Same caching and warning behaviour as mission.
				if(m_adventure == null && m_idAdventure.HasValue && !Adventure.Dictionary.TryGetValue(m_idAdventure.Value, out m_adventure))
					Log.Warning("Adventure (for requirements) missing: " + m_idAdventure.Value);

				return m_adventure;
			}
		}

		public ReqLicence licence;

		public static UpgradedWeapon prepareUpgradedWeapon(Weapon ownedWeapon, Upgrade extraUpgrade = null)
		{
			var upgradedWeapon = new UpgradedWeapon();
			var modifiers = ownedWeapon.getOwnedModifiers(PlayerInfo.Get.storehouse);
			if (extraUpgrade != null)
				modifiers.sumModifiers(extraUpgrade.modifiers);

			upgradedWeapon.setWeaponAndModifiers(ownedWeapon, modifiers);
			return upgradedWeapon;
		}

		public static ReqItem calculateItemRequirementUnmet(ReqItem reqItem, Weapon ownedWeapon, Upgrade extraUpgrade)
		{
			// An unowned required item is reported alone, without weapon requirements, before any
			// stat is checked.
			if (reqItem.requiredItem != null && !reqItem.requiredItem.owned)
				return new ReqItem() {requiredItem = reqItem.requiredItem};

			var upgradedWeapon = prepareUpgradedWeapon(ownedWeapon, extraUpgrade);

			foreach (var requirement in reqItem.weaponRequirements)
			{
				var requirementsMet = requirement.check(upgradedWeapon);
				// Null check results are skipped. The first failing requirement is returned on its
				// own, and null means everything passed.
				if (requirementsMet != null && !requirementsMet.met)
				{
					return new ReqItem()
					{
						requiredItem = reqItem.requiredItem,
						weaponRequirements = new List<ReqField> { requirement }
					};
				}
			}
			return null;
		}

		public static ReqItem calculateUnmetRequirementForWeapon(Requirements requirements, Weapon weapon)
		{
			ReqItem unmetReq = null;

			if (weapon != null && requirements != null && requirements.items != null)
			{
				foreach (ReqItem reqItem in requirements.items)
				{
					// Items are checked in list order and the first unmet one is returned. The
					// result is null when weapon, requirements or items is null, or when all are
					// met.
					unmetReq = calculateItemRequirementUnmet(reqItem, weapon, null);
					if (unmetReq != null)
						return unmetReq;
				}
			}

			return unmetReq;
		}

		public List<RequirementsMet> calculateRequirementsForWeapon(Weapon ownedWeapon)
		{
			var requirements = new List<RequirementsMet>();

			if (ownedWeapon != null)
			{
				foreach (var reqItem in items)
				{
					// The weapon is rebuilt for each item. items must be non-null here whenever a
					// weapon is given, since only the weapon is checked for null.
					var upgradedWeapon = prepareUpgradedWeapon(ownedWeapon, null);
					foreach (var requirement in reqItem.weaponRequirements)
						requirements.Add(requirement.check(upgradedWeapon));
				}
			}

			return requirements;
		}
	}

}
