/*
 * Name and value texts for one row of profile statistics.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Gui
{
    public class ViewConnectorProfileStatsRow : ViewConnectorBase
    {
        public Text statsNameText;
        public Text statsValueText;
    }
}
