/*
 * Connectors for the error and reconnect prefabs. The reconnect one exposes its background as a
 * Button, so a click there can act like the main button.
 */
using UnityEngine;
using UnityEngine.UI;
namespace Gui
{
    public class ViewConnectorError : ViewConnectorBase 
    {
        public Text title;
        public Text description;
        public Button buttonRefresh;
    }

    public class ViewConnectorReconnect : ViewConnectorBase
    {
        public Text title;
        public Text description;
        public Text buttonText;
        public Button button;
        public Button bg;
    }
}
