/*
 * Holds the game-wide shared state behind one lazily created instance reached through Get: the
 * game model, the rank and perk tables, feature managers and the local game event hub. Most
 * services are created on the first read of their property, so those getters never return null.
 * The constructor subscribes onGameEvent to the event hub, and that handler turns championship and
 * tournament advancement notifications into flags in verboseVariables. dispose resets the context
 * in place: it tears down GUI overlays, disposes the model and services, drops cached instances so
 * later reads rebuild them, and re-subscribes the handler to a fresh hub.
 */
using UnityEngine;
using Tutorials;
using Mailbox;
using Tournaments;
using Gui;
using System.Collections.Generic;
using InvasiveNotifications;
using Championships;
using DailyQuest;
using Duels;
using ExtEvents;
using Gifts;
using GoldPacks;
using Licence;
using SimpleStateMachine;

namespace Model
{
    public class GameContext
    {
        /// <summary>
        /// Keys for boolean flags stored in verboseVariables; onGameEvent sets the championship and
        /// tournament keys to true when an advancement notification arrives.
        /// </summary>
        public const string VARIABLE_DIRECT_USER_ATTENTION_TO_CHAMPIONSHIPS = "VARIABLE_DIRECT_USER_ATTENTION_TO_CHAMPIONSHIPS";
        public const string VARIABLE_DIRECT_USER_ATTENTION_TO_TOURNAMENTS = "VARIABLE_DIRECT_USER_ATTENTION_TO_TOURNAMENTS";
        public const string VARIABLE_DIRECT_USER_ATTENTION_TO_ACHIEVEMENTS = "VARIABLE_DIRECT_USER_ATTENTION_TO_ACHIEVEMENTS";
        public const string VARIABLE_HIDE_MAPS = "VARIABLE_HIDE_MAPS";

        /// <summary>
        /// Backing field for Get; it stays null until the first read and then holds the one
        /// instance used from then on.
        /// </summary>
        private static GameContext m_gameContext;
        private QuestFinishedNotificationsQueue m_questFinishedNotificationsQueue;

        /// <summary>
        /// Rank table that getRankFromLevel walks in list order, comparing each rank's maxLevel
        /// against a player level.
        /// </summary>
        public List<Rank> ranks = new List<Rank>();
        public List<PerkUpgrade> perkUpgrades = new List<PerkUpgrade>();

        public GameModel gameModel = new GameModel();
        public CupsModel cups = new CupsModel();
        public bool resetTutorials;
        public bool tutorialsOff;
        public bool doNotStartTutorial;   // don't start tutorial at the start of the game (used when the real game is being recovered (power crash)
        public bool showLicenceTutorial;  // next time viewLicence will be shown, it will be part of tutorial
        public bool showChampionshipNews;
        public TutorialsManager tutorials = new TutorialsManager();
        public PerksManager perksManager = new PerksManager();
        public ExtEventsManager extEventsManager = new ExtEventsManager();
        public SideNotificationManager notificationManager = new SideNotificationManager();
        public LicenceManager licenceManager = new LicenceManager();
        public AdNetwork adNetwork = new AdNetwork();
        public Offerpacks.OfferpacksManager offerpacksManager = new Offerpacks.OfferpacksManager();
        public StarterPacks.StarterPacksManager starterPacksManager = new StarterPacks.StarterPacksManager();
        private ChampionshipsInfoDownloader m_championshipsInfoDownloader;
        private bool m_gameModelInitialized;
        public string language = "en";

        private PlayerMailbox m_mailbox;
        private PlayerMailboxResponder m_mailboxResponder;
        private TournamentManager m_tournamentManager;
        private DuelManager m_duelManager;
        private GoldPacksModel m_goldpacksModel;
        public StateMachine gameStates;

        public GuiPrefabsManager guiPrefabsManager = new GuiPrefabsManager();
        private VerboseVariables m_verboseVariables = new VerboseVariables();
        public FpsCounter fps = new FpsCounter();
        public int lockPopupsAutoDisplay = 0; // if bigger than zero, popups will not be displayed (used in developing and tutorial mode)
        private bool m_inviteReminder;
        private LocalGameEvents m_localGameEvents;

        public DebugFps debugFPS;
        public MiniFps miniFPS;
        public bool useModelCompression = true;
        public float missionDuration;

        public GameContext()
        {
            // onGameEvent is subscribed here and again by dispose(). Reading localGameEvents here also
            // creates the event hub on first use.
            localGameEvents.addListener(onGameEvent);
        }

        /// <summary>
        /// Returns the shared instance and creates it on the first read; dispose resets its
        /// contents but never replaces the instance itself.
        /// </summary>
        public static GameContext Get
        {
            get
            {
                if (m_gameContext == null)
                {
                    m_gameContext = new GameContext();
                }
                return m_gameContext;
            }
        }

