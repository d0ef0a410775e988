using System.Collections.Generic;
using UnityEngine;

namespace Gui
{
	/// <summary>
	/// A list of perk mini slots made from slotPrefab under content. A pick of a slot goes to the
	/// listener given to fill; isDirty marks a list to fill again before it is shown.
	/// </summary>
	public class ConnectorPerksList : ViewConnectorBase
	{
		public delegate void OnPerkClick(Items.Perk perk);

		public Transform content;
		public GameObject slotPrefab;

		public bool isDirty = true;

		public void fill(List<Items.Perk> perks, OnPerkClick onPerkClick)
		{
			GuiUtils.destroyChildren(content);
			foreach (Items.Perk perk in perks)
			{
				GameObject slotInstance = GuiUtils.instantiateGui(slotPrefab, content);
				ConnectorPerkMiniSlot slot = slotInstance.GetComponent<ConnectorPerkMiniSlot>();
				slot.fill(perk, perk.owned);
				if (onPerkClick != null)
				{
					Items.Perk picked = perk;
					slot.button.onClick.AddListener(() => onPerkClick(picked));
				}
			}
			isDirty = false;
		}
	}
}
