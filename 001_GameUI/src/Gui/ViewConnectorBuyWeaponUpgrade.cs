/*
 * Inspector references for the weapon-upgrade buy popup: title, offer panel, stats slot and
 * licence-point display.
 */
using UnityEngine;

namespace Gui {
	public class ViewConnectorBuyWeaponUpgrade : ViewConnectorBase {
		public UnityEngine.UI.Text title;
		public ViewConnectorBuyOffer offer;
		public InjectPrefab weaponStats;

		public GameObject licenceWrapper;
		public UnityEngine.UI.Text licencePoints;
		public SpriteFromBundleLoader licenceIcon;
	}
}
