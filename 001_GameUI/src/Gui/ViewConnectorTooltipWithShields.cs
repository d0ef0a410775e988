/*
 * Adds title, description and three medal count Text fields to the tooltip connector.
 */
#region

using UnityEngine.UI;

#endregion

namespace Gui
{
    public class ViewConnectorTooltipWithShields : ViewConnectorTooltipBase
    {
        public Text title;
        public Text description;
        public Text brownAmount;
        public Text silverAmount;
        public Text goldAmount;
    }
}
