/*
 * Holds the label text of the loading indicator, which the preloader view fills.
 */
using UnityEngine;
using UnityEngine.UI;


namespace Gui
{
	public class ViewConnectorPreloader : ViewConnectorBase
	{
		public Text lab;
	}
}
