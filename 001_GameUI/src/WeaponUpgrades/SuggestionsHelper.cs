/*
 * Picks which weapon upgrades to flag as suggested purchases so the current weapon meets a quest
 * requirement. Candidates are upgrades not top-owned that change some required parameter.
 * Combinations of growing size are tested on a demo weapon carrying the owned modifiers plus the
 * combination's modifiers. The first size with any passing combination wins, and the cheapest in
 * silver is flagged; if none passes, every candidate is flagged.
 */
using System.Collections.Generic;
using UnityEngine;

namespace WeaponUpgrades
{
    public class SuggestionsHelper
    {
        private StartNewQuest.ReqItem m_tryToMeetRequirement;
        private Items.Weapon m_currentWeapon;
        
        /// <summary>
        /// The requirement may be null; then no upgrade becomes a candidate and nothing is flagged.
        /// </summary>
        public SuggestionsHelper(StartNewQuest.ReqItem m_tryToMeetRequirement, Items.Weapon m_currentWeapon)
        {
            this.m_tryToMeetRequirement = m_tryToMeetRequirement;
            this.m_currentWeapon = m_currentWeapon;
        }

        /// <summary>
        /// suggestBuyingBestUpgrades only ever sets flags, so call this first to drop earlier
        /// suggestions.
        /// </summary>
        public static void clearAllSuggestions(List<UpgradeDescription> upgrades)
        {
            foreach (UpgradeDescription desc in upgrades)
            {
                desc.suggestBuy = false;
            }
        }

        public void suggestBuyingBestUpgrades(List<UpgradeDescription> upgrades)
        {
            List<UpgradeDescription> candidates = filterUpgradesForRequirement(upgrades);
            List<List<UpgradeDescription>> satisfyingTuples = findSatisfyingTuples(candidates);

            List<UpgradeDescription> bestTuple;

            // findSatisfyingTuples returns null when no tested set passes, including when there is
            // at most one candidate.
            if (satisfyingTuples != null && satisfyingTuples.Count > 0)
            {
                bestTuple = getCheapest(satisfyingTuples);
            }
            else
            {
                // Fallback: flag every candidate, which was not tested as a group; with no
                // candidates nothing is flagged.
                bestTuple = candidates;
            }

            setSuggestedFlag(bestTuple);
        }

        private List<UpgradeDescription> filterUpgradesForRequirement(List<UpgradeDescription> upgrades)
        {
            List<UpgradeDescription> candidates = new List<UpgradeDescription>();
            
            foreach (UpgradeDescription desc in upgrades)
            {
                // Skips upgrades already at topOwned and those for which no requirement reports a
                // nonzero improvement.
                if (!desc.topOwned && improvesRequiredParameters(desc.upgrade))
                {
                    candidates.Add(desc);
                }
            }
            
            return candidates;
        }
        
        private bool improvesRequiredParameters(Items.Upgrade upgrade)
        {
            if (m_tryToMeetRequirement != null)
            {
                foreach (StartNewQuest.ReqField req in m_tryToMeetRequirement.weaponRequirements)
                {
                    if (req.getImprovementValue(upgrade) != 0f)
                    {
                        return true;
                    }
                }
            }
            
            return false;
        }

        private List<UpgradeDescription> getCheapest(List<List<UpgradeDescription>> tuples)
        {
            // The caller guarantees a non-empty list; the strict comparison keeps the earliest
            // tuple on a price tie.
            List<UpgradeDescription> cheapest = tuples[0];
            double minPrice = getTuplePrice(cheapest);

            for (int i = 1; i < tuples.Count; i++)
            {
                double price = getTuplePrice(tuples[i]);
                if (price < minPrice)
                {
                    cheapest = tuples[i];
                    minPrice = price;
                }
            }

            return cheapest;
        }

        private void setSuggestedFlag(List<UpgradeDescription> upgrades)
        {
            foreach (UpgradeDescription desc in upgrades)
            {
                desc.suggestBuy = true;
            }
        }

