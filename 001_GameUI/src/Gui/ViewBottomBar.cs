/*
 * Drives the main menu's bottom bar. Each button click becomes a UserAction delivered through
 * onUserAction, and buttons that carry an Animator deliver it only after their entry animation
 * finishes. Owners push state in through setters that toggle badges, feature wrappers and
 * countdown timers. The constructor wires the clicks, subscribes to the player profile and
 * refreshes championship visibility once, and dispose drops that subscription. Five ViewTimer
 * instances wrap the injected timer prefabs and keep their own second counts.
 */
using UnityEngine;
using UnityEngine.UI;


namespace Gui
{
	public class ViewBottomBar : ViewBase<ViewConnectorBottomBar>
	{
		public class UserAction
		{
			public enum EAction { SHOP, MAIL, RANKING, TOURNAMENT, CHAMPIONSHIP, DAILY_QUEST, CONTINUE, OFFERPACK, LICENCE_OFFERPACK, CHESTS, PERKS, DUEL, SUB, EXT_EVENTS, REWARDED_ADS };

			public EAction action;

			public UserAction(EAction action)
			{
				this.action = action;
			}
		}

		public delegate void OnUserAction(UserAction action);
		/// <summary>
		/// Receives every bottom-bar click; while it is null, onButtonClick drops clicks silently.
		/// </summary>
		public OnUserAction onUserAction;

		private ViewTimer m_timerTournament;
		private ViewTimer m_timerChampionship;
		private ViewTimer m_timerDailyQuest;
		private ViewTimer m_timerOfferpack;
		private ViewTimer m_timerLicenceOfferpack;

		/// <summary>
		/// Wires clicks first so every mapped button reports through onUserAction. It then calls
		/// onProfileChange with the current profile so the championship wrapper matches the present
		/// level without waiting for a change. The external-events button stays hidden unless
		/// extEventsEnabled is true, with false as getBool's fallback.
		/// </summary>
		public ViewBottomBar() : base("GUI/BottomBar/BottomBar")
		{
			// register events
			addClickListeners();

			connector.buttonChangePanelPosition.onClick.AddListener(changePanelPosition);

			// observe player info
			Model.PlayerInfo.Get.profile.addListener(onProfileChange);

			// update profile
			onProfileChange(Model.PlayerInfo.Get.profile); // refresh gui

			// timers
			m_timerTournament = new ViewTimer(connector.timerTournament.injectedInstance.GetComponent<ViewConnectorTimer>());
			m_timerChampionship = new ViewTimer(connector.timerChampionship.injectedInstance.GetComponent<ViewConnectorTimer>());
			m_timerDailyQuest = new ViewTimer(connector.timerDailyQuest.injectedInstance.GetComponent<ViewConnectorTimer>());
			m_timerOfferpack = new ViewTimer(connector.timerOfferpack.injectedInstance.GetComponent<ViewConnectorTimer>());
			m_timerLicenceOfferpack = new ViewTimer(connector.timerLicenceOfferpack.injectedInstance.GetComponent<ViewConnectorTimer>());

			connector.buttonExtEvents.gameObject.SetActive(Model.ModelSettings.get.getBool("extEventsEnabled", false));
		}

		public override void dispose()
		{
			// Unsubscribes before the base dispose so the profile no longer calls onProfileChange
			// on this view afterwards.
			Model.PlayerInfo.Get.profile.removeListener(onProfileChange);
			base.dispose();
		}

		public UnityEngine.UI.Button tournamentButton { get { return connector.buttonTournament; } }
		public UnityEngine.UI.Button championshipButton { get { return connector.buttonChampionship; } }
		public UnityEngine.UI.Button dailyQuestButton { get { return connector.buttonDailyQuest; } }
		public UnityEngine.UI.Button chestButton { get { return connector.buttonChests; } }

		/// <summary>
		/// These are write-only: they toggle the button GameObjects and nothing reads the state
		/// back.
		/// </summary>
		public bool offerpackVisible { set { connector.buttonOfferpack.gameObject.SetActive(value); } }
		public bool licenceOfferpackVisible { set { connector.buttonLicenceOfferpack.gameObject.SetActive(value); } }
		public bool subscriptionVisible { set { connector.buttonSubscription.gameObject.SetActive(value); } }

