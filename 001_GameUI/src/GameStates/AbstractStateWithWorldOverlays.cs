/*
 * Base for states that keep the bottom bar, the player profile widget and the shared chat widget
 * on screen. start builds the two views, registers chat callbacks and does a first refresh and
 * mailbox pass. update then polls the game context's managers every frame to refresh bottom-bar
 * timers, badges and visibility, before possibly opening startup popups. Bottom-bar and widget
 * actions push other states, some of which wait on a network reply behind a StateWait that the
 * reply handler pops. The mailbox is handled by priority: championship rewards, then tournament
 * rewards, then a single championship-info download that may open an offer pack or flag
 * championship news for later.
 */
using Gui;
using Mailbox;
using GameInput;
using Model;
using Missions;
using Locations;
using ClientConnection;
using System.Collections.Generic;
using PlayerProfile;
using BasicTypes;
using Tournaments;
using SimpleStateMachine;
using UnityEngine;
using Offerpacks;
using Championships;
using Common = Model.Common;
using Profile = Model.Profile;


namespace GameStates
{
    public abstract class AbstractStateWithWorldOverlays : LetsHuntState
    {
        private ViewBottomBar m_viewBottomBar;
        private ViewPlayerProfileWidget m_viewPlayerProfileWidget;
		/// <summary>
		/// Hidden by hideTournamentButtonTooltip and disposed in finish when it is not null.
		/// </summary>
		private ViewSimpleTooltip bottomBarTooltip;
		/// <summary>
		/// Static, so it is shared by all instances and the first-run championship download is
		/// triggered at most once while the field keeps its value.
		/// </summary>
		private static bool m_firstRun = true;
		/// <summary>
		/// Each of these two counters is 0 or 1, and updateSummaryNotification adds them, so the
		/// summary badge ranges from 0 to 2.
		/// </summary>
		private int championshipsAttentionCounter = 0;
		private int tournamentsAttentionCounter = 0;

        protected ViewBottomBar viewBottomBar { get { return m_viewBottomBar; } }

        public ViewPlayerProfileWidget viewPlayerProfileWidget { get { return m_viewPlayerProfileWidget; } }
        
        public override void start(StartParameter parameter)
        {
            // The base start runs first, before any view exists.
            base.start(parameter);

            m_viewBottomBar = new ViewBottomBar();
            m_viewBottomBar.onUserAction += onBottomBarAction;

            m_viewPlayerProfileWidget = new ViewPlayerProfileWidget();
            m_viewPlayerProfileWidget.onUserAction += onPlayerProfileWidgetAction;

            // The chat widget is a shared singleton, so these callbacks connect it to whichever
            // overlay state started.
            GameUI.UGUI_ViewChatWidget.Get.addShowPlayerProfile(showPlayerProfile);
            GameUI.UGUI_ViewChatWidget.Get.addShowSendGiftToPlayerCallback(showSendGift);

			// Fills in tournament and duel state before the overlays are first shown, rather than
			// waiting for the first update.
			updateTournaments();
			updateDuelsButton();

			// May push a rewards state during start if reward messages are already in the mailbox.
			handleMailboxMessages();

            showOverlaysUI();
        }

        public override void finish()
        {
            // The overlays are hidden while the views still exist, and only then disposed and
            // nulled.
            hideOverlaysUI();
            GameUI.UGUI_ViewChatWidget.Get.showPlayerProfile -= showPlayerProfile;

            if (m_viewBottomBar != null)
            {
                m_viewBottomBar.dispose();
                m_viewBottomBar = null;
            }
            if (bottomBarTooltip != null)
            {
                bottomBarTooltip.dispose();
                bottomBarTooltip = null;
            }
            if (m_viewPlayerProfileWidget != null)
            {
                m_viewPlayerProfileWidget.dispose();
                m_viewPlayerProfileWidget = null;
            }

            base.finish();
        }

        public override void hide()
        {
            base.hide();

            hideOverlaysUI();
        }

		//---------------------------------------------------------------------
		public override void unfreeze()
		{
			base.unfreeze();

			//check for new mail every time the player returns from any other non-overlay state
			GameContext.Get.mailbox.readMail((PlayerMailbox mailbox) =>
			{
				OnReadNewMail(mailbox);
			});
		}

