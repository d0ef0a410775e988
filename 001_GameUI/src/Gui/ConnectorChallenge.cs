/*
 * Holds the inspector-assigned widgets that the challenge view drives. These cover the header, the
 * current location, the footer progress and prize container, and the task card slots of the
 * pre-challenge panel. The nested Challenge group collects the widgets of the single challenge
 * card: texts, progress, buttons, state panels and grayscale controllers. The view switches
 * between the two panels and rewrites these references on every refresh.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Gui {
	public class ConnectorChallenge : ViewConnectorBase {
		public Text header;
		/// <summary>
		/// Slots whose injected instances become pre-challenge task cards, matched by index to the
		/// challenge state's tasks.
		/// </summary>
		public InjectPrefab[] tasks;
		public SpriteFromBundleLoader lootIcon;
		public SpriteFromBundleLoader currentLocationIcon;
		public Text currentLocationName;
		public Text taskCount;
		public Text taskTotal;
		public ImageProgress progressBar;
		public Transform prizesContainer;
		public GameObject preChallengePanel;
		public GameObject challengePanel;
		public Challenge challenge;
		public Animator animator;
		/// <summary>
		/// These sprites are read as fallback task icons when a task has no representative animal:
		/// duel, shop, and every other mode.
		/// </summary>
		public Image imageTaskIconDefault;
		public Image imageTaskIconDuel;
		public Image imageTaskIconEquipment;

		/// <summary>
		/// Serializable so Unity stores the grouped card widgets with the component and shows them
		/// as one block in the inspector.
		/// </summary>
		[System.Serializable]
		public struct Challenge {
			public SpriteFromBundleLoader animalIcon;
			public Image cornerIcon;
			public GameObject[] stars;
			public GameObject starsPanel;
			public Text taskName;
			public Text taskDescription;
			public Text actionCount;
			public Text actionTotal;
			public Text buttonText;
			public Text restartPrice;
			public GameObject description;
			public GameObject done;
			public GameObject failure;
			public GameObject wingPanel;
			public ImageProgress progressBar;
			public Button button;
			public ImageGrayscaleControler[] imageGrayscales;
			public TextGrayscaleController[] textGrayscales;
			public Image grayProgressBar;
			public GameObject trianglePanel;
			public Text traingleTimer;
			public GameObject middleBar;
			public GameObject task;
			public GameObject shield;
			public GameObject cover;
			public Button proveItButton;
			public Button walkAwayButton;
			/// <summary>
			/// Wrapped by a ViewTimer that counts the seconds left to the challenge deadline.
			/// </summary>
			public ViewConnectorTimer timer;
			public Button coverButton;
			public GameObject orangeBar;
			public Button restartButton;
			public Image huntIcon;
			public GameObject blueLight;
			/// <summary>
			/// Both debug buttons are hidden when the view is built.
			/// </summary>
			public Button debugRestart;
			public Button debugSkip;
			public Image shine;
		}
	}
}
