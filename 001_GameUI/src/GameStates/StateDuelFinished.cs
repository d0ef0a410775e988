/*
 * Runs the screen shown after a duel ends. It waits for the duel to close, then waits for the
 * result message in the mailbox, then lets the player act on that result. `m_mode` moves through
 * those three stages: `update` polls each frame, and the `onDuelResponse` listener reacts to duel
 * manager changes. `switchMode` resets the polling clock on every change. `start` fills the view
 * from live duel info, from the most recent duel, or with placeholders. `start` must run before
 * `update`, and `finish` must run last, because it removes the listener and disposes the views
 * that `createUI` built.
 */
using System;
using System.Collections.Generic;
using BasicTypes;
using Duels;
using Gui;
using HuntingInfo;
using Items;
using Locations;
using Mailbox;
using Model;
using Sounds;
using UnityEngine;

namespace GameStates
{
	public class StateDuelFinished : LetsHuntState
	{
		/// <summary>
		/// Shared by every instance. `onClickReturn` reads it only when no result mail is pending.
		/// It hands the value to `ChooseRegion` and then clears it, so a set path is used once.
		/// </summary>
		public static ChooseRegion.GoToRegAndLocParameters pathToReturnTo = null;
		
		/// <summary>
		/// Seconds between mailbox read requests while waiting for the result mail, measured with
		/// `Time.realtimeSinceStartup`.
		/// </summary>
		private const float QUERY_DELAY = 2;

		/// <summary>
		/// Stages run in the listed order. A state can skip straight to `WAIT_FOR_RESULT_MAIL` when
		/// `start` finds no duel info.
		/// </summary>
		private enum EOperationMode
		{
			WAIT_FOR_DUEL_FINISH,	
			WAIT_FOR_RESULT_MAIL,
			WAIT_FOR_USER_ACTION,
		};

		private ViewDuelFinished m_view = null;
		private ViewBottomBarNextDuel m_viewBottomNext = null;
		private ViewDuelRewards m_viewDuelRewards = null;
		
		/// <summary>
		/// Set by `onVideoAdShown`; after that, the left-player summary no longer offers video ads.
		/// `start` does not clear it, so it holds for this object's lifetime.
		/// </summary>
		private bool m_rewardedAdSeen = false;
		
		private EOperationMode m_mode = EOperationMode.WAIT_FOR_DUEL_FINISH;
		private float m_lastQueryTime = 0f;
		/// <summary>
		/// Ensures the FINISHED duel state is sent at most once per `start`, even though
		/// `onDuelResponse` can see the RESULTS state many times.
		/// </summary>
		private bool m_sendStateFinish = false;

		/// <summary>
		/// Read each frame for `finishTime`, and for `showButtonNext` once the result arrives.
		/// </summary>
		private CustomStartParameter m_startParameters = null;

		/// <summary>
		/// Last result mail taken by `readAndAcceptDuelMail`. The two info buttons do nothing while
		/// it is null.
		/// </summary>
		private PlayerMailbox.MessageReceivedDuelResult m_theMail;
		
		public StateDuelFinished() 
		{
			background = EGuiBackground.NONE;
			name = "duel_finished";
		}

		/// <summary>
		/// Backdates the last query by `QUERY_DELAY`, so the next `update` with any elapsed time
		/// polls at once. Example: a switch at t=10 stores 8; an update at t=10.02 gives 2.02 &gt;
		/// 2, so it reads mail.
		/// </summary>
		private void switchMode(EOperationMode mode)
		{
			m_mode = mode;
			float now = Time.realtimeSinceStartup;
			m_lastQueryTime = now - QUERY_DELAY;
		}
		
		protected override bool isTopbarOn()
		{
			return false;
		}
		
