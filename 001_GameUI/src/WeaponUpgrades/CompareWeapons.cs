/*
 * Keeps, for each base weapon, its upgraded counterpart, and turns pairs of stats into figures for
 * a weapon comparison bar. The constructor seeds the dictionary with the current weapon, mapped to
 * a copy that carries the sum of all its modifiers. More pairs can be added through the inherited
 * dictionary API. Each calculate method scans every pair, takes one bound from the base weapons
 * and the other from the upgraded ones, and returns the given weapon's own value with both bounds.
 * The methods only read the dictionary, so they can be called in any order.
 */
using System.Collections.Generic;
using UnityEngine;
using Items;
using ClientConnection;
using EnumTypes = ClientConnection.EnumTypes;
using Modifiers = Items.Modifiers;

namespace WeaponUpgrades
{
    using WeaponDictionary = Dictionary<Weapon, UpgradedWeapon>;

    public class CompareWeapons : WeaponDictionary
    {
        /// <summary>
        /// Seeds the opposite end of each scan so that the first real value replaces it. If the
        /// dictionary is empty, or every value lies beyond the seed, the bound comes back unchanged
        /// as 1000 or 0.
        /// </summary>
        public const float PROGRESS_BASE_MAX = 1000;		// there's used max progress displayed to indicate maximum progress width

        // Construct
        public CompareWeapons(Weapon currentWeapon)
        {
            // A null weapon leaves the dictionary empty, and every calculate method then returns
            // its seed bounds.
            if (currentWeapon != null)
            {
                UpgradedWeapon upgradedWeapon = new UpgradedWeapon();

                Modifiers mods = WeaponUpgradeUtils.getSumOfAllWeaponModifiers(currentWeapon);

                upgradedWeapon.setWeaponAndModifiers(currentWeapon, mods);

                this.Add(currentWeapon, upgradedWeapon);
            }
        }

        public void calculateZoomProgress(UpgradedWeapon weapon, out float zoom, out float bestZoom, out float worstZoom)
        {
            // For field of view, a smaller number means more zoom. So the best zoom is the lowest
            // upgraded bestFov and the worst is the highest base bestFov. For example, upgraded 30
            // and 45 with base 40 and 60 give bestZoom 30 and worstZoom 60.
            float maxFov = PROGRESS_BASE_MAX;		// Max FOV here define min zoom
            float minFov = 0; 						// Min FOV here define max zoom

            //get min and max values for all different weapon
            foreach (KeyValuePair<Weapon, UpgradedWeapon> it in this)
            {

                if (it.Value.bestFov < maxFov)
                    maxFov = it.Value.bestFov;

                if (it.Key.bestFov > minFov)
                    minFov = it.Key.bestFov;
            }

            zoom = weapon.bestFov;
            bestZoom = maxFov;
            worstZoom = minFov;
        }

        public void calculateDamageProgress(UpgradedWeapon weapon, out float progress, out float maxProgress, out float minProgress)
        {
            float localProgressMaxBodyDamage = 0;
            float localProgressMinBodyDamage = PROGRESS_BASE_MAX;

            //get min and max values for all different weapon
            foreach (KeyValuePair<Weapon, UpgradedWeapon> it in this)
            {

                // The lower bound comes from base damage and the upper bound from upgraded damage,
                // both using the BODY maximum. Pairs of base 40 / upgraded 55 and base 30 /
                // upgraded 45 give minProgress 30 and maxProgress 55.
                if (it.Key.damages[EnumTypes.ShootingTarget.BODY].Max < localProgressMinBodyDamage)
                    localProgressMinBodyDamage = it.Key.damages[EnumTypes.ShootingTarget.BODY].Max;

                if (it.Value.damages[EnumTypes.ShootingTarget.BODY].Max > localProgressMaxBodyDamage)
                    localProgressMaxBodyDamage = it.Value.damages[EnumTypes.ShootingTarget.BODY].Max;
            }

            // Only the passed weapon is looked up with ContainsKey. When it has no BODY entry, a
            // log line is written and progress falls back to 0.
            if (weapon.damages.ContainsKey(EnumTypes.ShootingTarget.BODY))
            {
                progress = weapon.damages[EnumTypes.ShootingTarget.BODY].Max;
            }
            else
            {
                Debug.Log("weapon has no defined damage!!!!!" + weapon.weapon.Name);
                progress = 0;
            }
            maxProgress = localProgressMaxBodyDamage;
            minProgress = localProgressMinBodyDamage;
        }