        private double getTuplePrice(List<UpgradeDescription> tuple)
        {
            uint silverSum = 0;

            foreach (UpgradeDescription desc in tuple)
            {
                // Upgrades with no silver price add nothing to the sum.
                uint? price = desc.upgrade.price(Model.SpecialType.SILVER);
                if (price.HasValue)
                {
                    silverSum += price.Value;
                }
            }

            return silverSum;
        }

        private List<List<UpgradeDescription>> findSatisfyingTuples(List<UpgradeDescription> upgrades)
        {
            // Sizes start at one and grow; n stays below upgrades.Count, so with 3 candidates only
            // the 3 singletons and 3 pairs are tried.
            const int MAX_TO_PACK = 1;

            List<List<UpgradeDescription>> result = new List<List<UpgradeDescription>>();

            for (int n = MAX_TO_PACK; n < upgrades.Count; n++)
            {
                List<List<UpgradeDescription>> nElementsSets = calculateAllNElementsSets(upgrades, n);

                foreach (List<UpgradeDescription> tuple in nElementsSets)
                {
                    if (testTuple(tuple))
                    {
                        result.Add(tuple);
                    }
                }

                // Stopping at the smallest size with any passing set prefers fewer upgrades over a
                // cheaper larger set.
                if (result.Count > 0)
                {
                    return result;
                }
            }

            return null;
        }

        /// <summary>
        /// Builds every n-element combination in index order without repeats; [a,b,c] with n=2
        /// gives [a,b], [a,c], [b,c].
        /// </summary>
        private List<List<T>> calculateAllNElementsSets<T>(List<T> elements, int n)
        {
            List<List<T>> allSets = new List<List<T>>();

            for (int i = 0; i < elements.Count; i++)
            {
                findAllNElementsSetsStartingAt(elements, n, i, allSets);
            }

            return allSets;
        }

        /// <summary>
        /// Adds each n-element combination whose first element is elements[start] and reports
        /// whether any was added; start 2 of three elements with n=2 has one left and returns
        /// false.
        /// </summary>
        private bool findAllNElementsSetsStartingAt<T>(List<T> elements, int n, int start, List<List<T>> allSets)
        {
            int elementsLeftCount = elements.Count - start;

            if (elementsLeftCount < n)
            {
                return false;
            }

            if (n == 1)
            {
                allSets.Add(new List<T> { elements[start] });
                return true;
            }

            bool result = false;

            List<List<T>> deeperSets = new List<List<T>>();

            // Each later index is tried as the next element; deeperSets is cleared after each pass
            // so no set is prefixed twice.
            for (int j = start + 1; j < elements.Count; j++)
            {
                if (findAllNElementsSetsStartingAt(elements, n - 1, j, deeperSets))
                {
                    foreach (List<T> set in deeperSets)
                    {
                        List<T> newSet = new List<T>();
                        newSet.Add(elements[start]);
                        newSet.AddRange(set);
                        allSets.Add(newSet);
                    }

                    deeperSets.Clear();
                    result = true;
                }
            }

            return result;
        }

        private bool testTuple(List<UpgradeDescription> tuple)
        {
            UpgradedWeapon demo = new UpgradedWeapon();
            
            // Owned modifiers for the weapon plus every upgrade in the tuple go onto a fresh
            // UpgradedWeapon.
            Items.Modifiers newMods = WeaponUpgradeUtils.getOwnedModifiers(m_currentWeapon, Model.PlayerInfo.Get.storehouse);

            foreach (UpgradeDescription desc in tuple)
            {
                newMods.sumModifiers(desc.upgrade.modifiers);
            }
            
            demo.setWeaponAndModifiers(m_currentWeapon, newMods);

            // The requirement is non-null here, since candidates only exist when it is set; a null
            // check result does not count as a failure.
            foreach (StartNewQuest.ReqField req in m_tryToMeetRequirement.weaponRequirements)
            {
                StartNewQuest.RequirementsMet met = req.check(demo);

                if (met != null && !met.met)
                {
                    return false;
                }
            }
            
            return true;
        }
    }
}
