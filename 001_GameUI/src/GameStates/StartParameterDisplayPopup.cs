/*
 * Carries the settings for a generic popup state: header and body text, labels and show flags for
 * green, red and gold buttons, an icon type, and one parameterless callback per button.
 */
using Gui;
using UnityEngine;

namespace GameStates
{
    public class StartParameterDisplayPopup : SimpleStateMachine.StartParameter
    {
        public delegate void OnPopupNext();

        public OnPopupNext onPressGreen;
        public OnPopupNext onPressRed;
        public OnPopupNext onPressGold;
        public string header;
        public string label;
        public string labelButtonGreen;
        public string labelButtonRed;
        public string labelButtonGold;
        public ViewConnectorPopup.EIconType iconType;
        public bool showButtonGreen;
        public bool showButtonGold;
        public bool showButtonRed;
    }
}
