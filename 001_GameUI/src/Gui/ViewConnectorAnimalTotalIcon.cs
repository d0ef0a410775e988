/*
 * Holds the scene references that ViewAnimalTotalIcon writes to: icon, crown, glow, count text and
 * click button.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Gui
{
	public class ViewConnectorAnimalTotalIcon : ViewConnectorBase
	{
		public Image icon;

		public Image crown;

		public GameObject glow;

		public Text total;

		public Button button;
	}
}