        public QuestFinishedNotificationsQueue questFinishedNotificationsQueue
        {
            get
            {
                if (m_questFinishedNotificationsQueue == null)
                {
                    m_questFinishedNotificationsQueue = new QuestFinishedNotificationsQueue();
                }
                return m_questFinishedNotificationsQueue;
            }
        }

        /// <summary>
        /// Walks ranks in list order and returns the first rank whose maxLevel is at least level.
        /// With maxLevels 10, 20 and 30, level 15 stops at the second rank; level 40 matches none,
        /// so the loop ends on the last rank, and that rank is returned. An empty list returns
        /// null.
        /// </summary>
        public Rank getRankFromLevel(int level)
        {
            Rank ret = null;
            for (int i = 0; i < ranks.Count; ++i)
            {
                ret = ranks[i];
                if (ret.maxLevel >= level)
                {
                    break;
                }
            }
            return ret;
        }

        /// <summary>
        /// Builds the localization key from the rank id, so id "x" is looked up as "x.name";
        /// getRankShortName uses the ".short.name" suffix instead.
        /// </summary>
        public string getRankName(string xmlId)
        {
            return Common.GetText(xmlId + ".name");
        }

        public string getRankShortName(string xmlId)
        {
            return Common.GetText(xmlId + ".short.name");
        }

        /// <summary>
        /// Created on the first call and dropped by dispose, so the next call after a reset builds
        /// a new downloader.
        /// </summary>
        public ChampionshipsInfoDownloader getChampionshipsInfoDownloader()
        {
            if (m_championshipsInfoDownloader == null)
            {
                m_championshipsInfoDownloader = new ChampionshipsInfoDownloader();
            }
            return m_championshipsInfoDownloader;
        }

        /// <summary>
        /// Set to true when gameModel is initialized.
        /// </summary>
        /// <value></value>
        public bool gameModelInitialized
        {
            get
            {
                return m_gameModelInitialized;
            }
            set
            {
                if (m_gameModelInitialized != value)
                {
                    m_gameModelInitialized = value;
                }
            }
        }

        /// <summary>
        /// Get player mailbox.
        /// </summary>
        /// <value>
        /// Player mailbox.
        /// </value>
        public PlayerMailbox mailbox
        {
            get
            {
                if (m_mailbox == null)
                {
                    m_mailbox = new PlayerMailbox();
                }
                return m_mailbox;
            }
        }


        /// <summary>
        /// Get player mailbox responder.
        /// </summary>
        /// <value>
        /// Returns player mailbox responder.
        /// </value>
        public PlayerMailboxResponder mailboxResponder
        {
            get
            {
                if (m_mailboxResponder == null)
                {
                    m_mailboxResponder = new PlayerMailboxResponder();
                }
                return m_mailboxResponder;
            }
        }

        /// <summary>
        /// Gets the tournament manager.
        /// </summary>
        /// <value>
        /// Tournament manager.
        /// </value>
        public TournamentManager tournamentManager
        {
            get
            {
                if (m_tournamentManager == null)
                {
                    m_tournamentManager = new TournamentManager();
                }
                return m_tournamentManager;
            }
        }

		/// <summary>
		/// Gets the duel manager.
		/// </summary>
		/// <value>
		/// Duel manager.
		/// </value>
		public DuelManager duelManager
        {
            get
            {
                if (m_duelManager == null)
                {
                    m_duelManager = new DuelManager();
                }
                return m_duelManager;
            }
        }

        public GoldPacksModel goldpacksModel
        {
            get
            {
                if (m_goldpacksModel == null)
                {
                    m_goldpacksModel = new GoldPacksModel();
                }
                return m_goldpacksModel;
            }
        }

        /// <summary>
        /// Forwards to gameModel, so the value follows whatever state the current model holds;
        /// giftsState works the same way.
        /// </summary>
        public DailyQuestState dailyQuestState
        {
            get
            {
                return gameModel.dailyQuestState;
            }
        }

        public GiftsState giftsState
        {
            get
            {
                return gameModel.giftsState;
            }
        }

        public bool inviteReminder
        {
            get
            {
                return m_inviteReminder;
            }
            set
            {
                m_inviteReminder = value;
            }
        }

        public VerboseVariables verboseVariables
        {
            get
            {
                return m_verboseVariables;
            }
        }

        public LocalGameEvents localGameEvents
        {
            get
            {
                if (m_localGameEvents == null)
                {
                    m_localGameEvents = new LocalGameEvents();
                }
                return m_localGameEvents;
            }
        }

