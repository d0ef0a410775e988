/*
 * Scene references for one region tab in the achievements list: click handler, icon, paired active
 * and inactive backgrounds and names, progress text and reward-count badge.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Gui
{
    public class ViewConnectorAchievementRegionEntry : ViewConnectorBase
    {
        public SimpleClickHandler clickHandler;

        public SpriteFromBundleLoader regionIcon;
        public GameObject bgActive;
        public Text nameActiveText;
        public GameObject bgInactive;
        public Text nameInactiveText;
        public Text progressText;

        public Text notification;
    }
}
