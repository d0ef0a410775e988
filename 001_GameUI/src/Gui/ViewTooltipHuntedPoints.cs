/*
 * Tooltip for one hunted animal. The constructor copies the base points, damage factor, distance
 * factor and total points into the connector's texts, each through its own formatting helper, and
 * leaves positioning to ViewTooltipBase.
 */
#region

using UnityEngine;

#endregion

namespace Gui
{
    /// <summary>
    /// Controller of the hunted points tooltip
    /// </summary>
    public class ViewTooltipHuntedPoints : ViewTooltipBase<ViewConnectorTooltipHuntedPoints>
    {
        public ViewTooltipHuntedPoints(HuntingInfo.HuntedAnimalInfo hunted, GuiUtils.SortLayer layer = GuiUtils.SortLayer.TOOLTIP, bool disposeOnClick = true)
            : base("GUI/Tooltips/TooltipHuntedPoints", layer, disposeOnClick)
        {
            connector.basePoints.text = hunted.basePoints.formatPts();
            connector.damageFactor.text = hunted.damageFactor.formatDamageFactor();
            connector.distanceFactor.text = hunted.distanceFactor.formatDistanceFactor();
            connector.points.text = hunted.points.formatPts();
        }
    }
}
