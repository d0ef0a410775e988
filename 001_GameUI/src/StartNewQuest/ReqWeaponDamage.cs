/*
 * A requirement on the maximum damage against one shooting target, selected by casting the stored
 * field. check shows the required value and tests the condition against that target's Max damage.
 * An upgrade counts by its additive damage modifier for the target.
 */
using ClientConnection.EnumTypes;
using StartNewQuest;
using Model;

namespace StartNewQuest
{

	public class ReqWeaponDamage : ReqField
	{
		public ShootingTarget Field { get { return (ShootingTarget)m_field; } }

		public override RequirementsMet check(WeaponUpgrades.UpgradedWeapon upgradedWeapon)
		{
			var value = cond.getFirst();

			// Only the displayed value is scaled for multi-shot weapons; met still compares the
			// raw condition. A condition of 10 with a setting of 8 shows 80.
			if (upgradedWeapon.weapon.isMultiShotWeapon())
				value *= ModelSettings.get.getInt("shotgunDamageMultiplier");

			return new RequirementsMet()
			{
				text = Common.GetText("quest.requirement.damage." + Field.enumToTranslationId()),
				value = value.ToString(),
				met = cond.containsRequirement(upgradedWeapon.damages[Field].Max),
				reqField = this
			};
		}

		public override float getImprovementValue(Items.Upgrade upgrade)
		{
			if (upgrade.modifiers.damageMods.ContainsKey(Field))
			{
				var mod = upgrade.modifiers.damageMods[Field];
				return mod.add;
			}
			// An upgrade lacking a modifier for this target contributes 0.
			return 0;
		}

		public override WeaponUpgrades.ProgressDescription.EType getStatisticType()
		{
			return WeaponUpgrades.ProgressDescription.EType.PRIMARY_DAMAGE;
		}
	}

}
