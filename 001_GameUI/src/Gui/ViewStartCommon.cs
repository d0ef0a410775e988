/*
 * Defines the OnUserAction callback and its UserAction payload, which carries an EAction kind plus
 * optional fields. The views here fill buff for buff actions and newWeapon for weapon actions.
 */
using Items;

namespace Gui
{
	public class ViewStartCommon
	{
		public delegate void OnUserAction(UserAction action);

		public class UserAction
		{
			public enum EAction
			{
				UPGRADE_WEAPON = 0,
				WEAPON_CHANGED_INTERNALLY = 1,
				BUY_BUFF = 2,
				CURRENT_AMMO_CHANGED = 3,
				BUY_AMMO = 4,
				HUNT = 5,
				CURRENT_FREE_HUNT_BUFF_CHANGED = 6,
				SELECT_PERK = 7,
				NOT_ENOUGH_SILVER = 8
			}

			public EAction action;

			public StartNewQuest.ReqField requiredField;

			public Weapon newWeapon;

			public Ammo ammo;

			public Item buff;

			public int? perkSlotIdx;

			public UserAction(EAction action)
			{
				this.action = action;
			}
		}
	}
}
