using UnityEngine;
using UnityEngine.UI;

namespace Gui
{
	/// <summary>
	/// A perk slot of a weapon: the attached perk as a mini slot, or the empty slot when none is
	/// attached. The tooltip owner takes the slot's clicks.
	/// </summary>
	public class ConnectorAttachedPerk : ViewConnectorBase
	{
		public ConnectorPerkMiniSlot miniSlot;
		public GameObject emptySlot;
		public GameObject disabledOverlay;
		public TooltipOwner tooltip;
		public Animator animator;

		/// <summary>
		/// Null shows the empty slot.
		/// </summary>
		public void setPerk(Items.Perk perk)
		{
			if (perk == null)
			{
				resetPerk();
				return;
			}
			miniSlot.gameObject.SetActive(true);
			miniSlot.fill(perk, perk.owned);
			emptySlot.SetActive(false);
		}

		public void resetPerk()
		{
			miniSlot.gameObject.SetActive(false);
			emptySlot.SetActive(true);
		}
	}
}
