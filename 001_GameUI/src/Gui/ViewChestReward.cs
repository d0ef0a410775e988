/*
 * Shows a chest reward as one of five colored images with an amount label. setColorAndAmount hides
 * every image, turns on the one matching the nested Color value and writes the amount, and burn
 * blanks the label.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Gui {
	public class ViewChestReward : ViewBase<ViewConnectorChestReward> {
		public ViewChestReward (ViewConnectorChestReward vc) : base (vc) {
		}

		public uint amount {
			set {
				connector.amount.text = value.ToString ();
			}
		}

		/// <summary>
		/// Inside this class, Color means the nested enum below, not UnityEngine.Color.
		/// </summary>
		public void setColorAndAmount (Color color, uint amount) {
			connector.blue.gameObject.SetActive (false);
			connector.green.gameObject.SetActive (false);
			connector.purple.gameObject.SetActive (false);
			connector.gold.gameObject.SetActive (false);
			connector.random.gameObject.SetActive (false);

			switch (color) {
			case Color.BLUE:
				connector.blue.gameObject.SetActive (true);
				break;
			case Color.GREEN:
				connector.green.gameObject.SetActive (true);
				break;
			case Color.PURPLE:
				connector.purple.gameObject.SetActive (true);
				break;
			case Color.GOLD:
				connector.gold.gameObject.SetActive (true);
				break;
			case Color.RANDOM:
				connector.random.gameObject.SetActive (true);
				break;
			}
			this.amount = amount;
		}


		public void burn () {
			// Only the label is cleared; the colored image stays as last set.
			connector.amount.text = string.Empty;
		}

		public enum Color {
			BLUE,
			GREEN,
			PURPLE,
			GOLD,
			RANDOM
		}
	}
}
