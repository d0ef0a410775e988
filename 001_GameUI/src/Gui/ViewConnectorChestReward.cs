/*
 * Five colored reward images and an amount label, driven by ViewChestReward.
 */
using UnityEngine.UI;

namespace Gui {
	public class ViewConnectorChestReward : ViewConnectorBase {
		public Image blue;
		public Image green;
		public Image purple;
		public Image gold;
		public Image random;

		public Text amount;
	}
}
