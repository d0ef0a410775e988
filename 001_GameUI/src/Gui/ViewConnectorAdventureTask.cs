/*
 * Holds every widget an adventure task card toggles between its five layouts. ViewAdventureTask
 * drives the animator with the "hideCard" and "stampCard" triggers and wraps each rewards entry as
 * a prize slot.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

namespace Gui
{
    public class ViewConnectorAdventureTask : ViewConnectorBase
    {
        public Image cornerIcon;
		public Image cardIcon;

        public SpriteFromBundleLoader chestIcon;
        public SpriteFromBundleLoader animalIcon;

        /// <summary>
        /// Indexed up to the three-star maximum by fillStars.
        /// </summary>
        public GameObject[] stars;
        public GameObject starsPanel;
        public GameObject energyPanel;

        public Text taskName;
        public Text taskDescription;

        public Text actionCount;
        public Text actionTotal;

        public Text buttonText;
        public Text energyPrice;

        public GameObject description;
        public GameObject card;
        public GameObject rewardAndButton;
        public GameObject done;
        public GameObject chest;
        public GameObject header;

        /// <summary>
        /// Each injected instance must carry a ViewConnectorPrizeSlot component.
        /// </summary>
        public InjectPrefab[] rewards;

        public ImageProgress progressBar;
        public Button button;
        public Button cardBackButton;

        public ImageGrayscaleControler[] imageGrayscales;
        public TextGrayscaleController[] textGrayscales;
        public Image grayProgressBar;

        public Animator animator;
        public RectTransform innerContainer;

        /// <summary>
        /// Used as the task icon when a task has no representative animal.
        /// </summary>
        public Sprite spriteTaskIconDefault;
        public Sprite spriteTaskIconDuel;
        public Sprite spriteTaskIconEquipment;
        public Sprite spriteTaskIconLicence;

        /// <summary>
        /// Written from the task's Xmlid whenever the description is filled.
        /// </summary>
        public string xmlid;
        public Button debugSkipButton;
    }
}
