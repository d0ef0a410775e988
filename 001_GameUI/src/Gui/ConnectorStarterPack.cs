/*
 * Holds the scene references that a starter pack offer view fills: text fields for title,
 * description, price parts, gold, silver and sale percent, plus two buttons, a timer, two icon
 * loaders and a tooltip.
 */
using Gui;
using UnityEngine.UI;

namespace Gui
{

	public class ConnectorStarterPack : ViewConnectorBase
	{
		public Text title;
		public Text description;
		public Button buyButton;
		public Button weaponButton;
		public Text costLeft;
		public Text costRight;
		public Text costReal;
		public Text gold;
		public Text silver;
		public Text salePercent;
		public ViewConnectorTimer timer;
		public SpriteFromBundleLoader goldIcon;
		public SpriteFromBundleLoader silverIcon;
		public TooltipOwner tooltip;
	}

}
