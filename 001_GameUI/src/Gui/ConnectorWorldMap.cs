using UnityEngine;
using UnityEngine.UI;

namespace Gui
{
	/// <summary>
	/// Scene references of the world map: a button per region (regions[i] for the region of order
	/// i + 1) and the throbber.
	/// </summary>
	public class ConnectorWorldMap : ViewConnectorBase
	{
		public ConnectorWorldMapRegion[] regions;
		public GameObject throbber;
	}

	/// <summary>
	/// One region on the world map: its button and its marks.
	/// </summary>
	public class ConnectorWorldMapRegion : ViewConnectorBase
	{
		public Button button;
		public GameObject selected;
		public GameObject halo;
		public GameObject locked;
	}
}