		public int offerpackSeconds { get { return m_timerOfferpack.seconds; } set { m_timerOfferpack.seconds = value; } }
		public int licenceOfferpackSeconds { get { return m_timerLicenceOfferpack.seconds; } set { m_timerLicenceOfferpack.seconds = value; } }

		public bool tournamentsVisible
		{
			get { return connector.tournamentWrapper.gameObject.activeSelf; }
			set { connector.tournamentWrapper.gameObject.SetActive(value); }
		}

		public int tournamentSecondsToFinish { get { return m_timerTournament.seconds; } set { m_timerTournament.seconds = value; } }
		public int championshipSecondsToFinish { get { return m_timerChampionship.seconds; } set { m_timerChampionship.seconds = value; } }
		/// <summary>
		/// Besides updating the timer, this hides the whole daily-quest wrapper at 0 or below; for
		/// example, 3600 shows it and 0 hides it.
		/// </summary>
		public int dailyQuestSecondsToFinish { get { return m_timerDailyQuest.seconds; } set { 
				m_timerDailyQuest.seconds = value; 
				connector.dailyQuestsWrapper.transform.gameObject.SetActive(value > 0);
			} }

		public bool duelVisible
		{
			get { return connector.duelWrapper.gameObject.activeSelf; }
			set { connector.duelWrapper.gameObject.SetActive(value); }
		}

		public bool rewardedAdsVisible
		{
			set { connector.buttonRewardedAds.gameObject.SetActive(value); }
		}

		public int numWaitingChests
		{
			set
			{
				connector.textNumChests.text = value.ToString();
				// The count text is written even when the badge is hidden, because only positive
				// counts show the badge.
				connector.goNumChests.SetActive(value > 0);
			}
		}

		/// <summary>
		/// The value is unsigned, so the badge hides only at exactly 0.
		/// </summary>
		public uint numUpgradablePerks
		{
			set
			{
				connector.upgradablePerks.text = value.ToString();
				connector.goUpgradablePerks.SetActive(value != 0);
			}
		}

		public int numSummaryNotification
		{
			set
			{
				connector.summmaryNotification.text = value.ToString();
				connector.goSummaryNotification.SetActive(value > 0);
			}
		}

		public int numOfferpacksNotifications
		{
			set
			{
				connector.offerpackNotification.text = value.ToString();
				connector.goOfferpackNotification.SetActive(value > 0);
			}
		}

		public bool extEventHighlighted
		{
			set
			{
				connector.extEventsHighlightedIcon.SetActive(value);
				connector.extEventsNormalIcon.SetActive(!value);
			}
		}

		public int numExtEventRewards
		{
			set
			{
				connector.goExtEventsNotification.SetActive(value > 0);
				// At 0 or below the text keeps its old value, since the badge is hidden then.
				if (value > 0)
					connector.extEventsNotification.text = value.ToString();
			}
		}

		/// <summary>
		/// The badge text is always "1"; the argument only shows or hides it, as in
		/// numTournamentsInfo and numDailyQuestInfo.
		/// </summary>
		public void numChampionshipsInfo(bool visibleObject)
		{
			connector.championshipsNotification.text = "1";
			connector.goChampionshipsNotification.SetActive(visibleObject);
		}

		public void numTournamentsInfo(bool visibleObject) 
		{
			connector.tournamentsNotification.text = "1";
			connector.goTournamentsNotificiation.SetActive(visibleObject);
		}

		public void numDailyQuestInfo(bool visibleObject)
		{
			connector.textDailyQuestStatus.text = "1";
			connector.goDailyQuestStatus.SetActive(visibleObject);
		}

		/// <summary>
		/// Keeps the rewarded-ads button's anchored x and sets its anchored y to -400 when isUp,
		/// otherwise to -650.
		/// </summary>
		public void setVideoBtnVPosition(bool isUp)
		{
			if (isUp)
			{
				((RectTransform)connector.buttonRewardedAds.transform).anchoredPosition = new Vector2(((RectTransform)connector.buttonRewardedAds.transform).anchoredPosition.x, -400);
			}
			else
			{
				((RectTransform)connector.buttonRewardedAds.transform).anchoredPosition = new Vector2(((RectTransform)connector.buttonRewardedAds.transform).anchoredPosition.x, -650);
			}
		}
		
