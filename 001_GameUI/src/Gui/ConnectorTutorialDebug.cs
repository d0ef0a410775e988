using UnityEngine;
using UnityEngine.UI;

namespace Gui
{
    /// <summary>
    /// Connector for ViewTutorialDebug
    /// </summary>
    public class ConnectorTutorialDebug : ViewConnectorBase
    {
        /// <summary>
        /// Plain label written straight through by ViewTutorialDebug.text.
        /// </summary>
        public Text text;
    }
}
