/*
 * Loads the duels bottom progress bar prefab on the main sort layer. It adds no behaviour of its
 * own.
 */
using Duels;
using Model;
using UnityEngine;
using UnityEngine.UI;

namespace Gui
{
	public class ViewDuelsBottomProgressBar : ViewBase<ViewConnectorBottomProgressBar>
	{
		public ViewDuelsBottomProgressBar()
			: base("GUI/Duels/DuelsBottomProgressBar", GuiUtils.SortLayer.MAIN, null)
		{
			
		}	
	}   /* class DuelsBottomProgressBar */

} /* namespace Gui */
