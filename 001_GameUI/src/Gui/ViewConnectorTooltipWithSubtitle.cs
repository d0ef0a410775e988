/*
 * Adds title, description and subtitle Text fields to the tooltip connector.
 */
#region

using UnityEngine.UI;

#endregion

namespace Gui
{
    public class ViewConnectorTooltipWithSubtitle : ViewConnectorTooltipBase
    {
        public Text title;
        public Text description;
        public Text subtitle;
    }
}
