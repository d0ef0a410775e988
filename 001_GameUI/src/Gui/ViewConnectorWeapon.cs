/*
 * Holds what ViewWeapon drives: previous/next buttons, the snapping scroll and its content, buy
 * and upgrade buttons with texts, tooltip, button container and stars.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Gui
{
	public class ViewConnectorWeapon : ViewConnectorBase
	{
		public Button previousWeaponButton;

		public Button nextWeaponButton;

		public SnappingScroll weaponScroll;

		public Transform weaponScrollContent;

		public Button buttonUpgrade;

		public Text textButtonUpgrade;

		public Button buttonBuy;

		public Text textButtonBuy;

		public TooltipOwner tooltip;

		public GameObject buttonContainer;

		public GameObject[] stars;
	}
}
