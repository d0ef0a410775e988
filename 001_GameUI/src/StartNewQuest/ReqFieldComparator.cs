using System;
using System.Collections.Generic;
using System.Linq;
using Model;

namespace StartNewQuest {
	/// <summary>
	/// Used for sorting by a "weight" - certain things like damage should *always* come first, so
	/// just add the event dictionary to have your event *always* come first.
	/// 
	/// Eg. it's better to visualize damage first, and then #Kills. This little sorter orders that
	/// </summary>
	public class ReqFieldComparator {

		/// <summary>
		/// Built once on first use. Later changes to the settings are not picked up.
		/// </summary>
		static Dictionary<Type,int> reqToWeight;

		public static int compareForDisplay( ReqField x, ReqField y ){
			// Only exact types match, so subclasses and unlisted types get 100 and sort after the
			// listed ones. Lower weights come first.
			int xWeight = getDictionary().Keys.Contains( x.GetType() ) ? getDictionary()[x.GetType()] : 100;
			int yWeight = getDictionary().Keys.Contains( y.GetType() ) ? getDictionary()[y.GetType()] : 100;
			// Equal weights return 0, so their relative order is up to the sort that uses this.
			return xWeight.CompareTo( yWeight );
		}

		static Dictionary<Type,int> getDictionary(){

			if (reqToWeight == null) {
				reqToWeight = new Dictionary<Type,int> {
                { typeof(ReqWeaponDamage), ModelSettings.get.getInt( "reqWeaponDamageWeight", 1 ) },
                { typeof(ReqWeaponRange), ModelSettings.get.getInt( "reqWeaponRangeWeight", 2 ) },
                { typeof(ReqWeaponAccuracy), ModelSettings.get.getInt( "reqWeaponAccuracyWeight", 3 ) },
                { typeof(ReqWeaponAmmoCapacity), ModelSettings.get.getInt( "reqWeaponAmmoCapacityWeight", 4 ) },
                { typeof(ReqWeaponFov), ModelSettings.get.getInt( "reqWeaponFovWeight", 5 ) }
				};
			}

			return reqToWeight;
		}

	}
}
