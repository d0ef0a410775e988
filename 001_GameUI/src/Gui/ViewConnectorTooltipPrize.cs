/*
 * Holds the icon loader and amount Text that ViewTooltipPrize fills.
 */
#region

using UnityEngine.UI;

#endregion

namespace Gui
{
    public class ViewConnectorTooltipPrize : ViewConnectorBase
    {
        public SpriteFromBundleLoader icon;
        public Text amount;
    }
}
