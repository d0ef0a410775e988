/*
 * Scene references for one offerpack item: name, icon and amount texts, perk and weapon-part
 * slots, grayscale controllers, and two alternative backgrounds.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Gui
{
    public class ConnectorOfferpackItem : ViewConnectorBase
    {
        public Text itemName;
        public SpriteFromBundleLoader itemIcon;
        public Text amount;
        public InjectPrefab perk;
        public InjectPrefab weaponPart;
        public ImageGrayscaleControler[] bgGrayscales;
        public GameObject normalBg;
        public GameObject notNormalBg;
    }
}
