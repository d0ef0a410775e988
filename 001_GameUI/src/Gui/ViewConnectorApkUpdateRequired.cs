/*
 * Holds the title, description, button label and button of the update popup.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Gui
{
    public class ViewConnectorApkUpdateRequired : ViewConnectorBase
    {
        public Text title;
        public Text description;
        public Text buttonText;
        public Button button;
    }
}
