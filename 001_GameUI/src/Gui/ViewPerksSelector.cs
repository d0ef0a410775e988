using UnityEngine;

namespace Gui
{
	/// <summary>
	/// Popup of the region's perks, owned first, shown at a weapon's perk slot: the perk picked is
	/// attached to that slot of the weapon, and onAttached runs when the server confirms.
	/// </summary>
	public class ViewPerksSelector : ViewBase<ConnectorPerksList>
	{
		public delegate void OnAttached();

		private Locations.Location m_location;
		private int m_slotIdx;
		private int m_weaponId;
		private OnAttached m_onAttached;
		private bool m_closeOnPick;

		public ViewPerksSelector(Locations.Location location, RectTransform container, bool closeOnPick)
			: base("GUI/StartQuest/Perks/PerksSelector", GuiUtils.SortLayer.POPUP, container)
		{
			m_location = location;
			m_closeOnPick = closeOnPick;
			visible = false;
		}

		/// <summary>
		/// Marks the list to be filled again on the next set, as owned perks may have changed.
		/// </summary>
		public void refreshPerks()
		{
			connector.isDirty = true;
		}

		public void set(Locations.Location location, int slotIdx, int weaponId, ConnectorAttachedPerk attachedPerk, RectTransform container, OnAttached onAttached, bool closeOnPick)
		{
			if (location != m_location)
			{
				m_location = location;
				connector.isDirty = true;
			}
			m_slotIdx = slotIdx;
			m_weaponId = weaponId;
			m_onAttached = onAttached;
			m_closeOnPick = closeOnPick;

			if (connector.isDirty)
			{
				connector.fill(Model.GameContext.Get.perksManager.getPerksSortedByOwned(m_location.Region), onPerkClick);
			}
			view.transform.SetParent(container, false);
			view.transform.position = attachedPerk.transform.position;
			visible = true;
		}

		private void onPerkClick(Items.Perk perk)
		{
			Model.GameContext.Get.perksManager.attachToWeapon(perk.Id, m_weaponId, m_slotIdx, delegate(int perkId)
			{
				if (m_onAttached != null)
				{
					m_onAttached();
				}
			});
			if (m_closeOnPick)
			{
				visible = false;
			}
		}
	}
}
