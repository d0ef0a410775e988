/*
 * Loads the technical-break popup prefab on the main layer and lets callers attach click handlers
 * to its button; handlers added by repeated calls all stay attached.
 */
using UnityEngine;
using EnumTypes = ClientConnection.EnumTypes;
using UnityEngine.Events;

namespace Gui
{
	public class ViewTechnicalBreakPopup : ViewBase<ViewConnectorTechnicalBreakPopup>
	{
		public ViewTechnicalBreakPopup()
			: base("GUI/TechnicalBreakPopup/TechnicalBreakPopup", GuiUtils.SortLayer.MAIN)
		{
		}

		public void addButtonListener(UnityAction listener)
		{
			connector.button.onClick.AddListener(listener);
		}
	}
}