		//---------------------------------------------------------------------
		public override void unhide()
        {
            base.unhide();

            showOverlaysUI();
        }

		//---------------------------------------------------------------------
		public override void update()
		{
			base.update();

			updateDuelsButton();
			// Unlike the duels button, this view is used without a null check, so update relies on
			// start having run.
			m_viewPlayerProfileWidget.refreshUI();

			updateOfferpacks();

			updateDailyQuestTimer();
			updateChampionshipsTimer();

			updateTournaments();

			updateUserAttentionCounter();
			updateSummaryNotification();
			updateChestsButton();
			updatePerksButton();
			updateExtEventsButton();
			updateRewardedAdsButton();
			updateSubscriptionButton();
			
			// This has to be after we update top and bottom bar buttons because we might replace the current game state with new ones and we want to avoid executing 'update' loop more than once.
			showStartupPopups();

			GameContext.Get.extEventsManager.update();
		}

		//---------------------------------------------------------------------
		public override bool shouldStateRespondToMail()
		{
			return true;
		}

		//---------------------------------------------------------------------
		private void showStartupPopups()
		{
			// Popups open only when no state-machine commands are queued and no popup lock is held
			// anywhere.
			if (m_state_machine.isEmptyCommandsQueue() && GameContext.Get.lockPopupsAutoDisplay == 0)
			{
				if (GameContext.Get.showChampionshipNews)
				{
					// The flag is cleared even if the level check inside skips the window, so the
					// news is not retried later.
					showChampionshipsNewsWindow();
					GameContext.Get.showChampionshipNews = false;
				}
				if (GameContext.Get.showLicenceTutorial)
				{
					pushState<StateLicencesTutorial>();
					GameContext.Get.showLicenceTutorial = false;
					// This lock blocks further automatic popups here and in
					// handleStarterpackOrChampionshipNews until some code decrements it.
					GameContext.Get.lockPopupsAutoDisplay++;
				}
			}
		}

		//---------------------------------------------------------------------
		private void updateOfferpacks()
		{
			OfferpacksManager offerpacksMngr = GameContext.Get.offerpacksManager;
			// Outdated offer packs are dropped first so they do not affect the availability and
			// minimum-seconds queries.
			offerpacksMngr.checkOutdatedOfferpacks();
			// The false query drives the regular offer pack button and the true query drives the
			// licence one. A button stays hidden when the minimum seconds left is 0 or less, even
			// if a pack is available.
			if (offerpacksMngr.isAnyAvailable(false))
			{
				int seconds = offerpacksMngr.getMinSecondsLeft(false);
				m_viewBottomBar.offerpackVisible = seconds > 0;
				m_viewBottomBar.offerpackSeconds = seconds;
				m_viewBottomBar.numOfferpacksNotifications = offerpacksMngr.countNotifications(); 
			}
			else
            {
				m_viewBottomBar.offerpackVisible = false;
			}
			if (offerpacksMngr.isAnyAvailable(true))
			{
				int seconds = offerpacksMngr.getMinSecondsLeft(true);
				m_viewBottomBar.licenceOfferpackVisible = seconds > 0;
				m_viewBottomBar.licenceOfferpackSeconds = seconds;
			}
			else
			{
				m_viewBottomBar.licenceOfferpackVisible = false;
			}
		}

        protected void showOverlaysUI()
        {
            // Showing the chat widget here also affects every other user of the singleton.
            m_viewBottomBar.visible = true;
            m_viewPlayerProfileWidget.visible = true;
            GameUI.UGUI_ViewChatWidget.Get.visible = true;
        }

        protected void hideOverlaysUI()
        {
            m_viewBottomBar.visible = false;
            m_viewPlayerProfileWidget.visible = false;
            GameUI.UGUI_ViewChatWidget.Get.visible = false;
			hideProfileButtonTooltip();
			hideTournamentButtonTooltip();
		}

		protected void updateLeftSideOverlay()
		{

		}

