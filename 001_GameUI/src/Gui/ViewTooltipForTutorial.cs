/*
 * Tutorial tooltip that fills the title and description and hides either text object when its
 * string is null or empty, so an empty title leaves only the description showing. The layer and
 * disposeOnClick arguments are passed on to ViewTooltipBase.
 */
#region

using UnityEngine;

#endregion

namespace Gui
{
    using System;
    using UnityEngine.UI;

    /// <summary>
    /// Controller of the tutorial tooltip
    /// </summary>
    public class ViewTooltipForTutorial : ViewTooltipBase<ConnectorTooltipForTutorial>
    {
        public ViewTooltipForTutorial(
            string title,
            string description,
            GuiUtils.SortLayer layer = GuiUtils.SortLayer.TOOLTIP,
            bool disposeOnClick = true
        ) : base("GUI/Tooltips/TooltipForTutorial", layer, disposeOnClick)
        {
            connector.title.text = title;
            connector.title.gameObject.SetActive(!String.IsNullOrEmpty(title));
            connector.description.text = description;
            connector.description.gameObject.SetActive(!String.IsNullOrEmpty(description));
        }
    }
}
