/*
 * Holds the top and bottom objects that ViewTestTooltip toggles and shifts.
 */
#region

using UnityEngine;

#endregion

namespace Gui
{
    public class ViewConnectorTestTooltip : ViewConnectorBase
    {
        public GameObject top;
        public GameObject bottom;
    }
}