        //---------------------------------------------------------------------
        private void updateTournaments()
        {
            TournamentManager tournamentMngr = GameContext.Get.tournamentManager;
            int nowSeconds = BasicTypes.TimeStamp.getNowUTS();
            // A negative value means the time to read results has passed. The wait is cleared
            // before the mail is re-read so the rewards message gets handled.
            if (tournamentMngr.hasResultToRead() && tournamentMngr.getSecondsToReadResults(nowSeconds) < 0)
            {
                tournamentMngr.clearSecondsToReadResults(nowSeconds);

				// Let the game check for the mail message and open the tournament results.
				GameContext.Get.mailbox.readMail((PlayerMailbox mailbox) =>
				{
					OnReadNewMail(mailbox);
				});
            }

			// Check tournaments enabled status
			bool tournamentsEnabled = PlayerInfo.Get.areTournamentEnabled();
			// Visibility is refreshed every frame; the countdown is only updated while tournaments
			// are enabled.
			m_viewBottomBar.tournamentsVisible = tournamentsEnabled;
			if(tournamentsEnabled)
			{
				int currentUTC = BasicTypes.TimeStamp.getNowUTS();
				int secondsTournamentFinish = tournamentMngr.getSecondsToFinish(currentUTC);
				viewBottomBar.tournamentSecondsToFinish = secondsTournamentFinish;
			}
        }


		private void updateDuelsButton()
		{
			if (m_viewBottomBar != null)
				m_viewBottomBar.duelVisible = PlayerInfo.Get.areDuelsEnabled();
		}

		private void updateChampionshipsTimer()
		{
			var championshipSecondsToFinish = GameContext.Get.getChampionshipsInfoDownloader().timerSeconds();
			// A missing timer is shown as 0 seconds; the daily quest timer below does the same
			// when there is no quest state.
			if (championshipSecondsToFinish.HasValue)
			{
				viewBottomBar.championshipSecondsToFinish = championshipSecondsToFinish.Value;
			}
			else
			{
				viewBottomBar.championshipSecondsToFinish = 0;
			}
		}


		private void updateDailyQuestTimer()
		{
			if (GameContext.Get.dailyQuestState != null)
			{
				viewBottomBar.dailyQuestSecondsToFinish = GameContext.Get.dailyQuestState.timeLeft;
			}
			else
			{
				viewBottomBar.dailyQuestSecondsToFinish = 0;
			}
        }

		//---------------------------------------------------------------------
		private void updateUserAttentionCounter()
		{
			attentionNotificationTournaments();
			attentionNotificationChampionships();

			if (GameContext.Get.drawAttentionToDailyQuest())
			{
				m_viewBottomBar.numDailyQuestInfo(true);
			}
			else
			{
				m_viewBottomBar.numDailyQuestInfo(false);
			}
		}

		//---------------------------------------------------------------------
		private void attentionNotificationTournaments()
		{
			var hasTournaments = GameContext.Get.verboseVariables.getBool("VARIABLE_DIRECT_USER_ATTENTION_TO_TOURNAMENTS");
			// Recomputed each frame from the stored variable, which onClickTournament sets back to
			// false.
			tournamentsAttentionCounter = (hasTournaments ? 1 : 0);
			m_viewBottomBar.numTournamentsInfo(hasTournaments);
		}

		//---------------------------------------------------------------------
		private void attentionNotificationChampionships()
		{
			var hasChampionships = GameContext.Get.verboseVariables.getBool("VARIABLE_DIRECT_USER_ATTENTION_TO_CHAMPIONSHIPS");
			championshipsAttentionCounter = (hasChampionships ? 1 : 0);
			m_viewBottomBar.numChampionshipsInfo(hasChampionships);
		}

		//---------------------------------------------------------------------
		private void updateSummaryNotification()
		{
			// Must run after updateUserAttentionCounter, as it does in update, so the counters are
			// current.
			m_viewBottomBar.numSummaryNotification = championshipsAttentionCounter + tournamentsAttentionCounter;
		}

		//---------------------------------------------------------------------
		private void updateChestsButton()
		{
			// The waiting-chests badge counts chest-opened messages still in the mailbox.
			int nChests = GameContext.Get.mailbox.numMessageOfType(typeof(Mailbox.PlayerMailbox.MessageReceivedChestOpened));
            m_viewBottomBar.numWaitingChests = nChests;
        }

