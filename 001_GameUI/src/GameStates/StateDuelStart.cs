/*
 * Runs the pre-duel arming screen. On start it reports ARMING to the duel manager, reads the
 * arming time limit from settings (default 30 seconds), and subscribes to local game events and
 * duel info updates; finish removes both listeners. Each update checks that the duel still exists
 * in ARMING or LOAD_ASSETS and that the opponent has not left. Otherwise it pushes a popup whose
 * button pops back to ChooseRegion and pushes StateDuelFinished. Once the duel is seen in ARMING a
 * countdown runs, and at zero the state issues HUNT by itself. HUNT sends LOAD_MINIGAME and
 * travels only when the next button is not discouraged; otherwise it opens the matching purchase
 * popup.
 */
using System;
using System.Collections.Generic;
using Items;
using Duels;
using Gui;
using UnityEngine;
using Model;
using ClientConnection;
using EnumTypes = ClientConnection.EnumTypes;
using Common = Model.Common;
using Item = Items.Item;

namespace GameStates
{
	public class StateDuelStart : AbstractStateDisplayHuntStart
	{	
		/// <summary>
		/// A HUNT action stored when the player lacked energy. unfreeze replays it once the
		/// buy-energy state pops, and only if energy now suffices.
		/// </summary>
		private ViewStartCommon.UserAction 	m_postponedUserAction = null;
		private ViewStartDuel 				m_viewStart;
		private ViewBottomBarStartDuel 		m_viewBottomBar;
		private ViewPerksSelector    		m_viewPerksSelector;
		/// <summary>
		/// False until handleDuelTimer sees the duel in ARMING. While false the next button stays
		/// discouraged and greyed, and the timer does not run.
		/// </summary>
		private bool						m_doCountdown;
		/// <summary>
		/// Set in start and set again when the countdown begins, so the full limit is counted from
		/// the moment ARMING is observed.
		/// </summary>
		private float 						m_countdownStartTime;
		/// <summary>
		/// Seconds, read from settings as an int.
		/// </summary>
		private float 						m_armingTimeLimit;
	
		public StateDuelStart() : base()
		{
			name = "start_duel";
		}
		
		override public EnumTypes.GameMode getGameMode()
		{
			return EnumTypes.GameMode.FREEHUNT;
		}
		
		public override FreeHuntBuff getCurrentBuff()
		{
			return currentFreeHuntBuff;
		}
		
		override public void start(SimpleStateMachine.StartParameter parameter)
		{
			// Prepare
			localizedPhraseForReturnButton = "top.bar.button.return.map";
			m_postponedUserAction = null;
			
			// The `as` cast yields null for any parameter that is not a StartParameterHuntStart.
			setTaskSource(parameter as StartParameterHuntStart, EnumTypes.ETaskMode.FREEHUNT);			
			
			// Start the duel
			GameContext.Get.duelManager.sendState(EnumTypes.EDuelState.ARMING);
			
			m_doCountdown = false;
			m_countdownStartTime = Time.realtimeSinceStartup;
			m_armingTimeLimit = ModelSettings.@get.getInt("duelArmingTimeLimit", 30);
			
			base.start(parameter);
			
			GameContext.Get.localGameEvents.addListener(onGameEvent);

			GameContext.Get.duelManager.addPermanentListener(onDuelInfo);

			// updateStateButtons dereferences m_viewBottomBar and currentWeapon, so both must
			// exist by this point.
			updateStateButtons();
			
			ViewDuelAccepted.hideWindow();
		}
		
		/// <summary>
		/// Returns only the owned weapons of the region, in ascending `order`. For orders 3 and 1
		/// the comparator returns 2, so the weapon with order 1 comes first.
		/// </summary>
		protected override List<Weapon> getWeaponsListForRegion (Locations.Region region)
		{
			List<Items.Weapon> res = new List<Items.Weapon>();
			foreach(KeyValuePair<int, Weapon> pair in region.Weapons) {
				if(pair.Value.owned) {
					res.Add(pair.Value);
				}
			}
			if(res.Count > 1) {
				res.Sort((Weapon x, Weapon y) => { return (int)(x.order - y.order); });
			}
			return res;
		}
		
		protected override void createUI()
		{
			m_viewStart = new ViewStartDuel(
				onUserAction, 
				currentWeapon, 
				m_weaponsInOrder,
				m_startParameter.taskSource,
				getLocation(),
				GameContext.Get.duelManager.duelInfo,
				setupFreehuntBuffs());
							
			m_viewBottomBar = new ViewBottomBarStartDuel(onUserAction, m_startParameter.location);
			
			m_viewStart.setupStartWeapon(currentWeapon);	
			
			// The selector is attached to the start view's perks container, so m_viewStart must be
			// built before it.
			m_viewPerksSelector = new ViewPerksSelector(getLocation(), m_viewStart.connector.perksContainer, true);
		}
		