		/// <summary>
		/// Per-run fields are reset before `base.start`. `createUI` must precede `showUI`, which
		/// dereferences `m_view`. The listener added here is removed in `finish`.
		/// </summary>
		public override void start(SimpleStateMachine.StartParameter parameter)
		{
			m_mode = EOperationMode.WAIT_FOR_DUEL_FINISH;
			m_sendStateFinish = false;
			m_theMail = null;

			m_startParameters = parameter as CustomStartParameter;
			
			base.start(parameter);
			
			m_showInvasiveNotifications = true;
			createUI();
			showUI();

			GameContext.Get.duelManager.addPermanentListener(onDuelResponse);
			SoundsManager.Get.unpauseMusic();

			// if there's still a duel info inside the duel manager, refresh the ui 
			// using duel info, otherwise try to refresh using most recent finished
			// duel
			ModelDuelInfo info = null;
			
			if(GameContext.Get.duelManager.hasDuel())
				info = GameContext.Get.duelManager.duelInfo;				
			else
				info = GameContext.Get.duelManager.getRecentDuel();
				
			// With no duel info at all, the view shows placeholders and polling for the result
			// mail starts immediately.
			if(info != null)
			{
				// If the info came from `getRecentDuel`, `hasDuel` is false, so the first `update`
				// moves on to `WAIT_FOR_RESULT_MAIL`.
				switchMode(EOperationMode.WAIT_FOR_DUEL_FINISH);
				refreshViewFromDuelInfo(info);							
			}
			else
			{
				switchMode(EOperationMode.WAIT_FOR_RESULT_MAIL);
				refreshViewFromNothing();
			}
		}

		/// <summary>
		/// The listener is removed before the views are disposed, so a late duel callback cannot
		/// refresh a view that `disposeUI` has nulled.
		/// </summary>
		public override void finish()
		{
			GameContext.Get.duelManager.removePermanentListener(onDuelResponse);

			disposeUI();
			base.finish();
		}
		
		/// <summary>
		/// `unfreeze` and `unhide` call `showUI`, which recomputes bottom-bar visibility from the
		/// current mode instead of restoring the old value.
		/// </summary>
		public override void freeze()
		{
			hideUI();
			base.freeze();
		}
		
		public override void unfreeze()
		{
			base.unfreeze();
			showUI();
		}
		
		public override void hide()
		{
			base.hide();
			hideUI();
		}
		
		public override void unhide()
		{
			showUI();
			base.unhide();
		}

		/// <summary>
		/// The countdown is the `miniGameCountdownToEnd` setting (default 20) minus whole seconds
		/// since `finishTime`. Example: 7.6 s elapsed truncates to 7 and shows 13. After 21 s the
		/// value is -1, so the number hides and the rotator shows. Both hide once the result is
		/// shown.
		/// </summary>
		private void refreshDuelWaitCounter()
		{
			float flNow = Time.realtimeSinceStartup;
			float flDiff = flNow - m_startParameters.finishTime;
			
			int flMaxSegs = ModelSettings.get.getInt("miniGameCountdownToEnd", 20);
				
			int runeTime = flMaxSegs - (int)flDiff;
			
			if(m_mode == EOperationMode.WAIT_FOR_USER_ACTION)
			{
				m_view.connector.goBackgroundCountdown.gameObject.SetActive(false);
				m_view.connector.goDeerRotator.gameObject.SetActive(false);
			}
			else if(runeTime < 0)
			{
				m_view.connector.goBackgroundCountdown.gameObject.SetActive(false);
				m_view.connector.goDeerRotator.gameObject.SetActive(true);
			}
			else
			{
				m_view.connector.textCountdown.text = runeTime.ToString();
				m_view.connector.goBackgroundCountdown.gameObject.SetActive(true);
				m_view.connector.goDeerRotator.gameObject.SetActive(false);
			}
		}

		/// <summary>
		/// Tells the rewards view whether the next-duel bar is on screen, so it can place itself
		/// around the bar.
		/// </summary>
		private bool moveDuelRewards()
		{
			return m_viewBottomNext != null && m_viewBottomNext.visible;
		}
		
