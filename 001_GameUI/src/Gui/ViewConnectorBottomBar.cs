/*
 * Holds the bottom bar's scene references that ViewBottomBar drives. These are the buttons it maps
 * to user actions, the wrappers it shows per feature, and the injected timer prefabs it wraps in
 * ViewTimer. They also include Text and GameObject pairs, where the Text holds a count and the
 * GameObject is the badge toggled with it. The animator takes the "swap" trigger from the
 * panel-position button.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Gui
{
	public class ViewConnectorBottomBar : ViewConnectorBase
	{
		public Button buttonShop;
		public Button buttonMail;
		public Button buttonRanking;
		public Button buttonTournament;
		public Button buttonChampionship;
		public Button buttonDuels;
		public Button buttonDailyQuest;
		public Button buttonContinue;
		public Button buttonOfferpack;
		public Button buttonLicenceOfferpack;
		public Button buttonSubscription;
		public Button buttonChests;
		public Button buttonPerks;
		public Button buttonExtEvents;
		public Button buttonSeasons;

		public GameObject dailyQuestsWrapper;
		public GameObject tournamentWrapper;
		public GameObject championshipsWrapper;
		public GameObject duelWrapper;

		/// <summary>
		/// Each injected instance is expected to carry a ViewConnectorTimer, which the
		/// ViewBottomBar constructor fetches to build its timers.
		/// </summary>
		public InjectPrefab timerTournament;
		public InjectPrefab timerChampionship;
		public InjectPrefab timerDailyQuest;
		public InjectPrefab timerOfferpack;
		public InjectPrefab timerLicenceOfferpack;

        public Button buttonRewardedAds;

		// status
		public Text textDailyQuestStatus;
		public GameObject goDailyQuestStatus;
		public Text textSeasonsStatus;
		public GameObject goSeasonsStatus;

		public Text textNumChests;
		public GameObject goNumChests;

		public Text upgradablePerks;
		public GameObject goUpgradablePerks;

		public Text extEventsNotification;
		public GameObject goExtEventsNotification;

		public Text championshipsNotification;
		public GameObject goChampionshipsNotification;

		public Text tournamentsNotification;
		public GameObject goTournamentsNotificiation;

		public Text summmaryNotification;
		public GameObject goSummaryNotification;

		public Text offerpackNotification;
		public GameObject goOfferpackNotification;

		public GameObject extEventsNormalIcon;
		public GameObject extEventsHighlightedIcon;

		public Button buttonChangePanelPosition;
		public Animator leftBarAnim;
	}
}
