/*
 * Holds the label and background button for the no-buff entry.
 */
using UnityEngine.UI;

namespace Gui
{
	public class ViewConnectorFreehuntBuffEmpty : ViewConnectorBase
	{
		public Text label;

		public Button bgButton;
	}
}
