/*
 * Inspector references for a chest purchase offer: title with blend sprites, silver and gold
 * buttons with amounts, an open button, injected cards and an animator.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Gui {
	public class ViewConnectorChestBuyOffer : ViewConnectorBase {
		public Image icon;
		public Image titleBg;
		public Sprite[] titleBlends;
		public Text title;
		public Button silverButton;

		public Button goldButton;
		public Button buttonOpen;
		public InjectPrefab[] cards;
		public Text silverButtonAmount;
		public Text goldButtonAmount;
		public Text goldButtonText;
		public Animator animator;
		public Text textChestsAmount;
	}
}
