using UnityEngine;
using UnityEngine.UI;

namespace Gui
{
	/// <summary>
	/// Scene references of the world map: a button per region and the throbber.
	/// </summary>
	public class ConnectorWorldMap : ViewConnectorBase
	{
		public ConnectorWorldMapRegion[] regions;
		public GameObject throbber;
	}

	/// <summary>
	/// One region on the world map: the region of that order, its button and its marks.
	/// </summary>
	public class ConnectorWorldMapRegion : ViewConnectorBase
	{
		public int order;
		public Button button;
		public GameObject selected;
		public GameObject halo;
		public GameObject locked;
	}
}
