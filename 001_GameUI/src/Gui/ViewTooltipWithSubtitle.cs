/*
 * Tooltip that assigns the title, subtitle and description texts as given, without hiding empty
 * ones. It uses the TOOLTIP layer and the base's default click-to-dispose.
 */
#region

using UnityEngine;

#endregion

namespace Gui
{
    /// <summary>
    /// Controller of the tooltip with subtitle
    /// </summary>
    public class ViewTooltipWithSubtitle : ViewTooltipBase<ViewConnectorTooltipWithSubtitle>
    {
        public ViewTooltipWithSubtitle(string title, string subtitle, string description)
            : base("GUI/Tooltips/TooltipWithSubtitle", GuiUtils.SortLayer.TOOLTIP)
        {
            connector.title.text = title;
            connector.description.text = description;
            connector.subtitle.text = subtitle;
        }
    }
}