		public override void update()
		{
			base.update();

			// The rewards view is created or refreshed every frame, so the field may change
			// between frames.
			m_viewDuelRewards = ViewDuelRewards.createOrRefresh(onClickRewardInfo, moveDuelRewards());

			refreshDuelWaitCounter();
			
			if(m_mode == EOperationMode.WAIT_FOR_DUEL_FINISH)
			{
				// Both info buttons stay greyed until the result mail is shown. Their click
				// handlers also return early while `m_theMail` is null.
				m_view.leftButtonGrayscale.grayscale = 1f;
				m_view.rightButtonGrayscale.grayscale = 1f;

				if(!GameContext.Get.duelManager.hasDuel())
					switchMode(EOperationMode.WAIT_FOR_RESULT_MAIL);
			}
			else if(m_mode == EOperationMode.WAIT_FOR_RESULT_MAIL)
			{
				m_view.leftButtonGrayscale.grayscale = 1f;
				m_view.rightButtonGrayscale.grayscale = 1f;

				// Each frame checks the local mailbox first, and asks the server for mail at most
				// once per `QUERY_DELAY`.
				PlayerMailbox.MessageReceivedDuelResult mail = readAndAcceptDuelMail();

				if(mail != null)
				{
					refreshViewFromMail(mail);
					
					// The next-duel bar appears only if the caller asked for it in the start
					// parameters.
					if(m_startParameters.showButtonNext)
						m_viewBottomNext.visible = m_startParameters.showButtonNext;
					
					switchMode(EOperationMode.WAIT_FOR_USER_ACTION);
				}
				else
				{
					float now = Time.realtimeSinceStartup;
					if(now - m_lastQueryTime > QUERY_DELAY)
					{
						m_lastQueryTime = now;
						// Only requests a read. A result that arrives is found by
						// `readAndAcceptDuelMail` on a later frame.
						GameContext.Get.mailbox.readMail(null);
					}
				}
				respondToMail();
			}
			else
			{
				// Once a result is shown, the grey filter is removed so the buttons look active.
				m_view.leftButtonGrayscale.grayscale = 0f;
				m_view.rightButtonGrayscale.grayscale = 0f;
			}

			if(GameContext.Get.duelManager.hasDuel())
			{
			}
		}
		
		
		public override bool shouldStateRespondToMail() {
			return true;
		}
		
		#region UI

		/// <summary>
		/// Wires the three view buttons. The next-duel bar starts hidden and becomes visible only
		/// after a result mail is shown.
		/// </summary>
		private void createUI()
		{
			m_view = new ViewDuelFinished();

			m_view.connector.buttonLeftInfo.onClick.AddListener(onClickLeftInfo);
			m_view.connector.buttonRightInfo.onClick.AddListener(onClickRightInfo);
			m_view.connector.buttonBack.onClick.AddListener(onClickReturn);

			m_viewBottomNext = new ViewBottomBarNextDuel(onClickNextDuel);
			m_viewBottomNext.visible = false;

			m_viewDuelRewards = ViewDuelRewards.createOrRefresh(onClickRewardInfo, moveDuelRewards());
		}
		
		/// <summary>
		/// Each view is disposed and nulled on its own, so this works even if some views were never
		/// created.
		/// </summary>
		private void disposeUI()
		{
			if(m_viewBottomNext != null)
			{
				m_viewBottomNext.dispose();
				m_viewBottomNext = null;
			}

			if(m_view != null)
			{
				m_view.dispose();
				m_view = null;
			}
			
			if(m_viewDuelRewards != null)
			{
				m_viewDuelRewards.dispose();
				m_viewDuelRewards = null;
			}
		}
		
		/// <summary>
		/// `m_viewDuelRewards` can be null after `createOrRefresh`, hence the check before setting
		/// visibility.
		/// </summary>
		private void showUI()
		{
			m_view.visible = true;
			m_viewBottomNext.visible = m_mode == EOperationMode.WAIT_FOR_USER_ACTION && m_startParameters.showButtonNext;

			m_viewDuelRewards = ViewDuelRewards.createOrRefresh(onClickRewardInfo, moveDuelRewards());
			if(m_viewDuelRewards != null)
				m_viewDuelRewards.visible = true;
		}
		
		private void hideUI()
		{
			m_view.visible = false;
			m_viewBottomNext.visible = false;
			
			if(m_viewDuelRewards != null)
				m_viewDuelRewards.visible = false;
		}

		/// <summary>
		/// Takes only the first pending duel result, stores it in `m_theMail` and accepts it.
		/// Several queued results are therefore shown one per call. With none pending it returns
		/// null and leaves `m_theMail` unchanged.
		/// </summary>
		private PlayerMailbox.MessageReceivedDuelResult readAndAcceptDuelMail()
		{
			var duelResults = GameContext.Get.mailbox.getMessagesOfType<PlayerMailbox.MessageReceivedDuelResult>();
			if (duelResults.Count > 0)
			{
				m_theMail = duelResults[0];
				GameContext.Get.mailbox.acceptMessage(m_theMail.id, null);
				
				return m_theMail;
			}

			return null;
		}
		
