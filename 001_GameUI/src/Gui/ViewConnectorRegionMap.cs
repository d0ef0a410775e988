/*
 * Holds region map references: path images, location objects, and the enabled and disabled path
 * materials.
 */
using UnityEngine;
using UnityEngine.UI;
using Locations;


namespace Gui
{
	public class ViewConnectorRegionMap : ViewConnectorBase
	{
		public Image[] paths;
		public GameObject[] locations;
		public Material pathEnabled;
		public Material pathDisabled;
	}
}