        /// <summary>
        /// Finds out wether dailyQuestIcon should be displayed because user has unfinished user quest in levels 
        /// </summary>
        /// <returns>true if dailyquest is present and unfinished</returns>
        public bool drawAttentionToDailyQuest()
        {
            // The null check runs first so the other members are not read when there is no daily
            // quest state. A timeLeft of zero or below returns false even if drawAttention is set.
            return (dailyQuestState != null && dailyQuestState.timeLeft > 0 && dailyQuestState.drawAttention);
        }


        /// <summary>
        /// Only GameEvent_NotInvasiveNotification is acted on; other event types pass through
        /// unchanged. One notification can raise both the championship and the tournament flag, and
        /// this handler only ever sets them to true.
        /// </summary>
        private void onGameEvent(GameEvent ev)
        {
            if (ev is GameEvent_NotInvasiveNotification)
            {
                GameEvent_NotInvasiveNotification notification = ev as GameEvent_NotInvasiveNotification;
                if (notification.championshipAdvancement != null)
                {
                    verboseVariables.setBool(VARIABLE_DIRECT_USER_ATTENTION_TO_CHAMPIONSHIPS, true);
                }
                if (notification.tournamentAdvancement != null)
                {
                    verboseVariables.setBool(VARIABLE_DIRECT_USER_ATTENTION_TO_TOURNAMENTS, true);
                }
            }
        }

        /// <summary>
        /// Resets the context for reuse without discarding it. GUI overlays go first, then the
        /// model and services; each cached service set to null here is rebuilt by its getter on the
        /// next read. The ranks, perkUpgrades, language and the notification, licence, ad, starter
        /// pack and GUI prefab managers keep their current instances.
        /// </summary>
        public void dispose()
        {
            disposeGUI();

            gameModel.dispose();
            m_gameModelInitialized = false;

            m_mailbox = null;
            m_mailboxResponder = null;
            m_championshipsInfoDownloader = null;
            m_tournamentManager = null;
            if (m_duelManager != null)
            {
                m_duelManager.dispose();
                m_duelManager = null;
            }

            m_goldpacksModel = null;

            // The variables object is disposed but kept, so the same instance is used after the
            // reset.
            m_verboseVariables.dispose();

            if (m_questFinishedNotificationsQueue != null)
            {
                m_questFinishedNotificationsQueue.dispose();
                m_questFinishedNotificationsQueue = null;
            }

            // The field is read directly because the constructor already created the hub. After
            // the old hub is disposed and cleared, reading localGameEvents builds a fresh one and
            // subscribes onGameEvent again, as the constructor does, so notifications keep setting
            // the attention flags.
            m_localGameEvents.removeListener(onGameEvent);
            m_localGameEvents.dispose();
            m_localGameEvents = null;
            localGameEvents.addListener(onGameEvent);

            tutorials.cleanupAfterStep(); // cleanup tutorial caused by Unity objects recreation
            tutorials = new TutorialsManager();

            cups = new CupsModel();

            perksManager = new PerksManager();

            extEventsManager = new ExtEventsManager();

            offerpacksManager = new Offerpacks.OfferpacksManager();

            fps = new FpsCounter();

            // Created again right after being disposed above, so m_duelManager is non-null once
            // dispose returns.
            m_duelManager = new DuelManager();
        }

        /// <summary>
        /// Disposes the top bar singleton and any FPS overlays. Each overlay may be absent, so it
        /// is null-checked, disposed and then cleared; a second call leaves the overlays alone.
        /// </summary>
        private void disposeGUI()
        {
            ViewTopBar.disposeSingleton();

            if (miniFPS != null)
            {
                miniFPS.dispose();
                miniFPS = null;
            }
            if (debugFPS != null)
            {
                debugFPS.dispose();
                debugFPS = null;
            }
        }
		
        /// <summary>
        /// This is just helper method for choosing fast-quit method
        /// </summary>
        /// <returns> true when game is running with Tutorial</returns>
		public bool isTutorialOn()
		{
			return tutorials.isTutorialOn();
		}

        public class Rank
        {
            public string xmlID;
            public int maxLevel;

            /// <summary>
            /// Looked up through the shared context on every read, using the key that getRankName
            /// builds, so the text is not stored on the rank.
            /// </summary>
            public string name
            {
                get
                {
                    return GameContext.Get.getRankName(xmlID);
                }
            }
        }

        /// <summary>
        /// Plain data for one entry of perkUpgrades; this class neither checks nor reads its
        /// values.
        /// </summary>
        public class PerkUpgrade
        {
            public string color;
            public int level;
            public int price;
            public int requiredPerks;
            public int licencePoints;
        }
    }
}