		/// <summary>
		/// If another result mail is pending, it is shown instead of leaving, and a later click
		/// takes the next one. With none left, the stack unwinds to `ChooseRegion` and the
		/// join-duel state is pushed.
		/// </summary>
		private void onClickNextDuel(ViewBottomBarNextDuel.UserAction action)
		{
			if(ShouldAcceptInput())
			{
				UpdateLastInputTimestamp();

				PlayerMailbox.MessageReceivedDuelResult mail = readAndAcceptDuelMail();

				if(mail != null)
				{
					refreshViewFromMail(mail);
					switchMode(EOperationMode.WAIT_FOR_USER_ACTION);
				}
				else
				{
					popStatesUntil<ChooseRegion>();
					pushState<StateJoinDuel>();
				}
			}
		}

		/// <summary>
		/// Like next-duel, a pending result is shown first. This handler does not check
		/// `ShouldAcceptInput`. On leaving, a stored return path is scheduled once.
		/// </summary>
		protected override void onClickReturn()
		{
			PlayerMailbox.MessageReceivedDuelResult mail = readAndAcceptDuelMail();

			if(mail != null)
			{
				refreshViewFromMail(mail);
				switchMode(EOperationMode.WAIT_FOR_USER_ACTION);
			}
			else
			{
				popStatesUntil<ChooseRegion>();

				if (pathToReturnTo != null)
				{
					ChooseRegion.scheduleGoToRegionAndLocation(pathToReturnTo);
					pathToReturnTo = null;
				}
			}
		}
		
		/// <summary>
		/// Placeholder view: the player's own profile on the left, unknown scores and opponent on
		/// the right, with all gear and prizes hidden.
		/// </summary>
		private void refreshViewFromNothing()
		{
			m_view.setLeftPlayerBlends(0f);
			m_view.setRightPlayerBlends(1f);
			m_view.setTitleBlends(0f);

			m_view.connector.textTitle.text = string.Empty;
			m_view.nameLeftPlayer = PlayerInfo.Get.profile.Username;
			m_view.eloLeftPlayer = EloFormat.eloToString(PlayerInfo.Get.profile.elo);
			m_view.leftDeltaElo = string.Empty;
			m_view.leftScore = "?.??";
			m_view.rightScore = "?.??";
			m_view.nameRightPlayer = "----";
			m_view.eloRightPlayer = "????";
			m_view.rightDeltaElo = string.Empty;

			m_view.hideLeftPrizes();
			m_view.hideRightPrizes();

			GuiUtils.setFlag(m_view.connector.iconLeftFlag, PlayerInfo.Get.profile.country);

			setupLeftWeaponAmmoBaitPerks(null, null, null, null);
			setupRightWeaponAmmoBaitPerks(null, null, null, null);
		}

		/// <summary>
		/// The left score comes from the duel info. The right score is summed from the duel
		/// history. Opponent gear stays hidden until the result mail arrives. Left prizes come from
		/// the start parameters.
		/// </summary>
		private void refreshViewFromDuelInfo(ModelDuelInfo info)
		{
			// The player's index is 0 when `players[0]` has their `PortalId`, otherwise 1. The
			// opponent is always the other index.
			int mePlayer = (info.players[0].profile.PortalId == PlayerInfo.Get.profile.PortalId) ? 0 : 1;

			ModelDuelInfo.PlayerDescription pmePlayer = info.players[mePlayer];
			ModelDuelInfo.PlayerDescription opPlayer = info.players[1 - mePlayer];
			
			m_view.setLeftPlayerBlends(0f);
			m_view.setRightPlayerBlends(1f);
			m_view.setTitleBlends(0f);

			m_view.connector.textTitle.text = string.Empty;
			m_view.nameLeftPlayer = pmePlayer.profile.Username;
			m_view.eloLeftPlayer = EloFormat.eloToString(pmePlayer.profile.elo);
			m_view.leftDeltaElo = string.Empty;
			m_view.leftScore = pmePlayer.score.ToString("0.00");
			m_view.rightScore = calculateOpponentScoreFromHistory(opPlayer.profile.PortalId, GameContext.Get.duelManager.getHistory(info.idDuel)).ToString("0.00");
			m_view.nameRightPlayer = opPlayer.profile.Username;
			m_view.eloRightPlayer = EloFormat.eloToString(opPlayer.profile.elo);
			m_view.rightDeltaElo = string.Empty;
			m_view.location = info.location;

			m_view.hideLeftPrizes();
			m_view.hideRightPrizes();

			fillPrizes(m_view.connector.totalLeftPrizes, m_startParameters.leftPlayerRewards);

			GuiUtils.setFlag(m_view.connector.iconLeftFlag, pmePlayer.profile.country);
			GuiUtils.setFlag(m_view.connector.iconRightFlag, opPlayer.profile.country);

			setupLeftWeaponAmmoBaitPerks(pmePlayer.weapon, pmePlayer.ammo, pmePlayer.bait, pmePlayer.perks);
			setupRightWeaponAmmoBaitPerks(null,null,null,null);
		}
		