		protected override void guiSetAvailableAmmo(List<Ammo> availableAmmo, Ammo infiniteAmmo)
		{
			m_viewStart.setAmmo(availableAmmo, infiniteAmmo);
		}
		
		protected override void guiSetCurrentAmmo(Ammo ammo)
		{
			m_viewStart.currentAmmo = ammo;
		}
								
		/// <summary>
		/// Discourages the next button if any of these holds: the weapon is unowned, no ammo is
		/// selected, the selected ammo or buff has zero owned, a ticket is needed, or the countdown
		/// has not started. Greying depends only on the countdown.
		/// </summary>
		protected override void updateStateButtons()
		{
			// Set "hunt" button state
			if(currentWeapon.owned == false || 
			  (currentAmmo != null && PlayerInfo.Get.ownedCount(currentAmmo) == 0) || 
				currentAmmo == null) {
				m_viewBottomBar.nextBtn.isDiscouraged = true;
			}
			else if(currentFreeHuntBuff != null && PlayerInfo.Get.ownedCount(currentFreeHuntBuff) == 0){
				m_viewBottomBar.nextBtn.isDiscouraged = true;
			}
			else if (needToBuyTicket()){
				m_viewBottomBar.nextBtn.isDiscouraged = true;
			}
			else if (m_doCountdown == false) {
				m_viewBottomBar.nextBtn.isDiscouraged = true;	
			}
			else {
				m_viewBottomBar.nextBtn.isDiscouraged = false;
			}
			
			// Do we need to enable the button "drawer"
			m_viewBottomBar.nextBtn.isGreyed = m_doCountdown == false;
		}
		
		/// <summary>
		/// Nulls the field after disposing, so a repeated call does nothing.
		/// </summary>
		private void disposePerksSelector()
		{
			if(m_viewPerksSelector != null) {
				m_viewPerksSelector.dispose();
				m_viewPerksSelector = null;
			}			
		}
				
		protected override void disposeUI()
		{
			disposePerksSelector();
			
			if(m_viewStart != null) {
				m_viewStart.dispose();
				m_viewStart = null;
			}

			if(m_viewBottomBar != null) {
				m_viewBottomBar.dispose();
				m_viewBottomBar = null;
			}
		}
		
		protected override void showUI()
		{
			if(m_viewStart != null) {
				m_viewStart.visible = true;
			}
			
			if(m_viewBottomBar != null) {
				m_viewBottomBar.visible = true;
			}
		}
		
		protected override void hideUI()
		{
			if(m_viewStart != null) {
				m_viewStart.visible = false;
			}
			
			if(m_viewBottomBar != null) {
				m_viewBottomBar.visible = false;
			}
		}
	
		/// <summary>
		/// Views are disposed and both listeners removed before base.finish, so no callback reaches
		/// a disposed view.
		/// </summary>
		override public void finish()
		{
			hideUI();
			disposeUI();

			GameContext.Get.duelManager.removePermanentListener(onDuelInfo);
						
			GameContext.Get.localGameEvents.removeListener(onGameEvent);
			
			base.finish();
		}
		
		override public void unfreeze()
		{
			base.unfreeze();
			
			ViewFallbackBackground.get.hideBackground();
			HandleToCurrentLocationGUIBackground.showLocationBackground();
			
			showUI();
			
			if(m_viewStart != null && currentWeapon != null) {
				m_viewStart.updatePerks(currentWeapon);
				
				m_viewStart.onUnfreeze();
			}
			
			// The field is cleared before replaying. If onUserAction postpones the action again,
			// the new value is then kept.
			if(m_postponedUserAction != null) {
				ViewStartCommon.UserAction uact = m_postponedUserAction;
				m_postponedUserAction = null;
				
				if(PlayerInfo.Get.hasEnergy(energyNeededToEnterHunt())) {
					onUserAction(uact);
				}
				
			}
			
			// Forced refresh, so the opponent status is redrawn after returning from another
			// state.
			refreshOpponentStatus(GameContext.Get.duelManager, true);
		}

