/*
 * Holds a bar prize's done and skipped markers and its chest images.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Gui
{
    public class ViewConnectorAdventurePrizeOnBar : ViewConnectorBase
    {
        public GameObject done;
        public GameObject skipped;

        public SpriteFromBundleLoader chest;
        public Image chestIcon;
    }
}