		/// <summary>
		/// Every left-side element is hidden first, so stale data from a previous fill never shows.
		/// Perks are shown only when a weapon exists, and `perks` must then be non-null. At most as
		/// many perks as slots are shown: 5 perks with 3 slots shows 3, and null entries leave
		/// their slot hidden.
		/// </summary>
		private void setupLeftWeaponAmmoBaitPerks(Weapon weapon, Ammo ammo, FreeHuntBuff bait, List<Perk> perks)
		{
			m_view.hideLeftPerks();
			m_view.connector.spriteLeftWeapon.gameObject.SetActive(false);
			
			if(weapon != null)
			{
				m_view.connector.spriteLeftWeapon.gameObject.SetActive(true);
				m_view.connector.spriteLeftWeapon.path = weapon.getPathToIconSlotHuge();

				int count = Math.Min(perks.Count, m_view.connector.leftPerks.Length);
				for(int i=0;i<count;i++)
				{
					if(perks[i] != null)
					{
						m_view.connector.leftPerks[i].gameObject.SetActive(true);
						m_view.connector.leftPerks[i].injectedInstance.GetComponent<ConnectorPerkMiniSlot>().fill(perks[i], true);
					}
				}
			}
			if(ammo != null)
			{
				m_view.connector.spriteLeftAmmo.path = ammo.getPathToMainIcon();
				m_view.connector.spriteLeftAmmo.gameObject.SetActive(true);
				
				// The tooltip is built when requested, from the `ammo` captured here.
				m_view.connector.spriteLeftAmmo.GetComponent<TooltipOwner>().createTooltip = () =>
				{
					ITooltip viewTooltipModel = new ViewTooltipWithDescription(ammo.Name, ammo.Description, GuiUtils.SortLayer.TOOLTIP);
                    return viewTooltipModel;
				};
			}
			else
				m_view.connector.spriteLeftAmmo.gameObject.SetActive(false);

			if(bait != null)
			{
				m_view.connector.spriteLeftBait.path = bait.getPathToMainIcon();
				m_view.connector.spriteLeftBait.gameObject.SetActive(true);
				
				m_view.connector.spriteLeftBait.GetComponent<TooltipOwner>().createTooltip = () =>
				{
					ITooltip viewTooltipModel = new ViewTooltipWithDescription(bait.Name, bait.Description, GuiUtils.SortLayer.TOOLTIP);
                    return viewTooltipModel;
				};
			}

			// A weapon alone does not keep the perk panel visible; it needs ammo, bait or a perk
			// list.
			if(ammo == null && bait == null && perks == null)
				m_view.connector.leftPerksParent.SetActive(false);
			else
				m_view.connector.leftPerksParent.SetActive(true);
		}
		
		/// <summary>
		/// Mirrors the left-side setup for the opponent's slots, and also hides the ammo sprite
		/// before filling.
		/// </summary>
		private void setupRightWeaponAmmoBaitPerks(Weapon weapon, Ammo ammo, FreeHuntBuff bait, List<Perk> perks)
		{

			m_view.hideRightPerks();
			m_view.connector.spriteRightWeapon.gameObject.SetActive(false);
			m_view.connector.spriteRightAmmo.gameObject.SetActive(false);
			
			if(weapon != null)
			{
				m_view.connector.spriteRightWeapon.gameObject.SetActive(true);
				m_view.connector.spriteRightWeapon.path = weapon.getPathToIconSlotHuge();

				int count = Math.Min(perks.Count, m_view.connector.rightPerks.Length);
				for(int i=0;i<count;i++)
				{
					if(perks[i] != null)
					{
						m_view.connector.rightPerks[i].gameObject.SetActive(true);
						m_view.connector.rightPerks[i].injectedInstance.GetComponent<ConnectorPerkMiniSlot>().fill(perks[i], true);
					}
				}
			}
			if(ammo != null)
			{
				m_view.connector.spriteRightAmmo.path = ammo.getPathToMainIcon();
				m_view.connector.spriteRightAmmo.gameObject.SetActive(true);
				
				m_view.connector.spriteRightAmmo.GetComponent<TooltipOwner>().createTooltip = () =>
				{
					ITooltip viewTooltipModel = new ViewTooltipWithDescription(ammo.Name, ammo.Description, GuiUtils.SortLayer.TOOLTIP);
                    return viewTooltipModel;
				};
			}
			else
				m_view.connector.spriteRightAmmo.gameObject.SetActive(false);

			if(bait != null)
			{
				m_view.connector.spriteRightBait.path = bait.getPathToMainIcon();
				m_view.connector.spriteRightBait.gameObject.SetActive(true);
				
				m_view.connector.spriteRightBait.GetComponent<TooltipOwner>().createTooltip = () =>
				{
					ITooltip viewTooltipModel = new ViewTooltipWithDescription(bait.Name, bait.Description, GuiUtils.SortLayer.TOOLTIP);
                    return viewTooltipModel;
				};
			}

			if(ammo == null && bait == null && perks == null)
				m_view.connector.rightPerksParent.SetActive(false);
			else
				m_view.connector.rightPerksParent.SetActive(true);
		}

