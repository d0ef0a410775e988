/*
 * Holds every widget of the post-duel results screen, which ViewDuelFinished fills in. Each side
 * has name, Elo, Elo change and score texts, avatar and flag images, and win, lose and draw
 * overlay blends. Each side also has weapon, ammo and bait sprite loaders, perk and prize slots,
 * and an info button. Shared pieces are the title blends, countdown, location icon and back
 * button.
 */
using UnityEngine.UI;
using UnityEngine;

namespace Gui
{
	public class ConnectorDuelFinished : ViewConnectorBase
	{
        [Header("Texts")]
        public Text textLeftElo;
        public Text textRightElo;
        public Text textLeftDeltaElo;
        public Text textRightDeltaElo;
        public Text textLeftScore;
        public Text textRightScore;
        public Text textLeftName;
        public Text textRightName;
        public Text textTitle;
        public Text textCountdown;
        public GameObject goBackgroundCountdown;
        public GameObject goDeerRotator;

        [Header("Images")]
        public Image iconWinTitleBlend;
        public Image iconLoseTitleBlend;
        public Image iconDrawTitleBlend;
        public Image iconLeftAvatar;
        public Image iconRightAvatar;
        public Image iconLeftFlag;
        public Image iconRightFlag;
        /// <summary>
        /// ViewDuelFinished shows at most one of each side's win, lose and draw blends, chosen from
        /// the left player's result.
        /// </summary>
        public Image iconLeftWinBlend;
        public Image iconRightWinBlend;
        public Image iconLeftLoseBlend;
        public Image iconRightLoseBlend;
        public Image iconRightDrawBlend;
        public Image iconLeftDrawBlend;

        /// <summary>
        /// hideLeftPerks and hideRightPerks deactivate every entry without a null check, so every
        /// slot must be assigned.
        /// </summary>
        public InjectPrefab[] leftPerks;
        public InjectPrefab[] rightPerks;
        public GameObject leftPerksParent;
        public GameObject rightPerksParent;

        public SpriteFromBundleLoader iconLocation;

        public SpriteFromBundleLoader spriteLeftWeapon;
        public SpriteFromBundleLoader spriteRightWeapon;
        public SpriteFromBundleLoader spriteLeftAmmo;
        public SpriteFromBundleLoader spriteRightAmmo;
        public SpriteFromBundleLoader spriteLeftBait;
        public SpriteFromBundleLoader spriteRightBait;

        [Header("Buttons")]
        public Button buttonLeftInfo;
        public Button buttonRightInfo;
        public Button buttonBack;

        [Header("InjectPrefabs")]
        public InjectPrefab[] totalLeftPrizes;
        public InjectPrefab[] totalRightPrizes;


    }
}
