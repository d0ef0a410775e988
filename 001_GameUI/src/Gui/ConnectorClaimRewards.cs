/*
 * Holds the scene references that a reward-claim view fills in: prize image and animator, title
 * and description texts, item name and amount, a button with a click handler, perk and weapon-part
 * prefab slots, a duplicate group, three cup sprites and particle effects.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Gui
{
	public class ConnectorClaimRewards : ViewConnectorBase {

        public SpriteFromBundleLoader prizeImage;
        public Animator prizeAnimator;
        public Text titleBig1;
        public Text titleBig2;
        public Text desc;
        public Text itemName;
        public Text itemAmount;
        public GameObject itemAmountWrapper;
        public Text tapText;
        public Button button;
        public Text buttonText;
        public SimpleClickHandler clickHandler;
		public InjectPrefab perk;
		public InjectPrefab weaponPart;

		public GameObject duplicate;
		public SpriteFromBundleLoader duplicateIcon;
		public Text duplicateAmount;

        public Sprite brownCup;
        public Sprite silverCup;
        public Sprite goldCup;

        public GameObject particleSystems;
	}
}
