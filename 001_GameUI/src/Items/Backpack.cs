/*
 * Resolves the server's backpack, whose weapon and ammo ids are optional, into items from the
 * global item dictionary. Each field is reset to null before it is resolved. An absent id, an
 * unknown id, or one that names the wrong item type leaves the field null; the last two also log a
 * warning.
 */
using ClientConnection;
using System.Collections.Generic;

namespace Items
{
    public class Backpack
    {
		public Weapon weapon;
		public Ammo ammo;

        public void fromServer(ClientConnection.Backpack backpack)
        {
			weapon=null;
			// A null backpack returns after clearing only weapon, so ammo keeps its previous
			// value.
			if (backpack == null) {
				Log.Warning("freeHuntBackpack from server should not be null");
				return;
			}
            if (backpack.idWeapon != null)
            {
				Item item;
				if (!Item.Dictionary.TryGetValue(backpack.idWeapon.Value, out item)) {
					Log.Warning("Invalid weapon id in Backpack from server: " + backpack.idWeapon.Value);
				} else if( !(item is Weapon) ) {
					Log.Warning("Invalid weapon id does not indicate a weapon: " + backpack.idWeapon.Value);
				} else {
					weapon = item as Weapon;
				}
            }

			ammo=null;
            if (backpack.idAmmo != null)
            {
				Item item;
				if (!Item.Dictionary.TryGetValue(backpack.idAmmo.Value, out item)) {
					Log.Warning("Invalid ammo id in Backpack from server: " + backpack.idAmmo.Value);
				} else if( !(item is Ammo) ) {
					Log.Warning("Invalid ammo id does not indicate an ammo: " + backpack.idAmmo.Value);
				} else {
					ammo = item as Ammo;
				}
            }
        }

    }

 }
