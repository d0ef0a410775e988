/*
 * Scene references for the offerpack carousel: a snapping scroll with pagination and next/previous
 * buttons, and a buy button with its cost texts, soft and hard currency icons, bonus and timer. It
 * also holds the title bars, the bottom bar and a weapon panel with separate soft and hard prices.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Gui
{
    public class ConnectorOfferpacks : ViewConnectorBase
    {
        public GameObject paginationPrefab;
        public SnappingScroll snappingScroll;
        public RectTransform content;
        public Button nextBtn;
        public Button prevBtn;
        public Button buyBtn;
        public Text costLeft;
        public Text costRight;
        public Text cost;
        public GameObject softIcon;
        public GameObject hardIcon;
        public Text bonus;
        public ViewConnectorTimer timer;
        public GameObject[] titlebars;
        public Text[] titles;
        public GameObject bottomBar;

        /// <summary>
        /// Unity groups the fields from here on under a "weapon" heading in the inspector.
        /// </summary>
        [Header("weapon")]
        public Text weaponSoftPrize;
        public SpriteFromBundleLoader weaponSoftIcon;
        public Text weaponHardPrize;
        public SpriteFromBundleLoader weaponHardIcon;
        public Text weaponTitle;
        public GameObject weaponPanel;
        public Text debugXmlId;

    }//class
}
