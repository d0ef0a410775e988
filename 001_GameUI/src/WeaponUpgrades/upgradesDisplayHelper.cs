/*
 * Produces the text and progress values shown when a weapon upgrade is previewed. A preview weapon
 * is built by summing the owned modifiers with the candidate upgrade's modifiers, unless that
 * upgrade is already the top owned one in its category. Each calculateModifierDescription method
 * asks CompareWeapons for a stat's progress on the currently upgraded weapon and on the preview,
 * and turns the pair into a ModifiersDescription with progressMax, progressCurrent and
 * progressAdditional. The tooltip builder uses four of these descriptions (damage, range, minimum
 * accuracy, clip) and writes one localized line for each stat the upgrade raises.
 */
using UnityEngine;
using System.Collections.Generic;
using Model;
using Items;

namespace WeaponUpgrades
{
    public class UpgradesDisplayHelper
    {
        /// <summary>
        /// upgradedWeapon is the weapon as currently owned; the preview weapon is derived here from
        /// currentWeapon, ownedModifiers and the upgrade, so both must describe the same weapon for
        /// the differences to make sense.
        /// </summary>
        public static string getTooltipModifiersForUpgrade(
                Weapon currentWeapon,
                Upgrade upgrade,
                UpgradedWeapon upgradedWeapon,
                CompareWeapons weaponsToCompare,
                Modifiers ownedModifiers,
                Dictionary<Category, Upgrade> topOwnedUpgrades
                )
        {
            string description = string.Empty;

            UpgradedWeapon upgradedWeaponForUpgrade = getWeaponUpgradedWithOwnedAndAdditionalUpgrade(currentWeapon, upgrade, ownedModifiers, topOwnedUpgrades);

            List<ModifiersDescription> calculatedModifiers = new List<ModifiersDescription>();

            // The list order sets the order of lines in the tooltip: damage, range, accuracy,
            // clip.
            calculatedModifiers.Add(calculateModifierDescriptionDamage(upgradedWeapon, upgradedWeaponForUpgrade, weaponsToCompare));
            calculatedModifiers.Add(calculateModifierDescriptionRangeMax(upgradedWeapon, upgradedWeaponForUpgrade, weaponsToCompare));
            calculatedModifiers.Add(calculateModifierDescriptionAccuracyMin(upgradedWeapon, upgradedWeaponForUpgrade, weaponsToCompare));
            calculatedModifiers.Add(calculateModifierDescriptionClip(upgradedWeapon, upgradedWeaponForUpgrade, weaponsToCompare));

            for (int i = 0; i < calculatedModifiers.Count; ++i)
            {
                // Only stats whose progress rises with the upgrade produce a line; equal or lower
                // values are left out, so an upgrade that improves nothing returns an empty
                // string.
                if (calculatedModifiers[i].progressCurrent < calculatedModifiers[i].progressAdditional)
                {
                    // A newline goes only between entries, never before the first one.
                    if (description.Length > 0)
                        description += "\n";

                    switch (calculatedModifiers[i].modType)
                    {
                        case ModifiersDescription.EType.DAMAGE:
                            // The gain is rounded to a whole number by the "0" format, then put in
                            // place of {value}: current 40 and additional 45.4 give "5".
                            description += Common.GetText("upgrade.tooltip.damage").Replace("{value}", (calculatedModifiers[i].progressAdditional - calculatedModifiers[i].progressCurrent).ToString("0"));
                            break;
                        case ModifiersDescription.EType.RANGE:
                            description += Common.GetText("upgrade.tooltip.range").Replace("{value}", (calculatedModifiers[i].progressAdditional - calculatedModifiers[i].progressCurrent).ToString("0"));
                            break;
                        case ModifiersDescription.EType.ACCURACY:
                            description += Common.GetText("upgrade.tooltip.accuracy").Replace("{value}", (calculatedModifiers[i].progressAdditional - calculatedModifiers[i].progressCurrent).ToString("0"));
                            break;
                        case ModifiersDescription.EType.CLIP:
                            description += Common.GetText("upgrade.tooltip.clip").Replace("{value}", (calculatedModifiers[i].progressAdditional - calculatedModifiers[i].progressCurrent).ToString("0"));
                            break;
                    }
                }
            }

            return description;
        }

