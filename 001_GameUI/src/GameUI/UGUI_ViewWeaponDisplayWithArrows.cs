/*
 * Adds selection to the weapon display: it holds a weapon list and an offset into it, lets the
 * arrows step that offset with wrap-around, and reports changes through onUserAction. The list
 * setter, trySettingWeapon and the arrow handlers only change state and dirty flags.
 * commitProperties turns those changes into a selected weapon, updates the icon and button text,
 * and raises WEAPON_CHANGED_INTERNALLY. The change button raises OPEN_UPGRADE_WEAPON_WINDOW.
 */
using UnityEngine;
using System.Linq;
using System.Collections.Generic;


namespace GameUI
{
	public class UGUI_ViewWeaponDisplayWithArrows: UGUI_WeaponDisplayWithArrows
	{				
		public OnUserAction onUserAction;
		public class UserAction
		{		
			public enum EAction
			{
				OPEN_UPGRADE_WEAPON_WINDOW,
				WEAPON_CHANGED_INTERNALLY,
			}

			public EAction action;
			/// <summary>
			/// Filled only for WEAPON_CHANGED_INTERNALLY; the upgrade action leaves it null.
			/// </summary>
			public Items.Weapon newWeapon;
			
			public UserAction(EAction _action)
			{
				action = _action;
			}
		};
		
		public delegate void OnUserAction(UserAction action);		
		
		int m_offset = 0;
		bool m_dirtyOffset = false;
		
		List<Items.Weapon> m_weaponsList;
		bool m_dirtyWeaponsList = false;

		Items.Weapon m_weaponItem;
		bool m_dirtyWeaponItem = false;

		public Items.Weapon defaultWeapon = null; 
		
		bool currentWaponOwned { get { return m_weaponItem != null && m_weaponItem.owned; }}

		void onWeaponChangedInternally()
		{
			if (onUserAction != null)
			{
				UserAction action = new UserAction(UserAction.EAction.WEAPON_CHANGED_INTERNALLY);
				action.newWeapon = m_weaponItem;
				onUserAction( action );
			}
		}

		void onOpenUpgradeWeaponWindow(UGUI.UGUI_Event ev)
		{
			ev.stop_propagation = true;
			
			if (onUserAction != null)
			{
				UserAction action = new UserAction(UserAction.EAction.OPEN_UPGRADE_WEAPON_WINDOW);
				onUserAction( action );
			}
		}
		
		public List<Items.Weapon> weaponsList
		{
			get { return m_weaponsList; }
			set
			{
				m_weaponsList = value;
				// The default weapon picks the starting position. When it is absent from the list,
				// the offset falls back to the first entry.
				m_offset = m_weaponsList.IndexOf(defaultWeapon);
				if (m_offset == -1)
				{
					m_offset = 0;
				}
				m_dirtyWeaponsList = true;
				invalidateProperties();
			}
		}

		public void trySettingWeapon(Items.Weapon weaponItem)
		{
			if (m_weaponItem != weaponItem)
			{
				m_weaponItem = weaponItem;
				m_dirtyWeaponItem = true;
				invalidateProperties();
			}
			else
			{
				// Choosing the same weapon again still refreshes the button text, so a change in
				// its owned state shows without a commit pass.
				updateButtonText();
			}
		}
		
		public Items.Weapon weaponItem
		{
			get { return m_weaponItem; }
		}
		
		public override void commitProperties()
		{
			base.commitProperties();
			
			if (m_dirtyWeaponsList && m_weaponsList != null)
			{
				m_dirtyWeaponsList = false;
				m_dirtyOffset = true;
				invalidateProperties();
			}
			
			// Skipped while an explicit weapon is pending, so trySettingWeapon wins over a scroll
			// in the same pass. For the list [A, B, C] and trySettingWeapon(B), the block below
			// sets offset 1 in one pass, and this block selects B on a following pass and raises
			// the event.
			if (m_dirtyOffset && !m_dirtyWeaponItem && m_weaponsList != null)
			{
				m_dirtyOffset = false;
				// An offset outside the list, as with an empty list, selects no weapon.
				m_weaponItem = (m_offset >= 0 && m_offset < m_weaponsList.Count) ? m_weaponsList[m_offset] : null;
				setupWeapon();
				onWeaponChangedInternally();
			}

			if (m_dirtyWeaponItem && m_weaponsList != null)
			{
				m_dirtyWeaponItem = false;
				// A weapon missing from the list maps to offset 0, so the next offset pass
				// replaces it with the first list entry.
				m_offset = m_weaponsList.IndexOf(weaponItem);
				if (m_offset == -1)
				{
					m_offset = 0;
				}
				m_dirtyOffset = true;
				invalidateProperties();
			}
		}

		void setupWeapon()
		{
			if (weaponItem != null)
			{
				m_weapon_icon.setWeapon(weaponItem, UGUI_DelayedWeaponIcon.IconSize.SLOT);
			}
			else
			{
				m_weapon_icon.path = new PathInAssetBundle();
			}

			updateButtonText();
		}

		void updateButtonText()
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
			
			m_arrow_left.addEventListener(UGUI.UGUI_Event.EType.eClick, onScrollLeft);
			m_arrow_right.addEventListener(UGUI.UGUI_Event.EType.eClick, onScrollRight);
			
			m_change_weapon_btn.addEventListener(UGUI.UGUI_Event.EType.eClick, onOpenUpgradeWeaponWindow);				
			
			m_weapon_icon.tooltip_positioning = new UGUI.UGUI_Component.TooltipPositioning { rule_h = UGUI.UGUI_Component.EPositioning.eCenter, offset_h = 0, rule_v = UGUI.UGUI_Component.EPositioning.eTop, offset_v = -20};		
			m_weapon_icon.show_tooltip = true;			
		}
		
		void onScrollLeft(UGUI.UGUI_Event ev)
		{
			ev.stop_propagation = true;
			
			m_offset--;
			// With three weapons, offset 0 steps to -1 and wraps to 2. With an empty list it
			// becomes -1 and selects no weapon.
			if (m_offset < 0)
			{
				m_offset = m_weaponsList.Count - 1;
			}
			m_dirtyOffset = true;
			invalidateProperties();
		}

		void onScrollRight(UGUI.UGUI_Event ev)
		{
			ev.stop_propagation = true;
			
			m_offset++;
			// With three weapons, offset 2 steps to 3, which equals Count and wraps to 0.
			if (m_offset == m_weaponsList.Count)
			{
				m_offset = 0;
			}
			m_dirtyOffset = true;
			invalidateProperties();
		}				
	}
}
