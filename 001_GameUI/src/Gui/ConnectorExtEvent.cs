/*
 * Component holders that bind scene objects of the external-event screens to the views that drive
 * them: the event window, its banner, ranking and reward rows, a list entry and the list
 * container. They hold no logic. Views read these fields through their connector once the prefab
 * is loaded, so every reference must be assigned in the prefab.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Gui
{
    public class ConnectorExtEvent : ViewConnectorBase
    {
        public RectTransform content;
        public InjectPrefab navInfo;
        public InjectPrefab navRules;
        public InjectPrefab navRanking;
        public ScrollRect infoScroll;
        public ScrollRect rankingScroll;
        public GameObject rulesTab;
        public ViewConnectorTimer timer;
        public Text timerText;
        /// <summary>
        /// The event view's bar refresh writes the points of the first three of the four rewards on
        /// the bar here, so this array needs at least three entries. The fourth value goes to
        /// lastScore.
        /// </summary>
        public Text[] scores;
        public Text lastScore;
        /// <summary>
        /// Only the horizontal anchorMax is changed, as a fraction from 0 to 1 of the bar's width.
        /// </summary>
        public RectTransform greenBar;
		public InjectPrefab infoBanner;
		public InjectPrefab rulesBanner;
		public RectTransform tasksList;
    }

    public class ConnectorExtEventBanner : ViewConnectorBase
    {
        public Text score;
        public Text eventName;
		public SpriteFromBundleLoader bg;
		public GameObject preparing;
		public GameObject active;
		public GameObject closed;
		public GameObject blende;
    }

    /// <summary>
    /// The ranking row view also uses points, weapon, profileComponent, bgSelected and the next and
    /// player buttons. These come from RankingSlot, not from this class.
    /// </summary>
    public class ConnectorExtEventRankingSlot : RankingSlot
    {
        public Text place;
    }

	public class ConnectorExtEventRewardSlot : ViewConnectorBase
	{
		public Button claimBtn;
		public Text score;
		public Text rewardReceivedText;
		/// <summary>
		/// Item rewards fill these first and random rewards follow. Unused entries are hidden, and
		/// prizes beyond the array's length are not shown.
		/// </summary>
		public ViewConnectorPrizeSlot[] slots;
		public ImageGrayscaleControler btnGrayscale;
		public GameObject shadow;
	}

	public class ConnectorExtEventSlot : ViewConnectorBase
	{
		public Button showBtn;
		public Text eventName;
		public GameObject closedText;
		public Text timerText;
		public GameObject timerPanel;
		public Text stateText;
        public SpriteFromBundleLoader bg;
		public ViewConnectorTimer timer;
		public GameObject gradient;
		public GameObject blend;
		public GameObject activeMark;
		public GameObject preparingMark;
		public GameObject closedMark;
		public GameObject notification;
		public Text notificationText;
		public GameObject newRibbon;

		public string xmlId;
	}

	public class ConnectorExtEventsList : ViewConnectorBase
	{
        public RectTransform content;
	}
}
