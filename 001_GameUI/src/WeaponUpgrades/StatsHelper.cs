/*
 * Builds the stat rows for the weapon upgrade screen and formats progress text with Unity
 * rich-text color tags. createStatsList asks UpgradesDisplayHelper for damage, range, accuracy and
 * clip descriptions, in that fixed order, and packs each into a ProgressDescription together with
 * the bounds of the weapon's region. Accuracy uses the description's progress fields, and its
 * region bounds pass through normalizeAccuracy so that a higher number is better. The two format
 * helpers produce text of the form current, then an optional orange gain, then a slash and the
 * maximum.
 */
using System.Collections.Generic;
using System.Linq;
using Model;

namespace WeaponUpgrades
{
	public class StatsHelper 
	{

		/// <summary>
		/// Hex RGBA strings placed after the '#' in color tags by getColoredString.
		/// </summary>
		private const string GREEN = "79b014ff";
		private const string RED = "ff2014ff";
		private const string ORANGE = "ffa700ff";
		private const string GOLD = "cc9933ff";

		/// <summary>
		/// Maps accuracy linearly so the region's maximum gives 0 and its minimum gives
		/// accuracyScaleMax; with scale 100 and range 2 to 10, a value of 4 gives (10 - 4) * 100 /
		/// 8 = 75.
		/// </summary>
		public static float normalizeAccuracy(float val, Locations.Region region){
            float maxValue = ModelSettings.get.getInt("accuracyScaleMax");
			float maxAccuracy = region.rangeAccuracy.Max;
			float minAccuracy = region.rangeAccuracy.Min;
			float normVal = (maxAccuracy - val) * maxValue / (maxAccuracy - minAccuracy);
			return normVal;
		}

        /// <summary>
        /// All bounds come from the region of upgradedWeapon, not from the highlighted or compared
        /// weapons.
        /// </summary>
        public static List<ProgressDescription> createStatsList(UpgradedWeapon upgradedWeapon, UpgradedWeapon upgradedWeaponWithHighlighted, CompareWeapons weaponsToCompare)
		{
			List<ProgressDescription> items = new List<ProgressDescription>();

            ModifiersDescription modifierDamage = UpgradesDisplayHelper.calculateModifierDescriptionDamage(upgradedWeapon, upgradedWeaponWithHighlighted, weaponsToCompare);

            items.Add(new ProgressDescription()
            {
                type = ProgressDescription.EType.PRIMARY_DAMAGE,
                progress = modifierDamage.current,
                available = modifierDamage.additional,
                max = modifierDamage.best,
                richTextProgress = StatsHelper.createStringIncreasingProgress(modifierDamage.current, modifierDamage.best, modifierDamage.additional, "0"),
                regionMin = upgradedWeapon.weapon.region.rangeDamage.Min,
                regionMax = upgradedWeapon.weapon.region.rangeDamage.Max
            });

            ModifiersDescription modifierRange = UpgradesDisplayHelper.calculateModifierDescriptionRangeMax(upgradedWeapon, upgradedWeaponWithHighlighted, weaponsToCompare);

            items.Add(new ProgressDescription()
            {
                type = ProgressDescription.EType.PRIMARY_RANGE,
                progress = modifierRange.current,
                available = modifierRange.additional,
                max = modifierRange.best,
                richTextProgress = StatsHelper.createStringIncreasingProgress(modifierRange.current, modifierRange.best, modifierRange.additional, "0"),
                regionMin = upgradedWeapon.weapon.region.rangeRange.Min,
                regionMax = upgradedWeapon.weapon.region.rangeRange.Max
            });

            ModifiersDescription modifierAccuracy = UpgradesDisplayHelper.calculateModifierDescriptionAccuracyMin(upgradedWeapon, upgradedWeaponWithHighlighted, weaponsToCompare);

            // Because normalization inverts the scale, regionMin comes from the accuracy maximum
            // (giving 0) and regionMax from the minimum.
            items.Add(new ProgressDescription()
            {
                type = ProgressDescription.EType.PRIMARY_ACCURACY,
                progress = modifierAccuracy.progressCurrent,
                available = modifierAccuracy.progressAdditional,
                max = modifierAccuracy.progressMax,
                richTextProgress = StatsHelper.createStringIncreasingProgress(modifierAccuracy.progressCurrent, modifierAccuracy.progressMax, modifierAccuracy.progressAdditional, "0"),
                regionMin = normalizeAccuracy(upgradedWeapon.weapon.region.rangeAccuracy.Max, upgradedWeapon.weapon.region),
                regionMax = normalizeAccuracy(upgradedWeapon.weapon.region.rangeAccuracy.Min, upgradedWeapon.weapon.region)
            });

            ModifiersDescription modifierClip = UpgradesDisplayHelper.calculateModifierDescriptionClip(upgradedWeapon, upgradedWeaponWithHighlighted, weaponsToCompare);

            items.Add(new ProgressDescription()
            {
                type = ProgressDescription.EType.PRIMARY_CLIP,
                progress = modifierClip.current,
                available = modifierClip.additional,
                max = modifierClip.best,
                richTextProgress = StatsHelper.createStringIncreasingProgress(modifierClip.current, modifierClip.best, modifierClip.additional, "0"),
                regionMin = upgradedWeapon.weapon.region.rangeAmmoCapacity.Min,
                regionMax = upgradedWeapon.weapon.region.rangeAmmoCapacity.Max
            });

            return items;
		}


		/// <summary>
		/// The current value is green when the requirement is met and red otherwise; when
		/// progressHi exceeds progress, an orange gain follows. Example: progress 3, progressHi 5,
		/// max 10, met gives green 3, orange +2, then /10.
		/// </summary>
		public static string createStringRequirementProgress(float progress, float maxProgress, bool reqMet, float progressHi, string acc = "0"){
			if((progressHi - progress) > 0){
				if(reqMet){
					return getColoredString(progress.ToString(acc), GREEN)
					+ getColoredString("+" + (progressHi - progress).ToString(acc), ORANGE)
					+"/"+ maxProgress.ToString(acc);
				} else {
					return getColoredString(progress.ToString(acc), RED)
					+ getColoredString("+" + (progressHi - progress).ToString(acc), ORANGE)
					+"/"+ maxProgress.ToString(acc);
				}
			} else {
				if(reqMet){
					return getColoredString(progress.ToString(acc), GREEN)
					+"/"+ maxProgress.ToString(acc);
				} else {
					return getColoredString(progress.ToString(acc), RED)
					+"/"+ maxProgress.ToString(acc);
				}
			}
		}

		/// <summary>
		/// Wraps text in a color tag, so callers pass the hex without the '#'.
		/// </summary>
		private static string getColoredString(string text, string colorHex){
			return "<color=#"+colorHex+">"+text+"</color>";
		}

		/// <summary>
		/// The format string "0" rounds each number to a whole figure. Example: progress 3, max 10,
		/// progressHi 5 gives 3, orange +2, then /10.
		/// </summary>
		public static string createStringIncreasingProgress(float progress, float maxProgress, float progressHi, string acc = "0"){
			if(progress < progressHi){
				return progress.ToString(acc) + getColoredString("+"+(progressHi - progress).ToString(acc), ORANGE)
				+"/"+ maxProgress.ToString(acc);
			} else {
				// Only exact equality with the maximum turns the whole text green; any other value
				// at or above progressHi is shown uncolored.
				if(progress == maxProgress) return getColoredString(progress.ToString(acc) + "/"+ maxProgress.ToString(acc), GREEN);
				else return progress.ToString(acc) +"/"+ maxProgress.ToString(acc);
			}
		}
	}
}
