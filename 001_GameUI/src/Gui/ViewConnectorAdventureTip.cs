/*
 * Holds the scene references for an adventure tip panel; setting visible toggles the container,
 * and setIcon swaps the icon sprite.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Gui
{
	public class ViewConnectorAdventureTip : ViewConnectorBase
	{
		public GameObject container;

		public Text tip;

		public Text counter;

		public Text counterAll;

		public Text label;

		public Image icon;

		public bool visible
		{
			set
			{
				container.SetActive(value);
			}
		}

		public void setIcon(Sprite sprite)
		{
			icon.sprite = sprite;
		}
	}
}