        /// <summary>
        /// Builds a fresh UpgradedWeapon from the base weapon; a null weapon is only logged here
        /// and is then passed on to setWeaponAndModifiers.
        /// </summary>
        public static UpgradedWeapon getWeaponUpgradedWithOwnedAndAdditionalUpgrade(Weapon weapon, Upgrade additionalUpgrade, Modifiers ownedModifiers, Dictionary<Category, Upgrade> topOwnedUpgrades)
        {
            if (weapon == null)
                Debug.Log("weapon is null!!!!!");
            // A new Modifiers is filled by summing, so the caller's ownedModifiers object is not
            // the one being extended.
            Modifiers pimpedModifiers = new Modifiers();
            pimpedModifiers.sumModifiers(ownedModifiers);

            // The candidate's modifiers are skipped when it is the exact instance held as top
            // owned in its category; in that case the preview matches the owned-only weapon.
            if (additionalUpgrade != null && isTopOwnedContainingUpgrade(additionalUpgrade, topOwnedUpgrades) == false)
                pimpedModifiers.sumModifiers(additionalUpgrade.modifiers);

            UpgradedWeapon pimpedWeapon = new UpgradedWeapon();
            pimpedWeapon.setWeaponAndModifiers(weapon, pimpedModifiers);

            return pimpedWeapon;
        }

        public static bool isTopOwnedContainingUpgrade(Upgrade upgrade, Dictionary<Category, Upgrade> topOwnedUpgrades)
        {
            Upgrade topUpgrade;

            // Uses reference identity, so an equal but separate Upgrade object does not count; a
            // null upgrade always returns false.
            if (upgrade != null && topOwnedUpgrades.TryGetValue(upgrade.Category, out topUpgrade) && ReferenceEquals(topUpgrade, upgrade))
                return true;

            return false;
        }

        /// <summary>
        /// Fills current from the owned weapon and additional from the preview; progress values are
        /// used unscaled.
        /// </summary>
        public static ModifiersDescription calculateModifierDescriptionDamage(UpgradedWeapon owned, UpgradedWeapon pimped, CompareWeapons weaponsToCompare)
        {
            ModifiersDescription description = new ModifiersDescription() { modType = ModifiersDescription.EType.DAMAGE };

            weaponsToCompare.calculateDamageProgress(owned, out description.current, out description.best, out description.worst);
            // The second call overwrites best and worst, so those two end up as reported for the
            // preview weapon.
            weaponsToCompare.calculateDamageProgress(pimped, out description.additional, out description.best, out description.worst);
            // Multi-shot is judged on the owned weapon; best, current and additional are
            // multiplied by the shotgunDamageMultiplier setting, while worst is left as is.
            if (owned.weapon.isMultiShotWeapon())
            {
                description.best *= ModelSettings.get.getInt("shotgunDamageMultiplier");
                description.current *= ModelSettings.get.getInt("shotgunDamageMultiplier");
                description.additional *= ModelSettings.get.getInt("shotgunDamageMultiplier");
            }

            description.progressMax = description.best;
            description.progressCurrent = description.current;
            description.progressAdditional = description.additional;

            return description;
        }

        /// <summary>
        /// Same pattern as damage, using range progress without any scaling.
        /// </summary>
        public static ModifiersDescription calculateModifierDescriptionRangeMax(UpgradedWeapon owned, UpgradedWeapon pimped, CompareWeapons weaponsToCompare)
        {
            ModifiersDescription description = new ModifiersDescription() { modType = ModifiersDescription.EType.RANGE };

            weaponsToCompare.calculateRangeProgress(owned, out description.current, out description.best, out description.worst);
            weaponsToCompare.calculateRangeProgress(pimped, out description.additional, out description.best, out description.worst);

            description.progressMax = description.best;
            description.progressCurrent = description.current;
            description.progressAdditional = description.additional;

            return description;
        }

        public static ModifiersDescription calculateModifierDescriptionAccuracyMin(UpgradedWeapon owned, UpgradedWeapon pimped, CompareWeapons weaponsToCompare)
        {
            ModifiersDescription description = new ModifiersDescription() { modType = ModifiersDescription.EType.ACCURACY };

            weaponsToCompare.calculateAccuracyMinProgress(owned, out description.current, out description.best, out description.worst);
            weaponsToCompare.calculateAccuracyMinProgress(pimped, out description.additional, out description.best, out description.worst);

            // Accuracy progress is passed through StatsHelper.normalizeAccuracy with the owned
            // weapon's region before being stored.
            description.progressMax = StatsHelper.normalizeAccuracy(description.best, owned.weapon.region);
            description.progressCurrent = StatsHelper.normalizeAccuracy(description.current, owned.weapon.region);
            description.progressAdditional = StatsHelper.normalizeAccuracy(description.additional, owned.weapon.region);

            return description;
        }

