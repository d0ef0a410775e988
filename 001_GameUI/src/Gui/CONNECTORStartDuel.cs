/*
 * Holds the pre-duel loadout card: player nick, avatar and flag, injected gear and weapon, and the
 * fh buff and ammo buttons with their icons, texts and tooltips. It also holds the perk slots and
 * the container they sit in.
 */
using UnityEngine.UI;
using UnityEngine;

namespace Gui
{
	public class ConnectorStartDuel : ViewConnectorBase
    {
        public Text playerNick;
        public Image playerAvatar;
        public Image playerFlag;

        public InjectPrefab gear;
        public InjectPrefab weapon;

        public Button fhBuffs;
        public SpriteFromBundleLoader fhIcon;
        public Image fhEmpty;
        public Text fhText;

        public Button ammos;
        public SpriteFromBundleLoader ammoIcon;
        public Text ammoText;

        public InjectPrefab[] perks;
        public RectTransform perksContainer;

        public TooltipOwner fhBuffTooltip;
        public TooltipOwner ammoTooltip;
    }
}