		/// <summary>
		/// Sums the points of the hunted animals. A null or empty list gives 0.
		/// </summary>
		private float calculateMyScoreFromAnimals(List<HuntedAnimalForSummary> animals)
		{
			float score = 0f;

			if(animals != null)
			{
				for(int i=0; i<animals.Count; i++)
					score += animals[i].description.points;
			}

			return score;
		}

		/// <summary>
		/// Adds points only for events of the given player that include a hunted animal. Example:
		/// events by A (3.5), B (2) and A with no animal give 3.5 for A.
		/// </summary>
		private float calculateOpponentScoreFromHistory(string portalId, List<ModelDuelHistoryEvent> history)
		{
			float score = 0f;

			for(int i=0; i<history.Count; i++)
			{
				ModelDuelHistoryEvent ev = history[i];

				if(portalId == ev.portalId && ev.hunted != null)
					score += ev.hunted.description.points;
			}

			return score;
		}

		/// <summary>
		/// `result` is from the local player's side: above 0.5 is a win, below is a loss, exactly
		/// 0.5 is a draw.
		/// </summary>
		private string getTextForTitle(float result)
		{
			if(result > 0.5f)
				return Common.GetText("duel.title.win");
			else if(result < 0.5f)
				return Common.GetText("duel.title.lost");
			else
				return Common.GetText("duel.title.draw");
		}

		/// <summary>
		/// Opens the general info screen on its Duels entry, throttled like the other buttons.
		/// </summary>
		private void onClickRewardInfo()
		{
			if(ShouldAcceptInput())
			{
				UpdateLastInputTimestamp();
				
				pushState<StateGenericInfo>(new GenericInfoParameters()
				                            {
				buttonName = Common.GetText("info.duel.rewards.button"),
				scrollValue = 1,
				buttonID = "Duels"
			});
			}
			
		}

		/// <summary>
		/// `resultForPlayerZero` is mirrored when the player is index 1. Example: 0.25 with the
		/// player at index 1 gives 0.75, so the title shows a win. The same value drives all
		/// blends.
		/// </summary>
		private void refreshViewFromMail(PlayerMailbox.MessageReceivedDuelResult mail)
		{
			int mePlayer = (mail.players[0].record.portalId == PlayerInfo.Get.profile.PortalId) ? 0 : 1;
			
			float result = (mePlayer == 0) ? mail.resultForPlayerZero : (1f - mail.resultForPlayerZero);
			
			m_view.setLeftPlayerBlends(result);
			m_view.setRightPlayerBlends(result);
			m_view.setTitleBlends(result);

			m_view.connector.textTitle.text = getTextForTitle(result);
			
			PlayerMailbox.MessageReceivedDuelResult.Player pmePlayer = mail.players[mePlayer];
			PlayerMailbox.MessageReceivedDuelResult.Player opPlayer = mail.players[1 - mePlayer];
			
			m_view.nameLeftPlayer = pmePlayer.profile.Username;
			m_view.nameRightPlayer = opPlayer.profile.Username;
			
			m_view.eloLeftPlayer = pmePlayer.currentElo.ToString();
			float meleftDeltaElo = pmePlayer.currentElo - pmePlayer.previousElo;
			// A plus sign is added only for positive deltas. Example: 1512 - 1500 gives "+" and
			// the formatted 12; zero gets no sign.
			m_view.leftDeltaElo = (meleftDeltaElo>0f?"+":string.Empty) + EloFormat.eloDeltaToString(meleftDeltaElo);
			m_view.eloRightPlayer = EloFormat.eloToString(opPlayer.currentElo);
			
			float merightDeltaElo = opPlayer.currentElo - opPlayer.previousElo;
			m_view.rightDeltaElo = (merightDeltaElo>0f?"+":string.Empty) + EloFormat.eloDeltaToString(merightDeltaElo);
			
			m_view.leftScore = pmePlayer.record.points.ToString("0.00");
			m_view.rightScore = opPlayer.record.points.ToString("0.00");		
			
			m_view.connector.iconLeftAvatar.sprite = pmePlayer.profile.IconSprite;
			m_view.connector.iconRightAvatar.sprite = opPlayer.profile.IconSprite;

			GuiUtils.setFlag(m_view.connector.iconLeftFlag, pmePlayer.profile.country);
			GuiUtils.setFlag(m_view.connector.iconRightFlag, opPlayer.profile.country);

			setupLeftWeaponAmmoBaitPerks(pmePlayer.weapon, pmePlayer.ammo, pmePlayer.bait, pmePlayer.perks);
			setupRightWeaponAmmoBaitPerks(opPlayer.weapon, opPlayer.ammo, opPlayer.bait, opPlayer.perks);

			m_view.hideLeftPrizes();
			fillPrizes(m_view.connector.totalLeftPrizes, pmePlayer.rewards);

			m_view.hideRightPrizes();
			fillPrizes(m_view.connector.totalRightPrizes, opPlayer.rewards);

			m_view.location = mail.location;
		}

