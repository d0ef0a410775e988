/*
 * Adds title and description Text fields to the tooltip connector.
 */
#region

using UnityEngine.UI;

#endregion

namespace Gui
{
    public class ViewConnectorTooltipWithDescription : ViewConnectorTooltipBase
    {
        public Text title;
        public Text description;
    }
}
