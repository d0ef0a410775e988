/*
 * A requirement on a weapon's field of view. check tests the condition against the upgraded
 * weapon's best fov, and shows the required value through the zoom progress of a weapon
 * comparison. An upgrade's improvement is the first value its fov modifiers yield.
 */
using StartNewQuest;
using Model;
using System.Collections.Generic;
using WeaponUpgrades;

namespace StartNewQuest
{
	public class ReqWeaponFov : ReqField
	{
		public override RequirementsMet check(WeaponUpgrades.UpgradedWeapon upgradedWeapon)
		{
			var compareWeapons = new CompareWeapons(upgradedWeapon.weapon);

			return new RequirementsMet()
			{
				text = Common.GetText("quest.requirement.fov"),
				value = visualizeParameter(upgradedWeapon, cond.getFirst(), compareWeapons.calculateZoomProgress),
				met = cond.containsRequirement(upgradedWeapon.bestFov),
				reqField = this
			};
		}

		public override float getImprovementValue(Items.Upgrade upgrade)
		{
			var mods = upgrade.modifiers.fovMods;
			if (mods == null)
				return 0;

			// The modifiers are applied to an empty list, and the first entry they add is
			// returned. modify is expected to add at least one entry.
			var tempListOfFov = new List<float>();
			mods.modify(tempListOfFov);
			return tempListOfFov[0];
		}

		public override WeaponUpgrades.ProgressDescription.EType getStatisticType()
		{
			return WeaponUpgrades.ProgressDescription.EType.PRIMARY_FOV;
		}
	}

}
