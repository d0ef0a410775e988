using System.Collections.Generic;
using UnityEngine;

namespace Gui
{
	/// <summary>
	/// A popup list of the ammo a weapon takes: entry i shows ammo i of the list with the count
	/// owned (the weapon's infinite ammo shows the infinity mark). Picking an entry makes it the
	/// current ammo, reports CURRENT_AMMO_CHANGED and closes the popup; an entry's buy button
	/// reports BUY_AMMO.
	/// </summary>
	public class ViewAmmoSelector : ViewBase<ViewConnectorAmmoSelector>
	{
		const string AMMO_PACK_PREFAB = "GUI/StartQuest/Ammo/ammoPack";

		public int m_ammoIdx;

		private List<Items.Ammo> m_ammoList = new List<Items.Ammo>();
		private Items.Ammo m_infiniteAmmo;
		private List<ViewConnectorAmmoPack> m_packs = new List<ViewConnectorAmmoPack>();
		private ViewStartCommon.OnUserAction onUserAction;
		private ViewBlend blend;

		public ViewAmmoSelector(ViewStartCommon.OnUserAction onUserAction)
			: base("GUI/StartQuest/Ammo/ammoSelector", GuiUtils.SortLayer.POPUP, null)
		{
			this.onUserAction = onUserAction;
			// A backdrop under the popup closes it when clicked; its visibility records whether
			// the popup is open.
			blend = new ViewBlend(GuiUtils.SortLayer.UNDER_POPUP);
			blend.visible = false;
			blend.onClick = hide;
		}

		public List<Items.Ammo> ammoList
		{
			get
			{
				return m_ammoList;
			}
			set
			{
				setAmmoList(value, m_infiniteAmmo);
			}
		}

		/// <summary>
		/// The ammo of the current entry; null while the list is empty. An ammo not in the list
		/// leaves the current entry as it is.
		/// </summary>
		public Items.Ammo currentAmmo
		{
			get
			{
				return m_ammoIdx < m_ammoList.Count ? m_ammoList[m_ammoIdx] : null;
			}
			set
			{
				int idx = m_ammoList.IndexOf(value);
				if (idx >= 0)
				{
					m_ammoIdx = idx;
				}
			}
		}

		public void setAmmoList(List<Items.Ammo> list, Items.Ammo infiniteAmmo)
		{
			Items.Ammo current = currentAmmo;
			m_ammoList = new List<Items.Ammo>(list);
			m_infiniteAmmo = infiniteAmmo;

			GuiUtils.destroyChildren(connector.content);
			m_packs.Clear();
			for (int i = 0; i < m_ammoList.Count; i++)
			{
				ViewConnectorAmmoPack pack = GuiUtils.instantiateGui(AMMO_PACK_PREFAB, connector.content).GetComponent<ViewConnectorAmmoPack>();
				Items.Ammo ammo = m_ammoList[i];
				pack.icon.bundle = ammo;
				pack.bgButton.onClick.AddListener(() => onChangeAmmo(ammo));
				pack.button.injectedInstance.GetComponent<ViewConnectorButton>().button.onClick.AddListener(() => onBuyAmmo(ammo));
				m_packs.Add(pack);
			}

			int idx = m_ammoList.IndexOf(current);
			m_ammoIdx = idx >= 0 ? idx : 0;
			refreshOwnedCount();
		}

		public void refreshOwnedCount()
		{
			for (int i = 0; i < m_packs.Count; i++)
			{
				Items.Ammo ammo = m_ammoList[i];
				bool infinite = ammo == m_infiniteAmmo;
				m_packs[i].infinity.gameObject.SetActive(infinite);
				m_packs[i].amount.gameObject.SetActive(!infinite);
				m_packs[i].amount.text = Model.PlayerInfo.Get.ownedCount(ammo).ToString();
				m_packs[i].button.gameObject.SetActive(!infinite);
			}
		}

		public void show()
		{
			if (!blend.visible)
			{
				blend.visible = true;
				connector.animator.ResetTrigger("Hide");
				connector.animator.SetTrigger("Enter");
			}
		}

		public void hide()
		{
			if (blend.visible)
			{
				blend.visible = false;
				connector.animator.ResetTrigger("Enter");
				connector.animator.SetTrigger("Hide");
			}
		}

		private void onChangeAmmo(Items.Ammo ammo)
		{
			currentAmmo = ammo;
			if (onUserAction != null)
			{
				onUserAction(new ViewStartCommon.UserAction(ViewStartCommon.UserAction.EAction.CURRENT_AMMO_CHANGED) { ammo = ammo });
			}
			hide();
		}

		private void onBuyAmmo(Items.Ammo ammo)
		{
			if (onUserAction != null)
			{
				onUserAction(new ViewStartCommon.UserAction(ViewStartCommon.UserAction.EAction.BUY_AMMO) { ammo = ammo });
			}
		}

		public override void dispose()
		{
			if (blend != null)
			{
				blend.dispose();
				blend = null;
			}
			base.dispose();
		}
	}
}
