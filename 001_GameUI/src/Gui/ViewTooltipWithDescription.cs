/*
 * Tooltip with a title and a description. The title object is shown only for a non-empty title,
 * while the description text is always assigned and its visibility is left unchanged.
 */
#region

using UnityEngine;

#endregion

namespace Gui
{
    /// <summary>
    /// Controller of the tooltip with description
    /// </summary>
    public class ViewTooltipWithDescription : ViewTooltipBase<ViewConnectorTooltipWithDescription>
    {
        public ViewTooltipWithDescription(
            string title, 
            string description, 
            GuiUtils.SortLayer layer = GuiUtils.SortLayer.TOOLTIP,
            bool disposeOnClick = true
        )
            : base("GUI/Tooltips/TooltipWithDescription", layer, disposeOnClick)
        {
            connector.title.text = title;

            // A null title behaves like an empty one: the text is assigned but its object is
            // hidden.
            if (string.IsNullOrEmpty(title))
            {
                connector.title.gameObject.SetActive(false);
            }
            else
            {
                connector.title.gameObject.SetActive(true);
            }

            connector.description.text = description;
        }
    }
}
