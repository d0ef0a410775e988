/*
 * Defines the ammunition item and a pairing of ammo with a count. Setting Xmlid also derives
 * ammoType from the id's last character. instantiate spawns the model on the on-top ammo layer
 * with a name that grows from a shared counter. For bullet time, it activates objects tagged for
 * bullet time and enables their animators. Otherwise it clears the child named transformToAnimate.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using ClientConnection;
using EnumTypes = ClientConnection.EnumTypes;

namespace Items
{
    public class Ammo : Item
    {
		public uint shots;
	
        //How many do you need to have to play?
        public StartNewQuest.Requirements requirements;

		public bool isArrow;
        public uint ammoType;

		public Dictionary<EnumTypes.ShootingTarget, float> damageMod = new Dictionary<ClientConnection.EnumTypes.ShootingTarget, float>();

		public override string Xmlid
		{
			get { return base.Xmlid; }
			// Example: an id ending in '3' gives ammoType 3; a non-digit last character makes
			// TryParse fail and set 0. An empty value throws, since Substring then gets index -1.
			set { UInt32.TryParse(value.Substring(value.Length-1), out ammoType);  base.Xmlid=value; }
		}

		/// <summary>
		/// Static counter shared by all Ammo instances. It is incremented after naming, so the
		/// first instance is Ammo_0.
		/// </summary>
		private static int m_numArrows;
		public GameObject instantiate(bool forBulletTime)
		{
			GameObject retVal = base.instantiate(ItemLayer.PlayerOnTopAmmo);
			retVal.name = "Ammo_" + m_numArrows;
			if (forBulletTime) {
				retVal.setActiveByTag("Only Bullet Time", true);
				foreach (var animator in retVal.GetComponentsInChildren<Animator>()) {
					animator.enabled = true;
				}
			} else {
				GameObject transformToAnimate = retVal.FindInChildren("transformToAnimate");
				if (transformToAnimate != null) {
					transformToAnimate.transform.clear();
				}
			}
			m_numArrows++;
			return retVal;
		}

    }

    public class AmmoRef
    {
        public Ammo ammo;

        public uint amount;

		public AmmoRef(Ammo item, uint amount)
		{
			this.amount = amount;
			this.ammo = item;
		}
	}
}
