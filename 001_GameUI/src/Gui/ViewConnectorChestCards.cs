/*
 * References for a set of chest cards and a continue button.
 */
using UnityEngine.UI;

namespace Gui {
	public class ViewConnectorChestCards : ViewConnectorBase {
		public InjectPrefab[] cards;
		public Button continueBtn;
	}
}
