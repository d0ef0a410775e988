/*
 * Fills the injected part cards in list order, passing one click action to each.
 */
using Model;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;

namespace Gui
{
	public class ConnectorWeaponPartsList : MonoBehaviour
	{
		public InjectPrefab[] parts;

		public void fill(List<Items.WeaponPart> weaponParts, UnityAction onClick)
		{
			for (int i = 0; i < weaponParts.Count; i++) {
				// parts needs at least as many slots as weaponParts has entries; extra slots stay
				// untouched.
				ConnectorWeaponPart connector = parts[i].injectedInstance.GetComponent<ConnectorWeaponPart>();
				Items.WeaponPart part = weaponParts[i];
				connector.fill(part, onClick);
			}
		}
	}
}
