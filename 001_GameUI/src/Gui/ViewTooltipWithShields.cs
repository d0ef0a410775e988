/*
 * Species tooltip on the TOOLTIP layer. The title and description come from fixed text keys, and
 * the species' bronze, silver and gold medal counts are written as strings to the three amount
 * fields. A click disposes it through the base default.
 */
#region

using UnityEngine;

#endregion

namespace Gui
{
    /// <summary>
    /// Controller of the tooltip with shields
    /// </summary>
    public class ViewTooltipWithShields : ViewTooltipBase<ViewConnectorTooltipWithShields>
    {
        public ViewTooltipWithShields(Animals.Species species) : base("GUI/Tooltips/TooltipWithShields", GuiUtils.SortLayer.TOOLTIP)
        {
            connector.title.text = Model.Common.GetText("splash.screen.6.title");
            connector.description.text = Model.Common.GetText("album.tooltip.description");
            connector.brownAmount.text = species.medalBronze.ToString();
            connector.silverAmount.text = species.medalSilver.ToString();
            connector.goldAmount.text = species.medalGold.ToString();
        }
    }
}