		//---------------------------------------------------------------------
		private void updatePerksButton()
		{
			m_viewBottomBar.numUpgradablePerks = GameContext.Get.perksManager.upgradablePerksNum();
		}

		//---------------------------------------------------------------------
		private void updateExtEventsButton()
		{
			m_viewBottomBar.numExtEventRewards = PlayerInfo.Get.extEventsRewardsNum;
			m_viewBottomBar.extEventHighlighted = GameContext.Get.extEventsManager.isIconHighlighted;
		}

		//---------------------------------------------------------------------
		private void updateRewardedAdsButton()
		{
			// The same placement name is passed to show when the REWARDED_ADS button is clicked.
			bool show = GameContext.Get.adNetwork.isAvailable("hud_icon");
			m_viewBottomBar.rewardedAdsVisible = show;
		}

		private void updateSubscriptionButton()
		{
			// Visible when there is no current subscription or the current one is not active.
			m_viewBottomBar.subscriptionVisible = Subscription.currentActive == null || !Subscription.currentActive.isActive();
		}


		//---------------------------------------------------------------------
		private void hideProfileButtonTooltip()
		{
		}

		//---------------------------------------------------------------------
		private void hideTournamentButtonTooltip()
		{
			if (bottomBarTooltip != null)
			{
				bottomBarTooltip.visible = false;
			}
		}

		//---------------------------------------------------------------------
		private void onPlayerProfileWidgetAction(ViewPlayerProfileWidget.UserAction action)
        {
			// Only CLICK is handled, and it opens the local player's own profile.
			if (action.action == ViewPlayerProfileWidget.UserAction.EAction.CLICK)
			{
				if (ShouldAcceptInput())
				{
					UpdateLastInputTimestamp();

					showPlayerProfile(PlayerInfo.Get.profile.PortalId);

				}
			}
		}

		private void onBottomBarAction(ViewBottomBar.UserAction action)
        {
            // Bottom-bar clicks are dropped while this state is frozen or the input throttle
            // rejects them.
            if (!isFrozen() && ShouldAcceptInput()) {
                UpdateLastInputTimestamp();

                switch (action.action)
                {
                    case ViewBottomBar.UserAction.EAction.RANKING:
						pushState<StateMainRanking>();
                        break;

                    case ViewBottomBar.UserAction.EAction.TOURNAMENT:
						onClickTournament();
                        break;

                    case ViewBottomBar.UserAction.EAction.SHOP:
						onClickShop();
                        break;

                    case ViewBottomBar.UserAction.EAction.CHAMPIONSHIP:
						onClickChampionship();
                        break;

                    case ViewBottomBar.UserAction.EAction.DAILY_QUEST:
						onClickDailyQuest();
                        break;

                    case ViewBottomBar.UserAction.EAction.CONTINUE:
						onClickContinue();
                        break;

                    case ViewBottomBar.UserAction.EAction.OFFERPACK:
						onClickOfferpackPack();
                        break;

					case ViewBottomBar.UserAction.EAction.LICENCE_OFFERPACK:
						onClickLicenceOfferpack();
						break;

					case ViewBottomBar.UserAction.EAction.CHESTS:
						pushState<DisplayBuyChest>(new StartParameterDisplayBuyChest());
						break;

					case ViewBottomBar.UserAction.EAction.PERKS:
						// Opens the same state as the shop, but with slot equipping and perk
						// upgrades enabled.
						pushState<DisplayWeaponUpgrades>(new StartParameterDisplayWeaponUpgrade
						{
							region = currentRegion(),
							equipToSlot = true,
							allowChangingRegions = true,
							showPerkUpgrades = true
						});
						break;
					case ViewBottomBar.UserAction.EAction.DUEL:
						pushState<StateJoinDuel>();
						break;
					case ViewBottomBar.UserAction.EAction.REWARDED_ADS:
						var ad = GameContext.Get.adNetwork;
						ad.show("hud_icon");
						break;
					case ViewBottomBar.UserAction.EAction.SUB:
						pushState<StateDisplayBuyGold>();
						break;
					case ViewBottomBar.UserAction.EAction.EXT_EVENTS:
						pushState<StateExtEventsList>();
						break;
                }
            }
        }