		override public void update()
		{
			base.update();

			// Get a handle to the model
			var duelMngr = GameContext.Get.duelManager;
			
			// A missing duel, or any state other than ARMING or LOAD_ASSETS, is shown as a
			// timeout.
			if(duelMngr.hasDuel() == false || 
				(duelMngr.duelInfo.state != EnumTypes.EDuelState.ARMING && 
				 duelMngr.duelInfo.state != EnumTypes.EDuelState.LOAD_ASSETS)) 
			{
				displayDuelTimeout();
				return;
			}
			
			// A missing opponent and an opponent in LEFT_DUEL are handled alike, as a quit popup.
			ModelDuelInfo.PlayerDescription opponent = duelMngr.duelInfo.getOtherPlayerDescription(PlayerInfo.Get.profile.PortalId);
			if((opponent == null) || (opponent.state == EnumTypes.EDuelState.LEFT_DUEL)) {
				displayOpponentQuitPopup();
				return;
			}
			
			if(handleDuelTimer() == true) {
				return;
			}
		}
		
		private void displayDuelTimeout()
		{
			StartParameterDisplayPopup origSp = new StartParameterDisplayPopup();
			origSp.header = Common.GetText("duel.timeout.popup.header");
			origSp.label = Common.GetText("duel.timeout.popup.desc");
			origSp.labelButtonGreen = Common.GetText("info.window.button");
			origSp.iconType = ViewConnectorPopup.EIconType.DUEL_OVERTIME;
			origSp.showButtonGreen = true;
			origSp.showButtonGold = false;
			origSp.showButtonRed = false;
			origSp.onPressGreen = delegate() {
				goToStateDuelFinish();
			};
			pushState<StateDisplayPopup>(origSp,false);
			
		}
		
		private void displayOpponentQuitPopup()
		{
			StartParameterDisplayPopup origSp = new StartParameterDisplayPopup();
			origSp.header = Common.GetText("duel.opponent.quit.popup.header");
			origSp.label = Common.GetText("duel.opponent.quit.popup.desc");
			origSp.labelButtonGreen = Common.GetText("info.window.button");
			// The opponent quitting is presented with the won-duel icon.
			origSp.iconType = ViewConnectorPopup.EIconType.DUEL_WON;
			origSp.showButtonGreen = true;
			origSp.showButtonGold = false;
			origSp.showButtonRed = false;
			origSp.onPressGreen = delegate() {
				goToStateDuelFinish();
			};
			pushState<StateDisplayPopup>(origSp,false);
		}
		
		/// <summary>
		/// Unwinds the stack down to ChooseRegion, then shows the duel result with its next button
		/// enabled.
		/// </summary>
		private void goToStateDuelFinish()
		{
			this.popStatesUntil<ChooseRegion>(false);
			this.pushState<StateDuelFinished>(new StateDuelFinished.CustomStartParameter(){showButtonNext = true},false);
		}
		
		/// <summary>
		/// Returns true only on the frame the countdown expires and HUNT is issued. Example: a
		/// limit of 30 with 12.4 seconds elapsed shows 17.6. At 31 seconds elapsed, Max clamps the
		/// value to 0.
		/// </summary>
		private bool handleDuelTimer()
		{
			float elapsedSeconds = Time.realtimeSinceStartup - m_countdownStartTime;
			float timeToStart = Mathf.Max(0f, m_armingTimeLimit - elapsedSeconds);	

			if(m_doCountdown == true) {
				// Update display
				m_viewBottomBar.setTimeToStart(timeToStart);

				if(timeToStart <= 0f) {
					// Before the automatic HUNT, spent ammo falls back to the weapon's infinite
					// ammo and an unowned buff is dropped. This lets updateStateButtons clear the
					// discouraged flag. An unowned weapon or a needed ticket still leads HUNT to a
					// popup instead.
					if (currentAmmo != null && PlayerInfo.Get.ownedCount(currentAmmo) == 0) {
						currentAmmo = currentWeapon.infiniteAmmo;
					}

					if (getCurrentBuff() != null && PlayerInfo.Get.ownedCount(getCurrentBuff()) == 0) {
						m_viewStart.resetToNoBuff();
					}

					updateStateButtons();

					onUserAction(new ViewStartCommon.UserAction(ViewStartCommon.UserAction.EAction.HUNT));

					return true;
				}
			}
			
			else if (GameContext.Get.duelManager.hasDuel()){
				
				var duelInfo = GameContext.Get.duelManager.duelInfo;
				
				
				// The first frame seen in ARMING starts the countdown from now.
				if(duelInfo.state == EnumTypes.EDuelState.ARMING) {
					m_countdownStartTime = Time.realtimeSinceStartup;
					
					m_doCountdown = true;
	
					updateStateButtons();
				}
				
			}
			
			return false;
		}
		
