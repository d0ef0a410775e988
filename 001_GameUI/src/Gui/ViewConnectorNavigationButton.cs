/*
 * Scene references for a navigation button: active and inactive backgrounds and labels, a click
 * handler and a count badge.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Gui
{
    public class ViewConnectorNavigationButton : ViewConnectorBase
    {
        public GameObject bg;
        public GameObject bgInactive;

        public Text activeText;
        public Text inactiveText;
        public SimpleClickHandler clickHandler;

        public Text notification;
    }
}
