/*
 * References for one chest card: animator, perk or weapon-part prefab, duplicate panel, five
 * colored backgrounds, and an item icon with amount.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Gui {
	public class ViewConnectorChestCard : ViewConnectorBase {
		public Animator animator;

		public InjectPrefab perk;
		public InjectPrefab weaponPart;

		public GameObject duplicate;
		public SpriteFromBundleLoader duplicateIcon;
		public Text duplicateAmount;

		public GameObject blueBG;
		public GameObject greenBG;
		public GameObject goldBG;

		public GameObject purpleBG;
		public GameObject whiteBG;

		public GameObject item;
		public SpriteFromBundleLoader itemIcon;
		public Text itemAmount;
		public Text itemX;
	}
}