        public void calculateRangeProgress(UpgradedWeapon weapon, out float progress, out float maxProgress, out float minProgress)
        {
            float localProgressMaxRange = 0;
            float localProgressMinRange = PROGRESS_BASE_MAX;

            //get min and max values for all different weapon
            foreach (KeyValuePair<Weapon, UpgradedWeapon> it in this)
            {

                // Both bounds use the lower end of each weapon's range: base values for the
                // minimum and upgraded values for the maximum.
                if (it.Key.rangeInfo.range.Min < localProgressMinRange)
                    localProgressMinRange = it.Key.rangeInfo.range.Min;

                if (it.Value.rangeInfo.range.Min > localProgressMaxRange)
                    localProgressMaxRange = it.Value.rangeInfo.range.Min;
            }

            progress = weapon.rangeInfo.range.Min;
            maxProgress = localProgressMaxRange;
            minProgress = localProgressMinRange;
        }

        public void calculateAccuracyMinProgress(UpgradedWeapon weapon, out float accuracy, out float bestAccuracy, out float worstAccuracy)
        {
            // A lower accuracy.Min is treated as better here. The best value is the smallest
            // upgraded figure and the worst is the largest base figure.
            float localProgressMaxAccuracy = PROGRESS_BASE_MAX;
            float localProgressMinAccuracy = 0;

            //get min and max values for all different weapon
            foreach (KeyValuePair<Weapon, UpgradedWeapon> it in this)
            {

                if (it.Value.aimingInfo.accuracy.Min < localProgressMaxAccuracy)
                    localProgressMaxAccuracy = it.Value.aimingInfo.accuracy.Min;

                if (it.Key.aimingInfo.accuracy.Min > localProgressMinAccuracy)
                    localProgressMinAccuracy = it.Key.aimingInfo.accuracy.Min;
            }

            accuracy = weapon.aimingInfo.accuracy.Min;
            bestAccuracy = localProgressMaxAccuracy;
            worstAccuracy = localProgressMinAccuracy;
        }

        public void calculateFocusProgress(UpgradedWeapon weapon, out float current, out float best, out float worst)
        {
            float localProgressMaxFocus = PROGRESS_BASE_MAX;
            float localProgressMinFocus = 0;

            //get min and max values for all different weapon
            foreach (KeyValuePair<Weapon, UpgradedWeapon> it in this)
            {
                // As with accuracy, a shorter max2minTime counts as best. So best comes from the
                // upgraded weapons and worst from the base ones.
                if (it.Value.aimingInfo.max2minTime < localProgressMaxFocus)
                    localProgressMaxFocus = it.Value.aimingInfo.max2minTime;

                if (it.Key.aimingInfo.max2minTime > localProgressMinFocus)
                    localProgressMinFocus = it.Key.aimingInfo.max2minTime;
            }

            current = weapon.aimingInfo.max2minTime;
            best = localProgressMaxFocus;
            worst = localProgressMinFocus;
        }

        public void calculateClipProgress(UpgradedWeapon weapon, out float progress, out float maxProgress, out float minProgress)
        {
            float localProgressMaxAmmoCapacity = 0;
            float localProgressMinAmmoCapacity = PROGRESS_BASE_MAX;

            //get min and max values for all different weapon
            foreach (KeyValuePair<Weapon, UpgradedWeapon> it in this)
            {
                // Base capacity is read through Weapon's AmmoCapacity property and upgraded
                // capacity through UpgradedWeapon's ammoCapacity. The fewest base rounds form the
                // lower bound and the most upgraded rounds form the upper bound.
                if (it.Key.AmmoCapacity < localProgressMinAmmoCapacity)
                    localProgressMinAmmoCapacity = it.Key.AmmoCapacity;

                if (it.Value.ammoCapacity > localProgressMaxAmmoCapacity)
                    localProgressMaxAmmoCapacity = it.Value.ammoCapacity;
            }

            progress = weapon.ammoCapacity;
            maxProgress = localProgressMaxAmmoCapacity;
            minProgress = localProgressMinAmmoCapacity;
        }

        public void calculateSilencerProgress(UpgradedWeapon weapon, out float silencer, out float bestSilencer, out float worstSilencer)
        {
            float localProgressMinSilencer = PROGRESS_BASE_MAX;
            float localProgressMaxSilencer = 0;

            //get min and max values for all different weapon
            foreach (KeyValuePair<Weapon, UpgradedWeapon> it in this)
            {
                // Quieter is better, so bestSilencer is the lowest upgraded loudness and
                // worstSilencer is the highest base Loudness.
                if (it.Value.loudness < localProgressMinSilencer)
                    localProgressMinSilencer = it.Value.loudness;

                if (it.Key.Loudness > localProgressMaxSilencer)
                    localProgressMaxSilencer = it.Key.Loudness;
            }

            silencer = weapon.loudness;
            bestSilencer = localProgressMinSilencer;
            worstSilencer = localProgressMaxSilencer;
        }
    }
}
