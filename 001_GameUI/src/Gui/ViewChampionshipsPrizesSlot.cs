/*
 * Prize slot that keeps the ViewPrizeSlot behaviour but loads the championships slot prefab.
 */
using UnityEngine;

namespace Gui
{
	public class ViewChampionshipsPrizesSlot : ViewPrizeSlot
	{
		public ViewChampionshipsPrizesSlot(Transform transform) : base("GUI/Championships/ChampionshipsPrizesSlot", GuiUtils.SortLayer.MAIN, transform)
		{
		}
	}
}
