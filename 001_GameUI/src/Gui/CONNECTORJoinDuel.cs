/*
 * Holds the join-duel screen's status text and quit button, with the group containing that button.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Gui
{
	public class ConnectorJoinDuel : ViewConnectorBase
	{
        public Text status;
        public Button buttonQuit;
        public GameObject groupOfButtonQuit;
    }
}
