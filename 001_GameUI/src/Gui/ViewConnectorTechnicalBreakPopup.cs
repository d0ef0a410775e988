/*
 * Holds the technical-break popup's single button, which ViewTechnicalBreakPopup exposes for click
 * listeners.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Gui
{
	public class ViewConnectorTechnicalBreakPopup : ViewConnectorBase
	{
		public Button button;
	}
}