		// listeners
		private void onProfileChange(Model.Profile profile)
		{
			// Shows the championships once the experience level reaches minChampionshipsLevel,
			// with 5 as getInt's fallback: level 4 hides them and level 5 shows them.
			connector.championshipsWrapper.SetActive(Model.PlayerInfo.Get.expLevel.Num >= Model.ModelSettings.get.getInt("minChampionshipsLevel", 5));
		}

		// events
		private void addButtonListener(Button btn, UserAction.EAction action)
		{
		}

		private void addClickListeners()
		{
			// Each key must be a distinct, non-null Button, because the Dictionary initializer
			// throws on a duplicate or null key; a button only reports clicks if it has an entry
			// here.
			var buttonsActions = new System.Collections.Generic.Dictionary<Button, UserAction.EAction>() 
			{
				{ connector.buttonShop, UserAction.EAction.SHOP },
				{ connector.buttonMail, UserAction.EAction.MAIL },
				{ connector.buttonRanking, UserAction.EAction.RANKING },
				{ connector.buttonTournament, UserAction.EAction.TOURNAMENT },
				{ connector.buttonChampionship, UserAction.EAction.CHAMPIONSHIP },
				{ connector.buttonDailyQuest, UserAction.EAction.DAILY_QUEST },
				{ connector.buttonContinue, UserAction.EAction.CONTINUE },
				{ connector.buttonOfferpack, UserAction.EAction.OFFERPACK },
				{ connector.buttonLicenceOfferpack, UserAction.EAction.LICENCE_OFFERPACK },
				{ connector.buttonChests, UserAction.EAction.CHESTS },
				{ connector.buttonSubscription, UserAction.EAction.SUB },
                { connector.buttonRewardedAds, UserAction.EAction.REWARDED_ADS },
                { connector.buttonPerks, UserAction.EAction.PERKS },
				{ connector.buttonDuels, UserAction.EAction.DUEL },
				{ connector.buttonExtEvents, UserAction.EAction.EXT_EVENTS },
			};
			foreach (var buttonAction in buttonsActions)
			{
				// Copied into locals so each lambda keeps its own action and Animator; the
				// Animator is looked up once, when the listener is wired, not on each click.
				var action = buttonAction.Value;
				var animator = buttonAction.Key.GetComponent<Animator>();
				buttonAction.Key.onClick.AddListener(() =>
				{
					// Animated buttons report only after their "enter" animation finishes; the
					// rest report at once.
					if (animator != null)
					{
						playRankingsAnimation(animator, () =>
						{
							onButtonClick(action);
						});
					}
					else
					{
						onButtonClick(action);
					}
				});
			}
		}

		private void onButtonClick(UserAction.EAction buttonAction)
		{
			if (onUserAction != null)
				onUserAction(new UserAction(buttonAction));
		}

		/// <summary>
		/// Only fires the "swap" trigger; the direction of the move is left to the left bar's
		/// animator.
		/// </summary>
		public void changePanelPosition()
		{
			connector.leftBarAnim.SetTrigger("swap");
		}
		
		/// <summary>
		/// Serves every animated bottom-bar button, not just rankings. It sets the "start" trigger,
		/// clears the helper's callbacks on that animator, then registers callback for when "enter"
		/// finishes, so an earlier click's callback is not left registered beside the new one.
		/// </summary>
		void playRankingsAnimation(Animator anim, EnhancedAnimationController.AnimationAction callback)
		{
			if (anim != null)
			{
				anim.SetTrigger("start");
				AnimationsHelper.clearCallbacks(anim);
				AnimationsHelper.addAnimationCallback(anim, new EnhancedAnimationController.AnimationCallback("enter", EnhancedAnimationController.AnimationPoint.FINISH, callback));
			}
		}
		
	} // class
}
