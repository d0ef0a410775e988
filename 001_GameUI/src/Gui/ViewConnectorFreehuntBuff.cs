/*
 * Holds what ViewFreehuntBuff fills: amount and bait texts, icon loader, buy and background
 * buttons, max panel, tooltip.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Gui
{
	public class ViewConnectorFreehuntBuff : ViewConnectorBase
	{
		public Text amount;

		public Text baitName;

		public SpriteFromBundleLoader icon;

		public InjectPrefab button;

		public GameObject maxPanel;

		public Button bgButton;

		public TooltipOwner tooltip;
	}
}
