using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace Gui
{
	/// <summary>
	/// The grid of all perks of a region in the gun shop, a page at a time: slotsPerPage perk
	/// cards made from slotPrefab under slotsContainer. A click on a card reports INFO_CLICK with
	/// the perk through onUserAction.
	/// </summary>
	public class ConnectorAllPerks : ViewConnectorBase
	{
		public Button buyChest;
		public Transform slotsContainer;
		public GameObject slotPrefab;
		public int slotsPerPage = 8;
		public Button previousPage;
		public Button nextPage;

		public WeaponUpgrades.PresenterWeaponUpgrade.OnUserAction onUserAction;

		private List<ConnectorPerkSlot> m_slots = new List<ConnectorPerkSlot>();
		private List<Items.Perk> m_perks = new List<Items.Perk>();
		private int m_page;

		void Awake()
		{
			previousPage.onClick.AddListener(() => setPage(m_page - 1));
			nextPage.onClick.AddListener(() => setPage(m_page + 1));
		}

		public int pagesCount
		{
			get { return Mathf.Max(1, (m_perks.Count + slotsPerPage - 1) / slotsPerPage); }
		}

		public void createSlots()
		{
			GuiUtils.destroyChildren(slotsContainer);
			m_slots.Clear();
			for (int i = 0; i < slotsPerPage; i++)
			{
				ConnectorPerkSlot slot = GuiUtils.instantiateGui(slotPrefab, slotsContainer).GetComponent<ConnectorPerkSlot>();
				int slotIdx = i;
				slot.button.onClick.AddListener(() => onSlotClick(slotIdx));
				m_slots.Add(slot);
			}
		}

		public ConnectorAllPerks setPerks(List<Items.Perk> perks)
		{
			m_perks = perks;
			return this;
		}

		/// <summary>
		/// A page out of range shows the nearest one, so -1 shows the first.
		/// </summary>
		public void setPage(int page)
		{
			m_page = Mathf.Clamp(page, 0, pagesCount - 1);
			fill();
		}

		public void fill()
		{
			if (m_slots.Count == 0)
			{
				createSlots();
			}
			m_page = Mathf.Clamp(m_page, 0, pagesCount - 1);
			for (int i = 0; i < m_slots.Count; i++)
			{
				int perkIdx = m_page * slotsPerPage + i;
				bool used = perkIdx < m_perks.Count;
				m_slots[i].gameObject.SetActive(used);
				if (used)
				{
					m_slots[i].fill(m_perks[perkIdx], -1, true);
				}
			}
			previousPage.gameObject.SetActive(m_page > 0);
			nextPage.gameObject.SetActive(m_page < pagesCount - 1);
		}

		/// <summary>
		/// Shows the owned counts again.
		/// </summary>
		public void update()
		{
			fill();
		}

		private void onSlotClick(int slotIdx)
		{
			if (onUserAction != null && m_slots[slotIdx].perk != null)
			{
				onUserAction(new WeaponUpgrades.PresenterWeaponUpgrade.UserAction
				{
					actionType = WeaponUpgrades.PresenterWeaponUpgrade.UserAction.EType.INFO_CLICK,
					item = m_slots[slotIdx].perk
				});
			}
		}
	}
}
