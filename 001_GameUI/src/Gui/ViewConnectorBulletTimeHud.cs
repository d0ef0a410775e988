/*
 * Holds the speed-up button and the anchor for the task header.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Gui
{
	public class ViewConnectorBulletTimeHud : ViewConnectorBase
	{
		public Button button;
		public RectTransform taskHeaderPosition;
	}
}
