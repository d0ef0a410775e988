/*
 * Builds a per-weapon set of stats that start as values read from a base Weapon and are then
 * changed by a Modifiers bundle. Callers go through setWeaponAndModifiers, which first loads every
 * stat from the weapon and then applies the optional modifiers on top. The resulting fields feed
 * damage(), which rolls a damage value for a target, scales it by distance, ammo and perks, and
 * feed getModField, which reads single accuracy or range stats back by enum. Calling
 * setWeaponAndModifiers again reloads from the weapon, so modifiers do not pile up across calls.
 */
using UnityEngine;
using System.Collections.Generic;
using ClientConnection.EnumTypes;
using Items;
using Model;

namespace WeaponUpgrades
{
    /// <summary>
    /// Holds one weapon's stats after upgrades; all stat fields are public and read directly by
    /// display and combat code.
    /// </summary>
    public class UpgradedWeapon
    {
        public Weapon weapon;
        public Weapon.AimingInfo aimingInfo = new Weapon.AimingInfo();
        public Weapon.AimingShakeInfo shakeInfo = new Weapon.AimingShakeInfo();
        /// <summary>
        /// Damage range per shooting target; applyModifiers can add targets the base weapon lacks,
        /// starting them from zero.
        /// </summary>
        public Dictionary<ShootingTarget, MinMax> damages = new Dictionary<ShootingTarget, MinMax>();
        public Weapon.RangeInfo rangeInfo = new Weapon.RangeInfo();
        public float spreadAngle;
        public float loudness;
        public uint ammoCapacity;
        /// <summary>
        /// Aiming zoom levels; bestFov reads the first entry and worstFov the last, so both need at
        /// least one entry.
        /// </summary>
        public List<float> aimingFieldsOfView = new List<float>();

        public float bestFov { get { return aimingFieldsOfView[0]; } }
        public float worstFov { get { return aimingFieldsOfView[aimingFieldsOfView.Count - 1]; } }

        //----------------------------------------------------------------------------------------------//

        public void setWeaponAndModifiers(Weapon weapon, Modifiers otherModifiers)
        {
            // Order matters: setWeapon resets every stat to the base weapon first, so modifiers
            // are applied to fresh values rather than to the result of an earlier call.
            setWeapon(weapon);

            if (otherModifiers != null)
                applyModifiers(otherModifiers);
        }

        void setWeapon(Weapon weapon)
        {
            this.weapon = weapon;
            aimingInfo.accuracy = weapon.aimingInfo.accuracy;
            aimingInfo.incOnMove = weapon.aimingInfo.incOnMove;
            aimingInfo.max2minTime = weapon.aimingInfo.max2minTime;

            // Cleared before refilling so targets from a previously set weapon or earlier damage
            // modifiers do not linger.
            damages.Clear();
            foreach (var k in weapon.damages)
                damages.Add(k.Key, k.Value);

            rangeInfo.range = weapon.rangeInfo.range;
            rangeInfo.rangeMaxFactor = weapon.rangeInfo.rangeMaxFactor;

            spreadAngle = weapon.spreadAngle;
            loudness = weapon.Loudness;
            ammoCapacity = weapon.AmmoCapacity;

            aimingFieldsOfView.Clear();
            aimingFieldsOfView.AddRange(weapon.aimingFieldsOfView);

            shakeInfo.deviation = weapon.aimingShakeInfo.deviation;
            shakeInfo.speed = weapon.aimingShakeInfo.speed;
        }

        /// <summary>
        /// Each non-null single modifier rewrites one scalar stat; the three dictionaries route
        /// each entry to the field selected by its enum key, and enum values not listed in a switch
        /// are ignored.
        /// </summary>
        void applyModifiers(Modifiers modifiers)
        {
            if (modifiers.spreadMods != null)
                spreadAngle = modifiers.spreadMods.modify(spreadAngle);
            if (modifiers.fovMods != null)
                modifiers.fovMods.modify(aimingFieldsOfView);
            if (modifiers.loudnessMods != null)
                loudness = modifiers.loudnessMods.modify(loudness);
            if (modifiers.ammoCapacityMods != null)
                ammoCapacity = (uint)modifiers.ammoCapacityMods.modify(ammoCapacity);

            foreach (var k in modifiers.rangeMods)
            {
                switch (k.Key)
                {
                    case RangeModField.R1:
                        rangeInfo.range.Min = k.Value.modify(rangeInfo.range.Min);
                        break;
                    case RangeModField.R2:
                        rangeInfo.range.Max = k.Value.modify(rangeInfo.range.Max);
                        break;
                    case RangeModField.R2FACTOR:
                        rangeInfo.rangeMaxFactor = k.Value.modify(rangeInfo.rangeMaxFactor);
                        break;
                }
            }
            foreach (var k in modifiers.accuracyMods)
            {
                switch (k.Key)
                {
                    case AccuracyModField.MIN:
                        aimingInfo.accuracy.Min = k.Value.modify(aimingInfo.accuracy.Min);
                        break;
                    case AccuracyModField.MAX:
                        aimingInfo.accuracy.Max = k.Value.modify(aimingInfo.accuracy.Max);
                        break;
                    case AccuracyModField.TIME:
                        aimingInfo.max2minTime = k.Value.modify(aimingInfo.max2minTime);
                        break;
                    case AccuracyModField.INC:
                        aimingInfo.incOnMove = k.Value.modify(aimingInfo.incOnMove);
                        break;
                    case AccuracyModField.SHAKE_DEVIATION:
                        shakeInfo.deviation = k.Value.modify(shakeInfo.deviation);
                        break;
                    case AccuracyModField.SHAKE_SPEED:
                        shakeInfo.speed = k.Value.modify(shakeInfo.speed);
                        break;
                }
            }

            // A target already present has both ends of its range modified; a new target is added
            // with both ends computed from a base of 0.
            foreach (var k in modifiers.damageMods)
            {
                if (damages.ContainsKey(k.Key))
                {
                    MinMax oldMinMax = damages[k.Key];
                    damages[k.Key] = new MinMax()
                    {
                        Min = k.Value.modify(oldMinMax.Min),
                        Max = k.Value.modify(oldMinMax.Max)
                    };
                }
                else
                    damages.Add(k.Key, new MinMax()
                    {
                        Min = k.Value.modify(0),
                        Max = k.Value.modify(0)
                    });
            }
        }

