/*
 * References for the location ranking screen: column captions, the location icon with its three
 * buttons, and the slots wheel that asks for ranking rows placed under content.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Gui
{
	public class ViewConnectorLocationChampionships : ViewConnectorBase
	{
		public Text positionCaption;

		public Text nameCaption;

		public Text locationCaption;

		public Text prizesCaption;

		public SpriteFromBundleLoader locationIcon;

		public Button locationButton;

		public Button locationHuntButton;

		public Button locationIconButton;

		public ImageGrayscaleControler buttonGrayscale;

		public RectTransform content;

		public SlotsWheel slotsWheel;
	}
}