		/// <summary>
		/// Zero-amount rewards are skipped and the rest fill consecutive slots. The loop bound is
		/// set before skipping. Example: 3 slots and amounts [0,5,7,9] give count 3; index 0 is
		/// skipped, 5 and 7 fill slots 0 and 1, and 9 is not reached.
		/// </summary>
		void fillPrizes (InjectPrefab[] uiPrizes, List<Items.ItemRef> rewards)
		{
			if(rewards == null) return;

			int count = Math.Min(uiPrizes.Length, rewards.Count);
			int uiCounter = 0;
			for(int i = 0; i < count; ++i)
			{
				if(rewards[i].Amount == 0) continue;
				
				ViewConnectorPrizeSlot slot = uiPrizes[uiCounter].injectedInstance.GetComponent<ViewConnectorPrizeSlot>();
				slot.setItemRef(rewards[i], false);
				uiPrizes[uiCounter].gameObject.SetActive(true);

				uiCounter++;
			}
		}
		
		/// <summary>
		/// Acts only while waiting for the duel to finish. A missing duel or the FINISHED state
		/// moves to mail polling. In the RESULTS state the FINISHED state is sent back once,
		/// guarded by `m_sendStateFinish`.
		/// </summary>
		private void onDuelResponse(DuelManager duelManager)
		{
			if(m_mode != EOperationMode.WAIT_FOR_DUEL_FINISH)
				return;

			if(!duelManager.hasDuel())
			{
				switchMode(EOperationMode.WAIT_FOR_RESULT_MAIL);
			}
			else
			{
				// The view is refreshed on every callback, so scores and players track the duel
				// manager until it closes.
				refreshViewFromDuelInfo(duelManager.duelInfo);

				if(duelManager.duelInfo.state == ClientConnection.EnumTypes.EDuelState.RESULTS)
				{
					if(!m_sendStateFinish)
					{
						GameContext.Get.duelManager.sendState( ClientConnection.EnumTypes.EDuelState.FINISHED );
						m_sendStateFinish = true;
					}
				}
				else if(duelManager.duelInfo.state == ClientConnection.EnumTypes.EDuelState.FINISHED)
				{
					switchMode(EOperationMode.WAIT_FOR_RESULT_MAIL);
				}
			}
		}
		
		/// <summary>
		/// Builds a multi-line text summary of a duel. A missing player or location prints "---",
		/// and a null duel gives a single placeholder line.
		/// </summary>
		private string duelToString(ModelDuelInfo info)
		{
			System.Text.StringBuilder buffer = new System.Text.StringBuilder();
			if(info != null)
			{
				buffer.AppendLine("id: " + info.idDuel);
				buffer.AppendLine("player One: " + (info.players.Count > 0 ? getPlayerDescription(info.players[0].profile) : "---"));
				buffer.AppendLine("player Two: " + (info.players.Count > 1 ? getPlayerDescription(info.players[1].profile) : "---"));
				buffer.AppendLine("state: " + info.state);
				buffer.AppendLine("location: " + ((info.location != null) ? info.location.Name : "---"));
				buffer.AppendLine("deadline: " + info.secondsToDeadline(TimeStamp.getNowUTS()));

			}
			else
				buffer.AppendLine("Nothing to do so far...");

			return buffer.ToString();
		}
		
