/*
 * Holds the stay and leave buttons of the leave-duel popup.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Gui
{
	public class ConnectorLeaveDuelPopup : ViewConnectorBase
	{
        public Button stayButton;
        public Button leaveButton;
    }
}