		private void onUserAction(ViewStartCommon.UserAction action)
		{
			// Discard the event if we're processing another one
			if(ShouldAcceptInput() == false) {
				return;
			}

			// Tell the world that we accept user input
			UpdateLastInputTimestamp();

			// Handle actions
			switch(action.action) 
			{
			case ViewStartCommon.UserAction.EAction.HUNT:
				// HUNT is ignored while the location is locked.
				if(getLocation().state.m_locked == false)
				{
					
					// isDiscouraged, computed in updateStateButtons, is the single readiness check
					// here. The branches below only choose which popup explains the block. If only
					// the countdown is missing, no branch applies and nothing happens.
					if (m_viewBottomBar.nextBtn.isDiscouraged == false){
						GameContext.Get.duelManager.sendState(EnumTypes.EDuelState.LOAD_MINIGAME);

						gotoLocation(getLocation(), GameContext.Get.duelManager.duelInfo.idDuel);
					}
					// Need to buy weapon to start hunt
					else if(currentWeapon.owned == false) {
						showNeedToBuyWeaponPopup();
					}
					// Need to buy ammo to start hunt
					else if(currentAmmo != null && PlayerInfo.Get.ownedCount(currentAmmo) == 0) {
						showNeedToBuyAmmoPopup();
					}
					// Need to buy free hunt buff to start hunt
					else if(getCurrentBuff() != null && PlayerInfo.Get.ownedCount(getCurrentBuff()) == 0) {
						showNeedToBuyBuffPopup();
					}
					// Need to buy ticket to attend the free hunt
					else if (needToBuyTicket()) {
						showNeedToBuyTicketPopup();
					}
					// Need to buy energy to attend the free hunt
					else if(PlayerInfo.Get.hasEnergy(energyNeededToEnterHunt()) == false) {
						// The action is stored so unfreeze can retry it after the buy-energy state
						// closes.
						m_postponedUserAction = action;
						pushState<DisplayBuyEnergy>(new StartParameterDisplayBuyEnergy(false), false);
					}
				}
				break;
				
			case ViewStartCommon.UserAction.EAction.BUY_BUFF:
				// If the selected buff is already at zero owned, the explanatory popup is shown
				// instead of going straight to the shop.
				if(getCurrentBuff() != null && PlayerInfo.Get.ownedCount(getCurrentBuff()) == 0) {
					showNeedToBuyBuffPopup();
				}
				else {
					gotoBuyItem(action.buff);
				}
				break;
				
			case ViewStartCommon.UserAction.EAction.CURRENT_AMMO_CHANGED:
				currentAmmo = action.ammo;
				// The view's index of the chosen ammo is saved as the preferred ammo.
				GameSettings.GameSettingsManager.Get.preferredAmmo = m_viewStart.currentAmmoIndex;
				updateStateButtons();
				m_viewStart.refreshOwnedCount();
				releaseInputBlockade();
				break;
				
			case ViewStartCommon.UserAction.EAction.WEAPON_CHANGED_INTERNALLY:
				if(action.newWeapon != null) {
					onWeaponSet(action.newWeapon);
					if(m_viewStart != null) {
						m_viewStart.updatePerks(action.newWeapon);
					}
					releaseInputBlockade();
				}
				break;
				
			case ViewStartCommon.UserAction.EAction.BUY_AMMO:
				if(currentAmmo != null && PlayerInfo.Get.ownedCount(currentAmmo) == 0) {
					showNeedToBuyAmmoPopup();	
				}
				else {
					gotoBuyItem(action.ammo);
				}
				break;
				
			case ViewStartCommon.UserAction.EAction.CURRENT_FREE_HUNT_BUFF_CHANGED:
				updateStateButtons();
				m_viewStart.refreshOwnedCount();
				releaseInputBlockade();
				break;
				
			case ViewStartCommon.UserAction.EAction.UPGRADE_WEAPON:
				gotoWeaponUpgradeWindow(action.perkSlotIdx);
				break;
				
			case ViewStartCommon.UserAction.EAction.SELECT_PERK:
				// Perk selection is refused while any perk upgrade is counted. The callback
				// redraws the start view's perks for the current weapon.
				if(ViewAttachPerk.currentlyUpgradedPerks == 0)
				{
					m_viewPerksSelector.refreshPerks();
					ConnectorAttachedPerk conn = m_viewStart.getPerkConnector((int)action.perkSlotIdx);
					m_viewPerksSelector.set(getLocation(), (int)action.perkSlotIdx, currentWeapon.Id, conn, m_viewStart.connector.perksContainer, delegate() {
						m_viewStart.updatePerks(currentWeapon);
					}, true);
				}
				break;
				
			case ViewStartCommon.UserAction.EAction.NOT_ENOUGH_SILVER:
				MissingSilverHelper.onNotEnoughSilver(m_startParameter.location.Region, this);
				break;
				
				
			}
		}
		
		
		/// <summary>
		/// Assumes two players: the local index 0 gives opponent 1, and 1 gives 0. Opponent states
		/// other than the three listed leave the displayed status unchanged.
		/// </summary>
		private void refreshOpponentStatus(DuelManager mngr, bool force)
		{
			if(mngr.hasDuel()) {
				// Refresh opponent's status
				int oppIdx = 1 - mngr.duelInfo.getLocalPlayerIndex();
				if(mngr.duelInfo.players[oppIdx].state == EnumTypes.EDuelState.LOAD_ASSETS) {
					m_viewBottomBar.setOpponentStatus(ViewBottomBarStartDuel.EOpponentStatus.LOADING, force);
				}
				else if(mngr.duelInfo.players[oppIdx].state == EnumTypes.EDuelState.ARMING) {
					m_viewBottomBar.setOpponentStatus(ViewBottomBarStartDuel.EOpponentStatus.ARMING, force);
				}
				else if(mngr.duelInfo.players[oppIdx].state == EnumTypes.EDuelState.LOAD_MINIGAME) {
					m_viewBottomBar.setOpponentStatus(ViewBottomBarStartDuel.EOpponentStatus.READY, force);
				}
			}
			
		}
		