        //----------------------------------------------------------------------------------------------//

        public float damage(Ammo ammo, ShootingTarget target, float distance, Animals.Animal animal)
        {
            // A null ammo is only logged. The ammo.damageMod lookup below is skipped for a
            // null ammo.
            if (ammo == null)
                Log.Warning("ammo is null!");

            // Targets with no own entry fall back to the BODY range; if BODY is also absent, the
            // dictionary indexer throws KeyNotFoundException.
            MinMax minMax;
            if (!damages.TryGetValue(target, out minMax))
                minMax = damages[ShootingTarget.BODY];
            // The damage starts as a random roll inside the chosen range.
            float result = minMax.Random();

            // Distance is clamped to the weapon's range before scaling: with range 10..50, a
            // distance of 70 is treated as 50 and 5 as 10.
            distance = Mathf.Min(rangeInfo.range.Max, Mathf.Max(rangeInfo.range.Min, distance));
            // The roll is multiplied by the distance mapped from range.Min..range.Max onto
            // 1..rangeMaxFactor.
            result *= Utils.MapRange(distance, rangeInfo.range.Min, rangeInfo.range.Max, 1f, rangeInfo.rangeMaxFactor);

            float damageMod;
            if (ammo != null && ammo.damageMod.TryGetValue(target, out damageMod))
                result *= damageMod;

            // The perk bonus is additive to 1: a bonus of 0.2 multiplies the damage by 1.2.
            result *= 1f + GameContext.Get.perksManager.getDamageBonus(weapon, animal);

            return result;
        }

        /// <summary>
        /// Reads back the same stat that applyModifiers changes for each AccuracyModField key.
        /// </summary>
        public float getModField(AccuracyModField requirement)
        {
            switch (requirement)
            {
                case AccuracyModField.MIN:
                    return aimingInfo.accuracy.Min;
                case AccuracyModField.MAX:
                    return aimingInfo.accuracy.Max;
                case AccuracyModField.INC:
                    return aimingInfo.incOnMove;
                case AccuracyModField.TIME:
                    return aimingInfo.max2minTime;
                case AccuracyModField.SHAKE_SPEED:
                    return shakeInfo.speed;
                case AccuracyModField.SHAKE_DEVIATION:
                    return shakeInfo.deviation;
            }

            // Enum values without a case here throw instead of returning a default.
            throw new System.Exception("getModField: unknown AccuracyModField " + requirement);
        }

        /// <summary>
        /// Reads back the range stat that applyModifiers changes for each RangeModField key.
        /// </summary>
        public float getModField(RangeModField requirement)
        {
            switch (requirement)
            {
                case RangeModField.R1:
                    return rangeInfo.range.Min;
                case RangeModField.R2:
                    return rangeInfo.range.Max;
                case RangeModField.R2FACTOR:
                    return rangeInfo.rangeMaxFactor;
            }

            throw new System.Exception("getModField: unknown RangeModField " + requirement);
        }

        /// <summary>
        /// Needs weapon to be set, since weapon.Name is read; one line per damage target and per
        /// field of view is written.
        /// </summary>
        public override string ToString()
        {
            string temp = "[UpgradedWeapon]" +
            "Weapon: " + weapon.Name + "\n" +
            "aimingInfo: " + aimingInfo + "\n";
            foreach (var k in damages)
                temp += "damages[" + k.Key + "]: " + k.Value + "\n";
            temp +=
            "rangeInfo: " + rangeInfo + "\n" +
            "spreadAngle: " + spreadAngle + "\n" +
            "loudness; " + loudness + "\n" +
            "ammoCapacity; " + ammoCapacity + "\n";
            foreach (var k in aimingFieldsOfView)
                temp += "aimingFieldsOfView[]: " + k + "\n";
            temp +=
            "shakeInfo: " + shakeInfo;

            return temp;
        }
    }
}
