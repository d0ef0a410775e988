/*
 * Holds the button, its continue label and the text that shows an energy count.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Gui
{
    public class ViewConnectorNextWithEnergyButton : ViewConnectorBase
    {
        public UnityEngine.UI.Button button;
        public UnityEngine.UI.Text nextText;
        public UnityEngine.UI.Text energyText;
        
    }
}
