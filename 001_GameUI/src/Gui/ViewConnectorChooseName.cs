/*
 * Popup fields read by ViewChooseName; username holds the text it submits.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Gui
{
	public class ViewConnectorChooseName : ViewConnectorBase {
		public Text username;
		public Button button;
		public InputField input;
		public Image buttonBg;
		public GameObject disabledButtonBg;
	}
}
