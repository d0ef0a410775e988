/*
 * Lets the player step left and right through a list of weapons, showing the current one's icon
 * and name tooltip. The action button reads "shop" for an owned weapon and "buy" otherwise.
 * m_offset indexes the list, and dirty flags drive commitProperties in a chain. A new list or a
 * chosen weapon turns into an offset, and the offset turns into the displayed weapon plus a
 * WEAPON_CHANGED_INTERNALLY notice. Clicking the action button sends OPEN_UPGRADE_WEAPON_WINDOW.
 */
using UnityEngine;

using UGUI;
using System.Collections.Generic;

namespace GameUI 
{
	public class UGUI_ViewItemDisplayWithArrows : UGUI_ItemDisplayWithArrows {

		public class UserAction
		{
			public enum EAction
			{
				OPEN_UPGRADE_WEAPON_WINDOW,
				WEAPON_CHANGED_INTERNALLY,
			}

			public EAction action;

			public Items.Weapon newWeapon;

			public UserAction(EAction action)
			{
				this.action = action;
			}
		}

		public delegate void OnUserAction(UserAction action);

		public OnUserAction onUserAction;

		public Items.Weapon defaultWeapon;

		/// <summary>
		/// This index into m_weaponsList is kept in range by the wrap-around in the scroll handlers
		/// and the -1 fallbacks.
		/// </summary>
		private int m_offset = 0;
		private bool m_dirtyOffset = false;
		private List<Items.Weapon> m_weaponsList = null;
		private bool m_dirtyWeaponsList = false;

		private Items.Weapon m_weaponItem = null;
		private bool m_dirtyWeaponItem = false;

		public UGUI_ViewItemDisplayWithArrows()
		{
		}

		/// <summary>
		/// This is false when no weapon is selected, so the button then reads "buy".
		/// </summary>
		private bool currentWaponOwned
		{
			get
			{
				return m_weaponItem != null && m_weaponItem.owned;
			}
		}

		private void onWeaponChangedInternally()
		{
			if (onUserAction != null)
			{
				UserAction uaction = new UserAction(UserAction.EAction.WEAPON_CHANGED_INTERNALLY);
				uaction.newWeapon = m_weaponItem;

				onUserAction(uaction);
			}
		}

		private void onOpenUpgradeWeaponWindow(UGUI.UGUI_Event ev)
		{
			// The click is marked as handled, so it does not travel further after being turned
			// into a user action.
			ev.stop_propagation = true;

			if (onUserAction != null)
			{
				UserAction uaction = new UserAction(UserAction.EAction.OPEN_UPGRADE_WEAPON_WINDOW);

				onUserAction(uaction);
			}
		}

		public List<Items.Weapon> weaponsList
		{
			get
			{
				return m_weaponsList;
			}

			set
			{
				m_weaponsList = value;

				// The view starts on defaultWeapon when the list contains it, and on the first
				// weapon otherwise.
				m_offset = m_weaponsList.IndexOf(defaultWeapon);

				if (m_offset == -1)
				{
					m_offset = 0;
				}

				m_dirtyWeaponsList = true;

				invalidateProperties();
			}
		}

		/// <summary>
		/// Choosing the weapon already shown only refreshes the button text, for example after its
		/// owned state changed.
		/// </summary>
		public void trySettingWeapon(Items.Weapon weaponItem)
		{
			if(m_weaponItem != weaponItem)
			{
				m_weaponItem = weaponItem;

				m_dirtyWeaponItem = true;

				invalidateProperties();
			}
			else
			{
				updateButtonText();
			}
		}

		public Items.Weapon weaponItem
		{
			get
			{
				return m_weaponItem;
			}
		}

		public override void commitProperties()
		{
			base.commitProperties();

			// A new list turns into an offset change in the same pass, because the offset block
			// below runs right after.
			if(m_dirtyWeaponsList && m_weaponsList != null)
			{
				m_dirtyWeaponsList = false;

				m_dirtyOffset = true;

				invalidateProperties();
			}

			if (m_dirtyOffset && m_weaponsList != null)
			{
				m_dirtyOffset = false;

				// The shown weapon is always taken from the list at the offset, and listeners are
				// told about it.
				m_weaponItem = m_weaponsList[m_offset];

				setupWeapon();

                onWeaponChangedInternally();
			}

			// This block runs after the offset block, so the offset it sets is applied on the next
			// commit that invalidateProperties requests. A weapon missing from the list falls back
			// to index 0, so the first weapon replaces it.
			if (m_dirtyWeaponItem && m_weaponsList != null)
			{
				m_dirtyWeaponItem = false;

				m_offset = m_weaponsList.IndexOf(weaponItem);

                if (m_offset == -1)
                {
                    m_offset = 0;
                }

				m_dirtyOffset = true;

				invalidateProperties();

			}
		}

		private void setupWeapon()
		{
			if (weaponItem != null)
			{
				m_item_display.path = weaponItem.getPathToIconSlot();
				m_item_display.tooltip_text = weaponItem.Name;
			}
			else
			{
				// With no weapon, the icon path is replaced by an empty one.
				m_item_display.path = new PathInAssetBundle();
			}

			updateButtonText();
		}

		private void updateButtonText()
		{
			if (currentWaponOwned)
			{
				m_change_weapon_btn.text = Model.Common.GetText("bottom.bar.button.shop");
			}
			else
			{
				m_change_weapon_btn.text = Model.Common.GetText("button.buy");
			}
		}

		public override void createChildren()
		{
			base.createChildren();

			m_arrow_left.addEventListener(UGUI_Event.EType.eClick, onScrollLeft);
			m_arrow_right.addEventListener(UGUI_Event.EType.eClick, onScrollRight);

			m_change_weapon_btn.addEventListener(UGUI_Event.EType.eClick, onOpenUpgradeWeaponWindow);

			// The name tooltip is centered above the icon, raised by 20 units.
			m_item_display.tooltip_positioning = new UGUI_Component.TooltipPositioning
			{
				rule_h = UGUI_Component.EPositioning.eCenter, offset_h = 0,
				rule_v = UGUI_Component.EPositioning.eTop, offset_v = -20
			};
			m_item_display.show_tooltip = true;
		}

		private void onScrollLeft(UGUI_Event ev)
		{
			ev.stop_propagation = true;

			m_offset--;

			// Scrolling left from the first weapon wraps to the last. For example, offset 0 in a
			// 4-weapon list becomes 3.
			if (m_offset < 0)
			{
				m_offset = m_weaponsList.Count - 1;
			}

			m_dirtyOffset = true;

			invalidateProperties();
		}

		private void onScrollRight(UGUI_Event ev)
		{
			ev.stop_propagation = true;

			m_offset++;

			// Scrolling right past the last weapon wraps to the first. For example, offset 4 in a
			// 4-weapon list becomes 0.
			if (m_offset == m_weaponsList.Count)
			{
				m_offset = 0;
			}

			m_dirtyOffset = true;

			invalidateProperties();
		}
	}
}
