using UGUI;
using UnityEngine;

namespace GameUI
{
	/// <summary>
	/// Delayed icon that takes its path from a weapon and shows its name and description as a
	/// tooltip.
	/// </summary>
	public class UGUI_DelayedWeaponIcon : UGUI_DelayedIcon
	{
		private Items.Weapon m_weapon;
		private Color m_tooltipTopColor;

		public UGUI_DelayedWeaponIcon()
		{
		}

		public enum IconSize
		{
			SLOT, HUGE
		}

		/// <summary>
		/// Set the weapon for the icon
		/// </summary>
		/// <param name="weapon">Weapon.</param>
		public void setWeapon(Items.Weapon weapon, IconSize iconSize)
		{
			m_weapon = weapon;
			if (m_weapon != null)
			{
				if (iconSize == IconSize.SLOT)
				{
					path = m_weapon.getPathToIconSlot();
				}
				else
				{
					path = m_weapon.getPathToIconSlotHuge();
				}
				// The colour is cached so the tooltip does not need to read it from the weapon
				// again.
				m_tooltipTopColor = weapon.weaponNameColor;
			}
		}

		public override void createChildren()
		{
			base.createChildren();

			// On create ToolTip callback
			callback_on_create_tooltip = new CreateTooltip(onCreateWeaponTooltip);
		}

		/// <summary>
		/// Called on mouse over icon to provide weapon info 
		/// </summary>
		/// <returns>Tooltip</returns>
		/// <param name="positioning">Positioning at owner of the icon</param>
		private UGUI_ToolTip onCreateWeaponTooltip(TooltipPositioning positioning)
		{
			// Returning null shows no tooltip while no weapon is set.
			if (m_weapon == null)
			{
				return null;
			}
			return new UGUI_ViewTooltipWeapon
			{
				topText = m_weapon.Name,
				topTextColor = m_tooltipTopColor,
				bottomText = m_weapon.Description,
				tooltip_owner_positioning = positioning
			};
		}
	}
}
