/*
 * References for the species ranking screen; the parallel arrays are indexed by species column, in
 * the order of the species list set on ViewSpeciesChampionships.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Gui
{
	public class ViewConnectorSpeciesChampionships : ViewConnectorBase
	{
		public Text positionCaption;

		public Text nameCaption;

		public Text prizesCaption;

		public Text sumCaptions;

		public SpriteFromBundleLoader[] speciesIcons;

		public Button[] speciesButtons;

		public Button[] speciesHuntButtons;

		public ImageGrayscaleControler[] buttonsGrayscale;

		public Text[] animalNames;

		public RectTransform content;

		public SlotsWheel slotsWheel;
	}
}
