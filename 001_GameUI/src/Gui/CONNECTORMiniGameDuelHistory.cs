/*
 * Holds the single event-name text of a mini-game duel history entry.
 */
using UnityEngine.UI;

namespace Gui
{
	public class ConnectorMiniGameDuelHistory : ViewConnectorBase
    {
        public Text textEventName; 
    }
}
