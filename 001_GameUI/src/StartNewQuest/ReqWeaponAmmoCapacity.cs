/*
 * A requirement on a weapon's ammo capacity. check tests the rounded condition against the
 * upgraded weapon's capacity, and shows the first condition value unchanged. An upgrade's
 * improvement is its additive capacity modifier.
 */
using StartNewQuest;
using Model;
using WeaponUpgrades;

namespace StartNewQuest
{
	public class ReqWeaponAmmoCapacity : ReqField
	{
		public override RequirementsMet check(WeaponUpgrades.UpgradedWeapon upgradedWeapon)
		{
			return new RequirementsMet()
			{
				text = Common.GetText("quest.requirement.ammo.capacity"),
				value = cond.getFirst().ToString(),
				met = cond.round().containsRequirement(upgradedWeapon.ammoCapacity),
				reqField = this
			};
		}

		public override float getImprovementValue(Items.Upgrade upgrade)
		{
			var mod = upgrade.modifiers.ammoCapacityMods;
			// An upgrade with no capacity modifier contributes 0.
			return mod == null ? 0 : mod.add;
		}

		public override WeaponUpgrades.ProgressDescription.EType getStatisticType()
		{
			return WeaponUpgrades.ProgressDescription.EType.PRIMARY_CLIP;
		}
	}

}
