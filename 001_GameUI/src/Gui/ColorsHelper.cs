/*
 * Picks a color for an owned-versus-required count: green once the limit is reached, white when
 * partly owned, red at zero.
 */
using UnityEngine;

namespace Gui {
	public static class ColorsHelper {
		public static Color32 redFailure () {
			return new Color32 (205, 39, 50, 255);
		}

		public static Color32 greenSuccess () {
			return new Color32 (158, 207, 19, 255);
		}

		public static Color32 amountColor (uint ownedCount, uint limit) {
			// Example: 5 of 5 gives green and 2 of 5 white. A limit of 0 always gives green.
			if (ownedCount >= limit) {
				return greenSuccess ();
			}

			if (ownedCount > 0) {
				return Color.white;
			}

			return redFailure ();
		}
	}
}
