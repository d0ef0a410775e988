/*
 * Answers upgrade queries by category and level: owned upgrades come from a Storehouse, and
 * existing ones from the global Item catalog. "Top" means highest level and "next" means the
 * lowest level above the top owned one. Level-keyed SortedLists return upgrades in ascending level
 * order. getOwnedModifiers chains the owned queries: it takes the top owned upgrade per category,
 * collects every stored upgrade of that category at or below its level, and sums their modifiers
 * into one Modifiers object.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using Model;
using Items;

namespace WeaponUpgrades
{

    public static class WeaponUpgradeUtils
    {
        /// <summary>
        /// Get best owned upgrade for the given categories
        /// </summary>
        /// <returns>Dictionary key: Upgrade category, value: the best owned upgrade of this category </returns>
        public static Dictionary<Category, Upgrade> getTopOwnedUpgrades(List<Category> upgradeCategories, Storehouse storehouse)
        {
            // Categories with no owned upgrade are left out. A category listed twice would make
            // Dictionary.Add throw an ArgumentException.
            Dictionary<Category, Upgrade> result = new Dictionary<Category, Upgrade>();

            for (int j = 0; j < upgradeCategories.Count; j++)
            {
                Upgrade topUpgrade = null;
                Category upgradeCategory = upgradeCategories[j];
                Storehouse.CategoryItemsEnumerator enumerator = storehouse.getCategoryEnumerator(upgradeCategory);
                foreach (var eItem in enumerator)
                {
                    // Only entries with a positive amount count as owned.
                    if (eItem.Amount > 0)
                    {
                        Upgrade upgrade = eItem.Item as Upgrade;
                        if (upgrade != null)
                        {
                            // The comparison is strict, so among equal levels the first one
                            // enumerated wins.
                            if (topUpgrade == null || topUpgrade.level < upgrade.level)
                            {
                                topUpgrade = upgrade;
                            }
                        }
                    }
                }

                if (topUpgrade != null)
                {
                    result.Add(upgradeCategory, topUpgrade);
                }
            }

            return result;
        }

        /// <summary>
        /// For example, if the top owned upgrade in a category is level 3, the upgrades at levels
        /// 1, 2 and 3 listed by the storehouse for that category all add their modifiers.
        /// </summary>
        public static Modifiers getOwnedModifiers(Weapon weapon, Storehouse storehouse)
        {
            //aggregate modifiers
            Dictionary<Category, Upgrade> ownedUpgrades = getTopOwnedUpgrades(weapon.upgradable, storehouse);
            Modifiers ownedModifiers = new Modifiers();
            foreach (var kv in ownedUpgrades)
            {
                // This call does not check Amount; it includes every storehouse entry of the
                // category up to the top level.
                var upgradesOfTopLevel = getLessEqualUpgrades(kv.Value, storehouse);
                sumarizeUpgradesModifiers(upgradesOfTopLevel, ownedModifiers);
            }

            return ownedModifiers;
        }

        /// <summary>
        /// Get of all weapon upgrades
        /// </summary>
        public static List<Upgrade> getAllUpgrades(Weapon weapon)
        {
            List<Upgrade> result = new List<Upgrade>();

            //all upgrades
            foreach (var category in weapon.upgradable)
            {
                // The whole catalog is scanned once per category, so the cost grows with
                // categories times catalog size.
                foreach (var eItem in Item.Dictionary.Values)
                {
                    if (eItem.Category == category && eItem is Upgrade)
                    {
                        result.Add((Upgrade)eItem);
                    }
                }                
            }

            //sniper scope
            if (weapon.sniper != null && result.IndexOf(weapon.sniper) == -1)
            {
                result.Add(weapon.sniper);
            }

            return result;
        }

        /// <summary>
        /// Return all upgrades which are equal or less than the top one
        /// </summary>
        public static SortedList<uint, Upgrade> getLessEqualUpgrades(Upgrade topUpgrade, Storehouse storehouse)
        {
            // Keyed by level, so iteration runs from the lowest to the highest level.
            SortedList<uint, Upgrade> result = new SortedList<uint, Upgrade>();
            Storehouse.CategoryItemsEnumerator enumerator = storehouse.getCategoryEnumerator(topUpgrade.Category);
            foreach (var eItem in enumerator)
            {
                Upgrade upgrade = eItem.Item as Upgrade;
                if (upgrade != null && topUpgrade.level >= upgrade.level)
                {
                    try
                    {
                        // SortedList.Add throws on a duplicate level; the exception is caught and
                        // logged, and the first upgrade enumerated for that level is kept.
                        result.Add(upgrade.level, upgrade);
                    }
                    catch (ArgumentException e)
                    {
                        Log.Error("Cannot add upgrade " + upgrade.Xmlid + " for level " + upgrade.level + ", probably there already exists an upgrade for the same level and category. " + e.Message);
                    }
                }                
            }

            return result;
        }

        /// <summary>
        /// Dictionary key: Upgrade category, value: top upgrade for all the categories
        /// </summary>
        public static Dictionary<Category, Upgrade> getTopExistingUpgrades(List<Category> categories)
        {
            Dictionary<Category, Upgrade> result = new Dictionary<Category, Upgrade>();

            for (int j = 0; j < categories.Count; j++)
            {
                Category upgradeCategory = categories[j];
                // Unlike getTopOwnedUpgrades, this looks at every catalog item of the category,
                // regardless of ownership.
                Item.CategoryItemsEnumerator enumerator = Item.getCategoryEnumerator(upgradeCategory);
                Upgrade topUpgrade = null;
                foreach (var eItem in enumerator)
                {
                    Upgrade upgrade = eItem as Upgrade;
                    if (upgrade != null)
                    {
                        if (topUpgrade == null || topUpgrade.level < upgrade.level)
                        {
                            topUpgrade = upgrade;
                        }
                    }
                }

                if (topUpgrade != null)
                {
                    result.Add(upgradeCategory, topUpgrade);
                }
            }

            return result;
        }

        /// <summary>
        /// Dictionary key: Upgrade category, value: next available upgrade for the given category.
        /// If next upgrade is not available for the given category then not upgrade is returned.
        /// </summary>
        public static Dictionary<Category, Upgrade> getNextAvailableUpgrades(List<Category> upgradeCategories, Dictionary<Category, Upgrade> topOwnedUpgrades)
        {
            Dictionary<Category, Upgrade> nextAvailableUpgrades = new Dictionary<Category, Upgrade>();
            for (int j = 0; j < upgradeCategories.Count; j++)
            {
                Category upgradeCategory = upgradeCategories[j];
                Item.CategoryItemsEnumerator catEnumerator = Item.getCategoryEnumerator(upgradeCategory);
                Upgrade availableUpgrade = null;
                Upgrade topOwnedUpgrade;
                topOwnedUpgrades.TryGetValue(upgradeCategory, out topOwnedUpgrade);

                foreach (var eItem in catEnumerator)
                {
                    Upgrade upgrade = eItem as Upgrade;
                    if (upgrade != null)
                    {
                        // Keeps the lowest level strictly above the top owned one. For owned top
                        // level 2 and catalog levels 1 to 4, this gives level 3. With nothing
                        // owned, it gives the lowest level overall, and if the top owned is
                        // already the highest, the category gets no entry.
                        if (topOwnedUpgrade == null || topOwnedUpgrade.level < upgrade.level)
                        {
                            if (availableUpgrade == null || availableUpgrade.level > upgrade.level)
                            {
                                availableUpgrade = upgrade;
                            }
                        }
                    }
                    else
                    {
                        // Non-upgrade items in an upgrade category are only logged and otherwise
                        // ignored.
                        Log.Warning("item of category " + upgradeCategory.Name+" is not of upgrade type: " + eItem.Name + " is of type: "+eItem.GetType().Name);
                    }
                }

                if (availableUpgrade != null)
                {
                    nextAvailableUpgrades.Add(upgradeCategory, availableUpgrade);
                }
            }

            return nextAvailableUpgrades;
        }

        public static SortedList<uint, Upgrade> getUpgradesOfCategory(Category category)
        {
            SortedList<uint, Upgrade> allUpgrades = new SortedList<uint, Upgrade>();
            Item.CategoryItemsEnumerator enummerator = Item.getCategoryEnumerator(category);
            foreach (var eItem in enummerator)
            {
                Upgrade upgrade = eItem as Upgrade;
                if (upgrade != null)
                {
                    // Unlike getLessEqualUpgrades, a duplicate level is not caught here, so the
                    // ArgumentException reaches the caller.
                    allUpgrades.Add(upgrade.level, upgrade);
                }
            }

            return allUpgrades;
        }

        /// <summary>
        /// Sums the modifiers of every catalog upgrade in the weapon's upgradable categories, owned
        /// or not, giving the fully upgraded total.
        /// </summary>
        public static Modifiers getSumOfAllWeaponModifiers(Weapon weapon)
        {
            Modifiers sumModifiers = new Modifiers();
            for (int i = 0; i < weapon.upgradable.Count; i++)
            {
                SortedList<uint, Upgrade> allUpgrades = getUpgradesOfCategory(weapon.upgradable[i]);

                //sum upgrades
                foreach (var kv in allUpgrades)
                {
                    // Upgrades without modifiers are skipped.
                    if (kv.Value.modifiers != null)
                    {
                        sumModifiers.sumModifiers(kv.Value.modifiers);
                    }
                }

                
            }
            return sumModifiers;
        }

        /// <summary>
        /// Adds into the caller's Modifiers object in place, so repeated calls accumulate on it.
        /// </summary>
        public static void sumarizeUpgradesModifiers(SortedList<uint, Upgrade> upgrades, Modifiers sumModifiers)
        {
            foreach (var kv in upgrades)
            {
                if (kv.Value.modifiers != null)
                {
                    sumModifiers.sumModifiers(kv.Value.modifiers);
                }
            }
        }
    }

}
