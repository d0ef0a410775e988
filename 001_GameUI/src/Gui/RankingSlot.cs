/*
 * Holds a ranking row's widgets and builds its tooltips on demand. Each setup method stores a
 * weapon or hunted-animal record and registers a factory with the matching TooltipOwner. When
 * asked, that factory builds the tooltip from the stored record.
 */
using UnityEngine.UI;
using UnityEngine;

namespace Gui
{
	public class RankingSlot : ViewConnectorBase
	{
		public Button nextButton;
		public Text points;
		public SpriteFromBundleLoader weapon;
		public Button playerButton;
		public GameObject[] bgSelected;
		public TooltipOwner weaponTooltip;
		public TooltipOwner animalPointsTooltip;
		public ProfileComponent profileComponent;

		Items.Weapon m_weapon;
		HuntingInfo.HuntedAnimalInfo m_hunted;

		public void setupWeaponTooltip( Items.Weapon weapon )
		{
			m_weapon = weapon;
			weaponTooltip.createTooltip = new TooltipOwner.CreateTooltip( createWeaponTooltip );
		}

		ITooltip createWeaponTooltip()
		{
			// Returns null when no weapon has been stored, so no weapon tooltip is built.
			if( m_weapon != null )
			{
				return new ViewTooltipWithDescription( m_weapon.Name, m_weapon.Description, GuiUtils.SortLayer.TOOLTIP, disposeOnClick: true );
			}
			return null;
		}

		public void setupAnimalPointsTooltip( HuntingInfo.HuntedAnimalInfo hunted )
		{
			m_hunted = hunted;
			animalPointsTooltip.createTooltip = new TooltipOwner.CreateTooltip( createAnimalPointsTooltip );
		}

		ITooltip createAnimalPointsTooltip()
		{
			if( m_hunted != null )
			{
				return new ViewTooltipHuntedPoints( m_hunted, GuiUtils.SortLayer.TOOLTIP, disposeOnClick: true );
			}
			return null;
		}
	}
}
