/*
 * Connector exposing the four Text fields that ViewTooltipHuntedPoints fills with scoring values.
 */
#region

using UnityEngine.UI;

#endregion

namespace Gui
{
    public class ViewConnectorTooltipHuntedPoints : ViewConnectorTooltipBase
    {
        public Text basePoints;
        public Text damageFactor;
        public Text distanceFactor;
        public Text points;
    }
}
