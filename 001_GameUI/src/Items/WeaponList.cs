using System.Collections.Generic;
using Model;

namespace Items
{
	/// <summary>
	/// A list of weapons, as the gun shop shows them.
	/// </summary>
	public class WeaponList : List<Weapon>
	{
		public WeaponList(IEnumerable<Weapon> weapons)
			: base(weapons)
		{
		}

		/// <summary>
		/// Index of the owned weapon of the category with the highest order (the first on ties);
		/// -1 when the player owns none of the list's weapons in it.
		/// </summary>
		public int indexOfBestOwnedInCategory(Category category)
		{
			int best = -1;
			for (int i = 0; i < Count; i++)
			{
				Weapon weapon = this[i];
				if (weapon.Category == category && weapon.owned && (best < 0 || this[best].order < weapon.order))
				{
					best = i;
				}
			}
			return best;
		}
	}
}
