/*
 * Extends the tooltip connector with a single description Text field.
 */
#region

using UnityEngine.UI;

#endregion

namespace Gui
{
    public class ViewConnectorSimpleTooltip : ViewConnectorTooltipBase
    {
        public Text description;
    }
}
