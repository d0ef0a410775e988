/*
 * Scene references for an album species slot: name, points and icon, four medal shields, a root
 * object for show and hide, and a tooltip owner.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Gui
{
    public class ViewConnectorAlbumAnimalSlot : ViewConnectorBase
    {
        public Text nameText;
        public Text pointsText;
        public SpriteFromBundleLoader animalIcon;
        public GameObject shieldEmpty;
        public GameObject shieldGold;
        public GameObject shieldSilver;
        public GameObject shieldBronze;
        public GameObject root;

        public TooltipOwner shieldsTooltip;
    }
}
