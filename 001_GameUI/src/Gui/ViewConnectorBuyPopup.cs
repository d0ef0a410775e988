/*
 * Inspector references for a buy popup: title, injected offer slots, weapon stats.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Gui {
	public class ViewConnectorBuyPopup : ViewConnectorBase {
		public Text title;
		public InjectPrefab[] offers;
		public InjectPrefab weaponStats;
	}
}