		//---------------------------------------------------------------------
		private Region currentRegion()
		{
			// Falls back to the initial region when the current map path has none.
			Region region = PlayerInfo.Get.mapNavigation.currentPath.region;
			if(region == null)
				region = Region.initialRegion;
			return region;
		}

		//---------------------------------------------------------------------
		private void onClickShop()
		{
			Region region = currentRegion();
			pushState<DisplayWeaponUpgrades>(new StartParameterDisplayWeaponUpgrade
			{
				region = region,
				allowChangingRegions = true
			});
		}

		//---------------------------------------------------------------------
		private void onClickChampionship()
		{
			// Reset attention after click, we got the message
			GameContext.Get.verboseVariables.setBool("VARIABLE_DIRECT_USER_ATTENTION_TO_CHAMPIONSHIPS", false);

			pushState<StateDisplayCurrentChampionship>();
		}

		//---------------------------------------------------------------------
		private void onClickDailyQuest()
		{
			pushState<StateDisplayDailyQuest>();
		}

		//---------------------------------------------------------------------
		private void onClickOfferpackPack()
		{
			OfferpacksManager offerpacksMngr = GameContext.Get.offerpacksManager;
			offerpacksMngr.showOfferpack(offerpacksMngr.getMinTimeOfferpackId(false));
		}

		//---------------------------------------------------------------------
		private void onClickLicenceOfferpack()
		{
			OfferpacksManager offerpacksMngr = GameContext.Get.offerpacksManager;
			offerpacksMngr.showOfferpack(offerpacksMngr.getMinTimeOfferpackId(true));
		}

		//---------------------------------------------------------------------
		private void onClickTournament()
        {
            // Reset attention after click, we got the message
            GameContext.Get.verboseVariables.setBool("VARIABLE_DIRECT_USER_ATTENTION_TO_TOURNAMENTS", false);

			// update tournament info
			pushState<StateWait>();
			// The StateWait pushed above is popped by OnReadTournamentInfo when this read
			// completes.
			GameContext.Get.tournamentManager.readInfo(OnReadTournamentInfo);
        }

        private void onClickPromotion()
        {
			pushState<StateDisplayBuyGold>(new StartParameterStateDisplayBuyGold());
        }

        private void OnReadTournamentInfo(TournamentManager tournamentManager)
        {
			// Removes the StateWait, then shows the ranking if a tournament exists or the
			// selection screen if not.
			popCurrentState();
            if (tournamentManager.hasTournament())
                pushState<StateDisplayTournamentRanking>(new StateParameterDisplayTournament() { mngr = tournamentManager});
            else
                pushState<StateSelectTournament>(new StateParameterSelectTournament() { mngr = tournamentManager });
        }

        //---------------------------------------------------------------------
        private void showPlayerProfile(string playerId)
        {
			// Requests are ignored while frozen. Otherwise a StateWait covers the query and
			// onReceivePlayerProfile pops it.
			if (!isFrozen())
			{
				pushState<StateWait>();

				var message = new MessageRequestPlayerProfile(playerId, onReceivePlayerProfile);
				Network.AskQuery(message);
			}
        }

        //---------------------------------------------------------------------
        private void showSendGift(Profile playerObject)
        {
            if (!isFrozen()) {
                pushState<StateDisplayGifts>(new StartParameterGifts {
                    recipient = playerObject,
                });
            }
        }

        private void onReceivePlayerProfile(ClientSidePlayerProfileResponse response)
        {
			popCurrentState();

			pushState<StateShowPlayerProfile>(new StateShowPlayerProfile.StateStartParameter
			{
				profileParameters = response
			});
        }

		//---------------------------------------------------------------------
		private void OnReadNewMail(PlayerMailbox mailbox)
		{
			handleMailboxMessages();
		}

