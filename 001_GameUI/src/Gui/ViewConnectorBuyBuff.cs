/*
 * Holds what ViewBuyBuff fills: amount text, icon, tooltip, injected buy button and max image.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Gui
{
	public class ViewConnectorBuyBuff : ViewConnectorBase
	{
		public Text amount;

		public Image icon;

		public Image amountWrapper;

		public TooltipOwner tooltip;

		public InjectPrefab button;

		public Image max;
	}
}
