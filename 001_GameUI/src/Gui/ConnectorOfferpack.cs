/*
 * Scene references for one offerpack view: item slots, weapon sprite and button, and tooltip.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Gui
{
    public class ConnectorOfferpack : ViewConnectorBase
    {
        public InjectPrefab[] items;
        public SpriteFromBundleLoader weapon;
        public Button weaponButton;
        public TooltipOwner tooltip;
    }
}
