/*
 * Exposes the title and description labels and the layout rectangle that the top tutorial text
 * view positions by percent.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Gui
{
    /// <summary>
	/// Connector for ViewTutorialTopText
	/// </summary>
    public class ConnectorTutorialTopText : ViewConnectorBase
    {
        public Text textDescription;
        public Text textTitle;

        public RectTransform layoutRect;
    }
}
