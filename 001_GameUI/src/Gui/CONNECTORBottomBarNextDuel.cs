/*
 * Exposes the next-duel bottom bar's button, which ViewBottomBarNextDuel wires to its click
 * action.
 */
using UnityEngine.UI;

namespace Gui
{
	public class ConnectorBottomBarNextDuel: ViewConnectorBase
	{
        public Button buttonNext;
    }
}