        /// <summary>
        /// Maps focus progress onto 0..1000 with worst as 0 and best as 1000, so a value nearer
        /// best scores higher.
        /// </summary>
        public static ModifiersDescription calculateModifierDescriptionAimingMax2MinTime(UpgradedWeapon owned, UpgradedWeapon pimped, CompareWeapons weaponsToCompare)
        {
            ModifiersDescription description = new ModifiersDescription() { modType = ModifiersDescription.EType.AIMING_MAX_2_MIN_TIME };

            weaponsToCompare.calculateFocusProgress(owned, out description.current, out description.best, out description.worst);
            weaponsToCompare.calculateFocusProgress(pimped, out description.additional, out description.best, out description.worst);
            float delta = description.worst - description.best;
            if (delta > 0.001f)
            {
                description.progressMax = 1000;
                // Example: worst 2.0, best 0.5, current 1.25 gives delta 1.5 and progress 1000 ×
                // 0.75 / 1.5 = 500.
                description.progressCurrent = 1000 * (description.worst - description.current) / (delta);
                description.progressAdditional = 1000 * (description.worst - description.additional) / (delta);
            }
            else
            {
                // When best and worst are within 0.001 of each other, all three are set to the
                // full 1000 rather than dividing by a near-zero span.
                description.progressMax = 1000;
                description.progressCurrent = 1000;
                description.progressAdditional = 1000;
            }

            return description;
        }

        /// <summary>
        /// Same pattern as damage, using clip progress without any scaling.
        /// </summary>
        public static ModifiersDescription calculateModifierDescriptionClip(UpgradedWeapon owned, UpgradedWeapon pimped, CompareWeapons weaponsToCompare)
        {
            ModifiersDescription description = new ModifiersDescription() { modType = ModifiersDescription.EType.CLIP };

            weaponsToCompare.calculateClipProgress(owned, out description.current, out description.best, out description.worst);
            weaponsToCompare.calculateClipProgress(pimped, out description.additional, out description.best, out description.worst);

            description.progressMax = description.best;
            description.progressCurrent = description.current;
            description.progressAdditional = description.additional;

            return description;
        }

        /// <summary>
        /// Zoom progress uses the same inverted 0..1000 mapping as focus time, including the 1000
        /// fallback when worst and best nearly match.
        /// </summary>
        public static ModifiersDescription calculateModifierDescriptionAimingFOV(UpgradedWeapon owned, UpgradedWeapon pimped, CompareWeapons weaponsToCompare)
        {
            ModifiersDescription description = new ModifiersDescription() { modType = ModifiersDescription.EType.AIMING_FOV };

            weaponsToCompare.calculateZoomProgress(owned, out description.current, out description.best, out description.worst);
            weaponsToCompare.calculateZoomProgress(pimped, out description.additional, out description.best, out description.worst);
            float delta = description.worst - description.best;
            if (delta > 0.001f)
            {
                description.progressMax = 1000;
                description.progressCurrent = 1000 * (description.worst - description.current) / (delta);
                description.progressAdditional = 1000 * (description.worst - description.additional) / (delta);
            }
            else
            {
                description.progressMax = 1000;
                description.progressCurrent = 1000;
                description.progressAdditional = 1000;
            }

            return description;
        }

        /// <summary>
        /// Silencer progress uses the same inverted 0..1000 mapping; a delta of 0.001 or less sets
        /// all three values to 1000.
        /// </summary>
        public static ModifiersDescription calculateModifierDescriptionLoudness(UpgradedWeapon owned, UpgradedWeapon pimped, CompareWeapons weaponsToCompare)
        {
            ModifiersDescription description = new ModifiersDescription() { modType = ModifiersDescription.EType.LOUDNESS };

            weaponsToCompare.calculateSilencerProgress(owned, out description.current, out description.best, out description.worst);
            weaponsToCompare.calculateSilencerProgress(pimped, out description.additional, out description.best, out description.worst);
            float delta = description.worst - description.best;
            if (delta > 0.001f)
            {
                description.progressMax = 1000;
                description.progressCurrent = 1000 * (description.worst - description.current) / (delta);
                description.progressAdditional = 1000 * (description.worst - description.additional) / (delta);
            }
            else
            {
                description.progressMax = 1000;
                description.progressCurrent = 1000;
                description.progressAdditional = 1000;
            }

            return description;
        }
    }
}
