/*
 * Binds one species entry to an animal icon widget and reports clicks and tooltips for it. The
 * constructor keeps the shared user-action callback and installs a tooltip factory on the widget.
 * Assigning an animal sets the portrait path, toggles the boss decorations and, for non-boss
 * entries, wires the click handler. Clicks and tooltips both read the last assigned entry.
 */
using UnityEngine.UI;

namespace Gui
{
	public class ViewAnimalIcon : ViewBase<ViewConnectorAnimalIcon>
	{
        private ViewEnterLocation.OnUserAction onUserAction;
        private RegionMap.SpeciesOnRegionDescription m_animal;

		public ViewAnimalIcon(ViewConnectorAnimalIcon connector,
			ViewEnterLocation.OnUserAction onUserAction) : base(connector)
		{
            this.onUserAction = onUserAction;
			// The factory is called later, at hover time, so it reads whichever animal was
			// assigned most recently.
			connector.tooltipOwner.createTooltip = createTooltip;
		}

		public RegionMap.SpeciesOnRegionDescription animal 
		{
			set
			{
				m_animal = value;
				// The portrait comes from the species representative, and isBoss picks the boss
				// variant of the icon.
				connector.icon.GetComponent<SpriteFromBundleLoader>().path = value.species.findRepresentative().getPathToIconPortrait(value.isBoss);
				connector.crown.gameObject.SetActive(value.isBoss);
				connector.crownGlow.gameObject.SetActive(value.isBoss);
				connector.glow.SetActive(value.isBoss);
				connector.goldFrameGlow.gameObject.SetActive(value.isBoss);

				// Listeners are cleared before adding, so assigning several animals to the same
				// icon still leaves only one click handler.
				if (!value.isBoss)
				{
					connector.tooltipOwner.onClick.RemoveAllListeners();
					connector.tooltipOwner.onClick.AddListener(onAnimalClick);
				}
					
			}
		}

        private void onAnimalClick()
        {
            onUserAction(new ViewEnterLocation.UserAction(ViewEnterLocation.UserAction.EAction.CLICK_SPECIES) { clickedSpecies = m_animal.species });
        }
        /// <summary>
        /// Returns null until an animal has been assigned, so hovering an empty icon shows no
        /// tooltip.
        /// </summary>
        private ITooltip createTooltip()
        {
            if (m_animal != null)
            {
                return new ViewTooltipWithDescription(m_animal.species.Name,
                                               m_animal.species.Description,
                                               GuiUtils.SortLayer.TOOLTIP);
            }
            return null;
        }
	}
}
