/*
 * Holds the scene references for one ammo pack entry: texts, icons, buttons, max panel and
 * tooltip.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Gui
{
	public class ViewConnectorAmmoPack : ViewConnectorBase
	{
		public Text amount;

		public Text ammoBonus;

		public Image infinity;

		public SpriteFromBundleLoader icon;

		public InjectPrefab button;

		public GameObject maxPanel;

		public Button bgButton;

		public TooltipOwner tooltip;

		public Image damageIcon;
	}
}
