/*
 * Holds the ammo label and the injected prefab slots for ammo entries.
 */
using UnityEngine.UI;

namespace Gui
{
	public class ViewConnectorAmmo : ViewConnectorBase
	{
		public Text ammosLabel;

		public InjectPrefab[] ammos;
	}
}
