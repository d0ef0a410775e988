/*
 * A requirement on one range stat, selected by casting the stored field to RangeModField. check
 * tests the condition against the upgraded weapon's value for that field and shows the first
 * condition value. An upgrade counts by its additive range modifier.
 */
using ClientConnection.EnumTypes;
using StartNewQuest;
using Model;

namespace StartNewQuest
{
	public class ReqWeaponRange : ReqField
	{
		public RangeModField Field { get { return (RangeModField)m_field; } }

		public override RequirementsMet check(WeaponUpgrades.UpgradedWeapon upgradedWeapon)
		{
			return new RequirementsMet()
			{
				text = Common.GetText("quest.requirement.range." + Field.enumToTranslationId()),
				value = cond.getFirst().ToString(),
				met = cond.containsRequirement(upgradedWeapon.getModField(Field)),
				reqField = this
			};
		}

		public override float getImprovementValue(Items.Upgrade upgrade)
		{
			if (upgrade.modifiers.rangeMods.ContainsKey(Field))
			{
				var mod = upgrade.modifiers.rangeMods[Field];
				return mod.add;
			}
			// Upgrades without a modifier for this field contribute 0.
			return 0;
		}

		public override WeaponUpgrades.ProgressDescription.EType getStatisticType()
		{
			return WeaponUpgrades.ProgressDescription.EType.PRIMARY_RANGE;
		}
	}

}