		/// <summary>
		/// Short name followed by the formatted Elo in square brackets.
		/// </summary>
		private string getPlayerDescription(Profile player)
		{
			return player.shortName() + "[" + EloFormat.eloToString(player.elo) + "]";
		}
		
		/// <summary>
		/// Opens the hunt summary for the player's own record in the accepted mail. Nothing happens
		/// without a mail or a location record. Video ads are offered until one has been seen, and
		/// both buttons just pop the summary.
		/// </summary>
		private void onClickLeftInfo()
		{
			if(!ShouldAcceptInput()) return;
			UpdateLastInputTimestamp();
			
			if(m_theMail == null) return;
			
			int mePlayer = (m_theMail.players[0].record.portalId == PlayerInfo.Get.profile.PortalId) ? 0 : 1;
			PlayerMailbox.MessageReceivedDuelResult.Player pmePlayer = m_theMail.players[mePlayer];
			
			if(pmePlayer.record == null || pmePlayer.record.locationRecord == null)
			{
				return;
			}

			StartParameterUnifiedHuntFinished parameter = new StartParameterUnifiedHuntFinished()
			{
				questState = pmePlayer.record.locationRecord.questState,
				location = m_theMail.location,
				huntedAnimals = pmePlayer.record.locationRecord.huntedAnimals,
				rewards = pmePlayer.record.locationRecord.rewards,
				totalSpawnedAnimals = pmePlayer.record.locationRecord.totalSpawnedAnimals,
				playerSummary = true,
				displayPlayButtonInRanking = false,
				
				onClickReturn = () => {popCurrentState();},
				onClickContinue = () => {popCurrentState();},
				showVideoAds = !m_rewardedAdSeen,
				onVideoAdShown = onVideoAdShown,
			};
			
			pushState<StateUnifiedFreeHuntFinished>(parameter);
			
		}

		private void onVideoAdShown()
		{
			m_rewardedAdSeen = true;
		}
		
		/// <summary>
		/// Same as the left info button, but picks the opponent's index (the reverse of the player
		/// check). It marks the summary as not the player's own and sets no ad options.
		/// </summary>
		private void onClickRightInfo()
		{
			if(ShouldAcceptInput())
			{
				UpdateLastInputTimestamp();
				
				if(m_theMail == null) return;
				
				int opPlayer = (m_theMail.players[0].record.portalId == PlayerInfo.Get.profile.PortalId) ? 1 : 0;
				PlayerMailbox.MessageReceivedDuelResult.Player popPlayer = m_theMail.players[opPlayer];
				
				if(popPlayer.record == null || popPlayer.record.locationRecord == null){ return;}
				
				StartParameterUnifiedHuntFinished parameter = new StartParameterUnifiedHuntFinished()
				{
					questState = popPlayer.record.locationRecord.questState,
					location = m_theMail.location,
					huntedAnimals = popPlayer.record.locationRecord.huntedAnimals,
					rewards = popPlayer.record.locationRecord.rewards,
					totalSpawnedAnimals = popPlayer.record.locationRecord.totalSpawnedAnimals,
					playerSummary = false,
					displayPlayButtonInRanking = false,
					
					onClickReturn = () => {popCurrentState();},
					onClickContinue = () => {popCurrentState();},
				};
				
				pushState<StateUnifiedFreeHuntFinished>(parameter);
			}
		}
		#endregion

		/// <summary>
		/// `finishTime` is compared against `Time.realtimeSinceStartup`, so it must use that clock.
		/// `showButtonNext` and `leftPlayerRewards` feed the bar and the left prizes.
		/// </summary>
		public class CustomStartParameter : SimpleStateMachine.StartParameter
		{
			public List<HuntedAnimalForSummary> leftPlayerAnimals = null;
			public List<ItemRef> leftPlayerRewards = null;
			public Location location = null;
			public ClientConnection.EnumTypes.GameMode gameMode = ClientConnection.EnumTypes.GameMode.DUEL;
			public bool showButtonNext = false;
			public float finishTime = 0;
		}
	}
}
