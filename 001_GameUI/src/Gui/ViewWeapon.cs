/*
 * Shows the weapons as a swipeable strip with previous/next buttons, a star rating, a tooltip and
 * a buy or upgrade button. Setting defaultWeapon or weaponsList looks up the default weapon's
 * index. Only when it is found are the icons rebuilt and setupWeapon called. Swipes, arrow clicks
 * and setSelectedWeapon also end in setupWeapon. setupWeapon clamps the index, reports
 * WEAPON_CHANGED_INTERNALLY with the weapon, lights the stars and refreshes the buttons. Buy and
 * upgrade clicks share one handler, and it sends UPGRADE_WEAPON for the current weapon.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Items;
using Sounds;
using UnityEngine;
using UnityEngine.UI;

namespace Gui
{
	public class ViewWeapon : ViewBase<ViewConnectorWeapon>
	{
		private ViewWeaponIcon[] weaponIcons;

		/// <summary>
		/// Filled by copying items in, so later changes to the caller's list don't change it.
		/// </summary>
		private List<Weapon> m_weaponsList = new List<Weapon>();

		/// <summary>
		/// Lets callers hide the buy/upgrade buttons whatever the weapon; refreshBuyButton applies
		/// it.
		/// </summary>
		private bool m_showBuyButton = true;

		private Weapon m_defaultWeapon;

		private ViewStartCommon.OnUserAction onUserAction;

		/// <summary>
		/// Index of the shown weapon in m_weaponsList; it is -1 after a failed default lookup.
		/// </summary>
		private int m_weaponIdx;

		public Weapon defaultWeapon
		{
			get
			{
				return m_defaultWeapon;
			}
			set
			{
				m_defaultWeapon = value;
				initializeWeaponIndex();
			}
		}

		public List<Weapon> weaponsList
		{
			get
			{
				return m_weaponsList;
			}
			set
			{
				m_weaponsList.Clear();
				m_weaponsList.AddRange(value);
				initializeWeaponIndex();
			}
		}

		public ViewWeapon(ViewConnectorWeapon vcw, ViewStartCommon.OnUserAction onUserAction)
			: base(vcw)
		{
			this.onUserAction = onUserAction;
			connector.nextWeaponButton.onClick.AddListener(onClickNext);
			connector.previousWeaponButton.onClick.AddListener(onClickPrevious);
			connector.buttonUpgrade.onClick.AddListener(onClickUpgrade);
			connector.buttonBuy.onClick.AddListener(onClickUpgrade);
			connector.tooltip.createTooltip = createTooltip;
		}

		private void initializeWeaponIndex()
		{
			// Either property can be set first: nothing is rebuilt until the default weapon is in
			// the list.
			m_weaponIdx = m_weaponsList.IndexOf(defaultWeapon);
			if (m_weaponIdx >= 0)
			{
				initWeaponIcons();
				setupWeapon();
			}
		}

		private void initWeaponIcons()
		{
			if (weaponIcons != null)
			{
				// Old icons are disposed before new ones are made, so setting the list again
				// leaves no stale icons in the scroll content.
				foreach (ViewWeaponIcon viewWeaponIcon in weaponIcons)
				{
					viewWeaponIcon.dispose();
				}
			}
			weaponIcons = new ViewWeaponIcon[m_weaponsList.Count];
			for (int j = 0; j < m_weaponsList.Count; j++)
			{
				weaponIcons[j] = new ViewWeaponIcon(connector.weaponScrollContent);
				weaponIcons[j].getLoader().bundle = m_weaponsList[j];
			}
			// One scroll screen per weapon, so a swipe target index maps directly to
			// m_weaponsList.
			connector.weaponScroll.screens = m_weaponsList.Count;
			connector.weaponScroll.refresh();
			connector.weaponScroll.onTargetChanged = onWeaponSwipe;
			if (m_weaponIdx >= 0 && m_weaponIdx < m_weaponsList.Count)
			{
				connector.weaponScroll.goToTargetH(m_weaponIdx);
			}
		}

		private void onWeaponSwipe(int newWeaponIdx)
		{
			m_weaponIdx = newWeaponIdx;
			setupWeapon();
			SoundsManager.Get.playGUISound(GUISound.GUI_SWIPE, CommonSoundConfigsHelper.GetConfigForSwipeSound());
		}

		private void setupWeapon()
		{
			// Clamps into range; for example, 7 with five weapons becomes 4, while an empty list
			// gives -1 and the weapon setup is skipped.
			if (m_weaponIdx < 0)
			{
				m_weaponIdx = 0;
			}
			else if (m_weaponIdx >= m_weaponsList.Count)
			{
				m_weaponIdx = m_weaponsList.Count - 1;
			}
			if (m_weaponsList.Count > 0)
			{
				Weapon weapon = m_weaponsList[m_weaponIdx];
				if (onUserAction != null)
				{
					ViewStartCommon.UserAction obj = new ViewStartCommon.UserAction(ViewStartCommon.UserAction.EAction.WEAPON_CHANGED_INTERNALLY)
					{
						newWeapon = weapon
					};
					onUserAction(obj);
				}
				for (int i = 0; i < connector.stars.Length; i++)
				{
					// Star i shows when i < weapon.stars, so a 2-star weapon lights stars 0 and 1.
					connector.stars[i].SetActive(i < weapon.stars);
				}
			}
			refreshBuyButton();
			refreshScrollButtons();
		}

		public void setSelectedWeapon(Weapon selectedWeapon)
		{
			int index = m_weaponsList.IndexOf(selectedWeapon);
			if (index != -1)
			{
				m_weaponIdx = index;
				// Moves the scroll here; a weapon that isn't in the list is ignored.
				connector.weaponScroll.goToTargetH(m_weaponIdx);
				setupWeapon();
			}
		}

		public void hideBuyButton()
		{
			m_showBuyButton = false;
			refreshBuyButton();
		}

		public void showBuyButtons()
		{
			m_showBuyButton = true;
			refreshBuyButton();
		}

		public void refreshBuyButton()
		{
			// Without a valid weapon, the buttons keep their current state.
			if (m_weaponIdx < 0 || m_weaponIdx >= m_weaponsList.Count)
			{
				return;
			}
			Weapon weapon = m_weaponsList[m_weaponIdx];
			// Owned weapons show the upgrade button and others the buy button; in both cases the
			// container follows m_showBuyButton.
			if (weapon.owned)
			{
				connector.buttonUpgrade.gameObject.SetActive(m_showBuyButton);
				connector.buttonBuy.gameObject.SetActive(false);
				connector.buttonContainer.SetActive(m_showBuyButton);
			}
			else
			{
				connector.buttonUpgrade.gameObject.SetActive(false);
				connector.buttonBuy.gameObject.SetActive(m_showBuyButton);
				connector.buttonContainer.SetActive(m_showBuyButton);
			}
		}

		private void onClickPrevious()
		{
			// At either end the click does nothing and reports nothing.
			if (m_weaponIdx > 0)
			{
				m_weaponIdx--;
				connector.weaponScroll.goToTargetH(m_weaponIdx);
				setupWeapon();
			}
		}

		private void onClickNext()
		{
			if (m_weaponIdx + 1 < weaponsList.Count)
			{
				m_weaponIdx++;
				connector.weaponScroll.goToTargetH(m_weaponIdx);
				setupWeapon();
			}
		}

		private void refreshScrollButtons()
		{
			connector.nextWeaponButton.gameObject.SetActive(m_weaponIdx + 1 < weaponsList.Count);
			connector.previousWeaponButton.gameObject.SetActive(m_weaponIdx > 0);
		}

		private void onClickUpgrade()
		{
			if (onUserAction != null && m_weaponIdx >= 0 && m_weaponIdx < m_weaponsList.Count)
			{
				Weapon weapon = m_weaponsList[m_weaponIdx];
				ViewStartCommon.UserAction obj = new ViewStartCommon.UserAction(ViewStartCommon.UserAction.EAction.UPGRADE_WEAPON)
				{
					newWeapon = weapon
				};
				onUserAction(obj);
			}
		}

		private ITooltip createTooltip()
		{
			// Returns null when the index is out of range.
			if (m_weaponIdx < 0 || m_weaponIdx >= m_weaponsList.Count)
			{
				return null;
			}
			Weapon weapon = m_weaponsList[m_weaponIdx];
			if (weapon != null)
			{
				return new ViewTooltipWithDescription(weapon.Name, weapon.Description, GuiUtils.SortLayer.TOOLTIP, true);
			}
			return null;
		}
	}
}
