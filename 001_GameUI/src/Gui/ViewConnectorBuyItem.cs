/*
 * Holds the scene references a buy-item view fills: amount text, icon, tooltip, button slot and
 * max marker.
 */
using Gui;
using UnityEngine;
using UnityEngine.UI;

namespace Gui {
    public class ViewConnectorBuyItem : ViewConnectorBase {
        public Text amount;
        public Image icon;
        public Image amountWrapper;
        public TooltipOwner tooltip;
        public InjectPrefab button;
        public Image max;
    }
}
