/*
 * Holds the button, its continue label, the amount text and the SpriteFromBundleLoader that
 * receives the item.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Gui
{
    public class ViewConnectorNextWithItemButton : ViewConnectorBase
    {
        public UnityEngine.UI.Button button;
        public UnityEngine.UI.Text nextText;
        public UnityEngine.UI.Text amountText;
        public SpriteFromBundleLoader icon;
    }
}
