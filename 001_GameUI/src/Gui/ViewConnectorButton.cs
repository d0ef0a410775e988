/*
 * Holds the button, its label and background, plus the video-reward panel, its button and the
 * bonus text that the next button uses.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Gui
{
    public class ViewConnectorButton : ViewConnectorBase
    {
        public UnityEngine.UI.Button button;
        public UnityEngine.UI.Text label;
        public GameObject bg;
        public GameObject videoPanel;
        public Button videoButton;
        public Text bonusText;

    }
}
