/*
 * Contract for a view that shows an Items.FreeHuntBuff and can be refreshed and disposed.
 */
using UnityEngine;

namespace Gui
{
	public interface IViewFreehuntBuff
	{
		Items.FreeHuntBuff getBuff();

		void refresh();

		void dispose();
	}
}
