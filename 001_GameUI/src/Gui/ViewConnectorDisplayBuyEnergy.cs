/*
 * Holds the buy-energy screen's injected pack slots and its refill timer.
 */
using UnityEngine.UI;

namespace Gui
{
    public class ViewConnectorDisplayBuyEnergy : ViewConnectorBase 
    {
        public InjectPrefab[] energypacks;
        public ViewConnectorTimer timerRefillEnergy;
    }
}
