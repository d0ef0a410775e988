/*
 * Inspector references for one buy offer panel: its title, icon, discount box, silver and gold
 * buttons with their labels and amounts, and its animator.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Gui {
	public class ViewConnectorBuyOffer : ViewConnectorBase {
		public Image icon;
		public Image discountBox;

		public Text title;

		public Text discount;

		public Button silverButton;
		public Button goldButton;
		public Text silverButtonText;
		public Text goldButtonText;
		public Text silverButtonAmount;
		public Text goldButtonAmount;
		public Text goldButtonOldAmount;

		public Animator animator;
	}
}
