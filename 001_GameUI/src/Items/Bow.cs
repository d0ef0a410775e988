/*
 * Declares Bow as a weapon with no added behavior and a bow-and-count pair. It also adds an
 * animation event handler that sets the equipped bow's arrowActive flag, true when the event's
 * integer parameter is nonzero.
 */
using UnityEngine;

using ClientConnection;
using Model;


namespace Items
{
	public class Bow : Weapon
	{
	}

	public class BowRef
	{
		public Bow Bow { get { return m_bow; } }
		Bow m_bow;

		public uint amount;

		public BowRef(Bow item, uint amount)
		{
			this.amount = amount;
			this.m_bow = item;
		}
	}

}


public class BowAnimatorEvents : MonoBehaviour {

	void arrowActive(AnimationEvent ev) {
		if (Player.Get.equipped != null && Player.Get.equipped is Items.Equipped.EquipBow) {
			( Player.Get.equipped as Items.Equipped.EquipBow ).arrowActive = ev.intParameter != 0;
		}
	}

}
