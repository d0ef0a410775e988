/*
 * Scene references for the profile window frame: avatar, name, level and progress display, flag, a
 * content container and injected navigation buttons.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Gui
{
    public class ViewConnectorPlayerProfileWindow : ViewConnectorBase
    {
        public Image avatarIcon;
        public Text usernameText;

        public Text levelText;
        public Text progressText;
        public ImageProgress expProgressBar;

        public Image flag;

        public GameObject contentContainer;

        public InjectPrefab[] navigationButtons;
    }
}
