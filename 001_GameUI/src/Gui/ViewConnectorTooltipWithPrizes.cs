/*
 * Adds title, description and injected prize slots to the tooltip connector.
 */
#region

using UnityEngine.UI;

#endregion

namespace Gui
{
    public class ViewConnectorTooltipWithPrizes : ViewConnectorTooltipBase
    {
        public Text title;
        public Text description;
        public InjectPrefab[] prizes;
    }
}
