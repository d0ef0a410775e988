/*
 * Picks and checks weapons against a quest's requirements. findWeaponsForRequirements gathers
 * every weapon in the categories the requirements name. calculateWeaponPriority scores one weapon
 * by ownership, requirement fit and order, and findBestWeaponForRequirements sorts those scores to
 * choose one. checkIfWeaponIsGoodForRequirements accepts a weapon only if it is owned and fits.
 * Ownership is read from Model.PlayerInfo.Get, so that must be set up before any of these calls.
 */
using System;
using System.Collections.Generic;
using Items;
using Missions;

namespace Missions {
	public static class QuestHelper {
		public class WeaponPriority {
			public Weapon weapon;
			public bool owned;
			public bool metRequirements;
			public uint order;
		}

		/// <summary>
		/// A category listed by two requirement items is enumerated twice, so its weapons appear
		/// twice in the result. Any item in a named category that is not a Weapon throws.
		/// </summary>
		public static List<Weapon> findWeaponsForRequirements(StartNewQuest.Requirements requirements, string xmlId) {
			List<Weapon> weapons = new List<Weapon>();

			List<Category> weaponCategories = new List<Category>();
			if (requirements != null && requirements.items != null) {
				foreach(StartNewQuest.ReqItem req in requirements.items) {
					if (req.requiredCategory != null) {
						weaponCategories.Add(req.requiredCategory);
					}
				}
			}

			foreach(Category category in weaponCategories) {
				foreach(Item item in Item.getCategoryEnumerator(category)) {
					Weapon weapon = item as Weapon;
					if (weapon == null) {
						throw new Exception("item " + item.Xmlid + " in entity " + xmlId + " requirements is not a weapon!");
					}
					weapons.Add(weapon);
				}
			}

			return weapons;
		}

		public static bool checkIfWeaponIsGoodForRequirements(StartNewQuest.Requirements requirements, Weapon weapon) {
			WeaponPriority priority = calculateWeaponPriority(requirements, weapon);
			return priority.owned && priority.metRequirements;
		}

        /// <summary>
        /// Sort order puts owned weapons first, then those meeting requirements, then higher order
        /// first. For example, with orders 3 and 5, y - x gives 2, so the 5 comes first. If no
        /// weapon's own owned flag is set, the last sorted entry is returned instead of the first.
        /// An empty list gives null.
        /// </summary>
        public static Weapon findBestWeaponForRequirements(StartNewQuest.Requirements requirements, List<Weapon> weapons) {
			List<WeaponPriority> priorities = new List<WeaponPriority>();
			
			int ownedCount = 0;

			foreach(Weapon weapon in weapons) {
				priorities.Add(calculateWeaponPriority(requirements, weapon));
				if (weapon.owned) {
					++ownedCount;
				}
			}

			priorities.Sort((WeaponPriority x, WeaponPriority y) => {
				if (x.owned && !y.owned) return -1;
				if (!x.owned && y.owned) return 1;
				if (x.metRequirements && !y.metRequirements) return -1;
				if (!x.metRequirements && y.metRequirements) return 1;
				return (int)(y.order - x.order);
			});

			if (ownedCount == 0 && priorities.Count > 0) {
				return priorities[priorities.Count - 1].weapon;
			} else if (priorities.Count > 0) {
				return priorities[0].weapon;
			} else {
				return null;
			}
		}

		public static bool testIfWeaponMetRequirements(StartNewQuest.Requirements requirements, Weapon weapon) {
			if (weapon == null) {
				return false;
			}

			if (requirements != null && requirements.items != null) {
				foreach(StartNewQuest.ReqItem rqItem in requirements.items) {
					// Every requirement item that names a category must equal the weapon's
					// category, otherwise the weapon fails before the per-requirement check runs.
					if (rqItem.requiredCategory != null && ! weapon.Category.Equals(rqItem.requiredCategory)) {
						return false;
					}
				}
			}


			if (requirements == null || requirements.items == null) {
				return true;
			}

			List<StartNewQuest.RequirementsMet> reqs = requirements.calculateRequirementsForWeapon(weapon);

			foreach(StartNewQuest.RequirementsMet req in reqs) {
				if (! req.met) {
					return false;
				}
			}

			return true;
		}
		
		private static WeaponPriority calculateWeaponPriority(StartNewQuest.Requirements requirements, Weapon weapon) {
			WeaponPriority priority = new WeaponPriority();
			priority.weapon = weapon;
			priority.owned = Model.PlayerInfo.Get.ownedCount(weapon) > 0;
			priority.order = weapon.order;
			
			// Requirements are only tested for owned weapons; an unowned weapon is always marked
			// as not meeting them.
			if (priority.owned) {
				priority.metRequirements = QuestHelper.testIfWeaponMetRequirements(requirements, weapon);
			} else {
				priority.metRequirements = false;
			}

			return priority;
		}

	}
}