		private void onDuelInfo(Duels.DuelManager mngr)
		{
			refreshOpponentStatus(mngr, false);
		}
		
		private void onGameEvent(GameEvent ev)
		{
			// Refresh available weapons/ammo when the player owns them
			if(ev is GameEvent_OwnedItemsChanged) {
				m_viewStart.refreshOwnedCount();
				
				updateStateButtons();
			}
		}
		
		override protected uint energyNeededToEnterHunt() 
		{
			return getLocation().energyNeededToEnterFreeHunt;	
		} 
		
		protected override string getModeDesc()
		{
			return Common.GetText("free.hunt.start.location.desc");
		}

		protected override string getLabelTitle()
		{
			return Common.GetText("free.hunt.start.location.title");
		}
		
		/// <summary>
		/// Owned weapons sort before unowned ones. Within the same ownership, lower `order` comes
		/// first: owned order 5 precedes unowned order 1.
		/// </summary>
		protected override int compareWeapons (Weapon x, Weapon y)
		{
			if(x.owned == y.owned) {
				return (int)(x.order - y.order);
			}
			return x.owned ? -1 : 1;
		}
		
		/// <summary>
		/// Returns an empty list when buffs are hidden. Otherwise it returns every FreeHuntBuff in
		/// the item dictionary that the location lists as valid, in dictionary enumeration order.
		/// </summary>
		protected List<FreeHuntBuff> setupFreehuntBuffs()
		{
			if(PlayerInfo.Get.showFreeHuntBuffs == false) {
				return new List<FreeHuntBuff>();
			}
			
			List<FreeHuntBuff> res = new List<FreeHuntBuff>();
			
			foreach(Item item in Item.Dictionary.Values) {
				if(item is FreeHuntBuff) {
					FreeHuntBuff buff = item as FreeHuntBuff;
					if(getLocation().state.validFreeHuntBuffs.Contains(buff)) {
						res.Add(buff);
					}
				}
			}
			
			return res;
		}
		
		/// <summary>
		/// Null before the start view is created and after it is disposed. getCurrentBuff and
		/// updateStateButtons then treat the state as having no buff.
		/// </summary>
		protected FreeHuntBuff currentFreeHuntBuff {
			get {
				if(m_viewStart != null) {
					return m_viewStart.currentFHBuff;
				}
				return null;
			}
		}
		
		protected override void changeCurrentWeapon (Weapon weapon)
		{
			m_viewStart.changeCurrentWeapon(weapon);
		}
		
		/// <summary>
		/// Leaving quits the duel with the manager and then goes to the result screen. Staying just
		/// closes the confirmation.
		/// </summary>
		protected override void onClickReturn()
		{
			pushState<StateLeaveDuelPopup>(new StartParameterLeaveDuelPopup(){ 
				onLeave = delegate () {
					GameContext.Get.duelManager.quit(null);
					goToStateDuelFinish();
				},
				onStay = delegate () {
				}
			}, false);
		}
	}
}
