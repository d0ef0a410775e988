/*
 * Loads the big throbber prefab onto the main sort layer and adds no behaviour of its own.
 */
using UnityEngine;
using EnumTypes = ClientConnection.EnumTypes;

namespace Gui
{
	public class ViewBigThrobber : ViewBase<ViewConnectorBigThrobber>
	{
		public ViewBigThrobber() : base("GUI/Throbber/BigThrobber", GuiUtils.SortLayer.MAIN)
		{

		}

	}
}
