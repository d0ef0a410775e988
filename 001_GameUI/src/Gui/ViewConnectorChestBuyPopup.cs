/*
 * References for a chest purchase popup: a title and a horizontal row of offers.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Gui {
	public class ViewConnectorChestBuyPopup : ViewConnectorBase {
		public Text title;

		public HorizontalLayoutGroup hLayoutOffers;
	}
}
