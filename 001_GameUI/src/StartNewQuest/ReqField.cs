using UnityEngine;

namespace StartNewQuest{
	/// <summary>
	/// Represents a row created by a requirement item that is not the "Item/Category" row:
	/// "Weapon Damage           Greater than 30"  <<< These can have a type (Weapon Damage) and a parameter (30)
	///  Weapon Part1            Inside of [Box]   <<< This is different!  This one's parameter is a list of items, so it's not a ReqField!
	/// </summary>	
	public abstract class ReqField{

		public MinMaxOptional cond;
		/// <summary>
		/// This property is write-only. Subclasses read the value through m_field.
		/// </summary>
		public uint field {
			set {
				this.m_field = value;
			}
		}

		protected uint m_field;

		public abstract RequirementsMet check( WeaponUpgrades.UpgradedWeapon upgradedWeapon );
		public abstract WeaponUpgrades.ProgressDescription.EType getStatisticType();
		public abstract float getImprovementValue(Items.Upgrade upgrade);

		protected delegate void onCalculateProgress( WeaponUpgrades.UpgradedWeapon weapon, out float current, out float best, out float worst );

		/// <summary>
		/// Helper used to visualize the parameter in terms of the best and worst values
		/// (used for weapon accuracy). Converts the value onto a 0-1000 scale.
		/// </summary>
		protected string visualizeParameter( WeaponUpgrades.UpgradedWeapon upgradedWeapon, float value, onCalculateProgress parameterProgress ){

			float a,b,c;
			// The delegate fills in current, best and worst, in that order.
			parameterProgress(upgradedWeapon, out a, out b, out c);
			float difference = c-b;

			// Maps worst to 0 and best to 1000. For example, with best 10, worst 50 and value 30,
			// the result is 1000 * 20 / 40 = 500. The threshold avoids dividing by a near-zero
			// range.
			if(Mathf.Abs(difference) > 0.001f ){
				return (1000f * (c - value) / difference).ToString("0");
			}
			else {

				// in this situation, the max and the min are always ~"exactly" equal. For example - even with the most amount of kills,
				// the maximum kills you will ever have on a wepaon that has X and the minimum kills you will ever have on a weapon
				// that has X is basically the same.
				// thus, to simply... we're returning the unweighted value
				Log.Warning("Cannot visualize parameter nicely, because min and max are equal (or close to equal).");
				// This fallback gives the raw value, not the 0-1000 scale.
				return value.ToString();
			}
		}
	}
}
