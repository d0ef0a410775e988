/*
 * Shows the mini-game duel history HUD on the main layer; its only input is the current event's
 * name text.
 */
using BasicTypes;
using Duels;
using Model;
using UnityEngine;
using UnityEngine.UI;

namespace Gui
{
	public class ViewMiniGameDuelHistory : ViewBase<ConnectorMiniGameDuelHistory>
	{
		public ViewMiniGameDuelHistory()
			: base("GUI/GameHud/MiniGameDuelHistory", GuiUtils.SortLayer.MAIN, null)
		{
		}

		public string currentEvent
		{
			set	{ connector.textEventName.text = value; }
		}
	}   /* class MiniGameDuelHistory */

} /* namespace Gui */
