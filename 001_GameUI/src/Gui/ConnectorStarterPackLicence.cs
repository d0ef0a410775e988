/*
 * Holds the scene references for a licence starter pack view: offer texts, split price, sale
 * percent, buy button, timer, main and region icons, region name and a debug id text.
 */
using Gui;
using UnityEngine.UI;

namespace Gui
{

	public class ConnectorStarterPackLicence : ViewConnectorBase
	{
		public Text title;
		public Text description;
		public Button buyButton;
		public Text costLeft;
		public Text costRight;
		public Text salePercent;
		public ViewConnectorTimer timer;

		public SpriteFromBundleLoader mainIcon;

		public SpriteFromBundleLoader regionIcon;
		public Text regionName;

		public Text debugXmlId;
	}

}
