/*
 * Scene references for the starter pack popup's stay and leave buttons.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Gui
{
    public class ConnectorStarterPackPopup : ViewConnectorBase
    {
        public Button stayButton;
        public Button leaveButton;

    }
}
