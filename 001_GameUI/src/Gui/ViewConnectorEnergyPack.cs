/*
 * Holds the header, amount and price labels and the buy button of one energy pack entry.
 */
using UnityEngine.UI;

namespace Gui
{
    public class ViewConnectorEnergyPack : ViewConnectorBase 
    {
        public Text headerText;
        public Text amount;
        public Text price;
        public Button buyButton;
    }
}