		//---------------------------------------------------------------------
		private void handleMailboxMessages()
		{
			// Only one category is handled per call, with championship rewards first. The
			// first-run download happens only when no reward message is waiting, so m_firstRun
			// stays true until such a pass.
			if (GameContext.Get.mailbox.hasMessageOfType(typeof(PlayerMailbox.MessageReceivedChampionshipRewards)))
			{
				handleChampionshipRewardsMessages();
			}
			else if (GameContext.Get.mailbox.hasMessageOfType(typeof(PlayerMailbox.MessageReceivedTournamentRewards)))
			{
				handleTournamentMessages();
			}
			else if (m_firstRun)
			{
				m_firstRun = false;
				GameContext.Get.getChampionshipsInfoDownloader().downloadInfo(handleStarterpackOrChampionshipNews, false);
			}
		}

		//---------------------------------------------------------------------
		private void handleChampionshipRewardsMessages()
		{
			List<PlayerMailbox.MessageReceivedChampionshipRewards> messages = GameContext.Get.mailbox.getMessagesOfType<PlayerMailbox.MessageReceivedChampionshipRewards>();

			if (messages.Count > 0)
			{
				pushState<StateDisplayReceivedChampionshipRewards>(new StartParameterStateDisplayChampionshipRewards { messages = messages });
			}
		}

		//---------------------------------------------------------------------
		private void handleTournamentMessages()
		{
			List<PlayerMailbox.MessageReceivedTournamentRewards> messages = GameContext.Get.mailbox.getMessagesOfType<PlayerMailbox.MessageReceivedTournamentRewards>();
			if (messages.Count > 0)
			{
				pushState<StateDisplayReceivedTournamentRewards>(new StartParameterStateDisplayTournamentRewards { messages = messages });

			}
		}

		//---------------------------------------------------------------------
		private void handleStarterpackOrChampionshipNews(ModelChampionshipsInfo info)
		{
			// An offer pack with a notification takes precedence, and is opened only if no popup
			// lock is held. Otherwise, if the setting is on and the current championship has
			// started, the news is flagged for showStartupPopups to show.
			if (GameContext.Get.offerpacksManager.getOfferpackWithNotification(true) != null)
			{
				if (GameContext.Get.lockPopupsAutoDisplay == 0)
					showOfferpackWhenNecessary();
			}
			else if (ModelSettings.get.getBool("showChampionshipInviteWindow", false) && info.current != null &&
			   info.current.hasStarted())
			{
				GameContext.Get.showChampionshipNews = true;
			}
		}

		//---------------------------------------------------------------------
		public void showOfferpackWhenNecessary()
		{
			GameContext.Get.offerpacksManager.showOfferpackIfNecessary();
		}

		//---------------------------------------------------------------------
		private void showChampionshipsNewsWindow()
		{
			// The minimum level defaults to 5 when the setting is absent.
			if (PlayerInfo.Get.expLevel.Num >= ModelSettings.get.getInt("minChampionshipsLevel", 5))
			{
				pushState<StateDisplayNewsInfoWindow>(new ParameterDisplayNewsInfoWindow
				{
					m_mainHeaderText = Common.GetText("news.info.window.main.header"),
					m_header1Text = Common.GetText("news.info.window.header1"),
					m_header2Text = Common.GetText("news.info.window.header2"),
					m_descText = Common.GetText("news.info.championships.window.desc"),
					m_actionButtonText = Common.GetText("news.info.window.button.text"),
					m_onClickOK = goToChampionship,
					m_onClickReturn = closeNewsInfoWindow
				});

				// The lock is taken after the push and keeps other automatic popups from opening
				// over the news window.
				GameContext.Get.lockPopupsAutoDisplay++;
			}
		}

		//---------------------------------------------------------------------
		protected void showStarterPackWindow()
		{
			pushState<StateDisplayStarterPack>();
		}

		//---------------------------------------------------------------------
		private void goToChampionship()
		{
			if (ShouldAcceptInput())
			{
				UpdateLastInputTimestamp();

				// The news window is popped first, so the championship state takes its place
				// instead of stacking on it.
				closeNewsInfoWindow();
				pushState<StateDisplayCurrentChampionship>();
			}
		}

		//---------------------------------------------------------------------
		private void closeNewsInfoWindow()
		{
			popCurrentState();
		}
	}

}
