/*
 * A quest requirement on one accuracy stat, selected by casting the stored field to
 * AccuracyModField. check compares the upgraded weapon's value for that field against the
 * condition. It displays the first condition value normalized for the weapon's region. An upgrade
 * counts by its additive accuracy modifier for the field.
 */
using ClientConnection.EnumTypes;
using StartNewQuest;
using Model;

namespace StartNewQuest
{

	public class ReqWeaponAccuracy : ReqField
	{
		public AccuracyModField Field { get { return (AccuracyModField)m_field; } }

		public override RequirementsMet check(WeaponUpgrades.UpgradedWeapon upgradedWeapon)
		{
			return new RequirementsMet()
			{
				text = Common.GetText("quest.requirement.accuracy." + Field.enumToTranslationId()),
				value = WeaponUpgrades.StatsHelper.normalizeAccuracy(cond.getFirst(), upgradedWeapon.weapon.region).ToString("0"),
				met = cond.containsRequirement(upgradedWeapon.getModField(Field)),
				reqField = this
			};
		}

		public override float getImprovementValue(Items.Upgrade upgrade)
		{
			if (upgrade.modifiers.accuracyMods.ContainsKey(Field))
			{
				var mod = upgrade.modifiers.accuracyMods[Field];
				return mod.add;
			}
			// An upgrade without a modifier for this field improves nothing.
			return 0;
		}

		public override WeaponUpgrades.ProgressDescription.EType getStatisticType()
		{
			return WeaponUpgrades.ProgressDescription.EType.PRIMARY_ACCURACY;
		}
	}

}
