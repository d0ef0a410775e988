/*
 * Gun shop that shows a region's weapons, or a caller-supplied list, in a PresenterWeaponUpgrade
 * with a continue bar beneath. createUI sorts the weapons and picks the starting one. update then
 * opens the first tab once, chosen by perkSlotIdx and showPerkUpgrades. Presenter clicks come back
 * through onUserAction, which switches tabs or pushes purchase, info and licence states. Return
 * steps back from perk tabs to the weapon tab before closing, and continue with equipToSlot hands
 * the chosen weapon to onWeaponSet.
 */
using System;
using System.Collections.Generic;
using Model;
using UnityEngine;
using Gui;
using Items;

namespace GameStates
{
	/// <summary>
	/// Options for opening the shop. A non-null weaponsToChooseFrom replaces the region's weapons,
	/// and a set perkSlotIdx opens the perk list on that slot and is cleared after use.
	/// </summary>
	public class StartParameterDisplayWeaponUpgrade : SimpleStateMachine.StartParameter
	{
	    public Locations.Region region;
		public Items.Weapon weaponToShow;
		public List<Items.Weapon> weaponsToChooseFrom;
		public OnWeaponSet onWeaponSet;
		public bool suggestBuyingUpgrades;
		public bool showPerkUpgrades;
		public bool equipToSlot;
		public bool allowChangingRegions;
		public int? perkSlotIdx;
		public StartNewQuest.ReqItem tryToMeetRequirement;

		public delegate void OnWeaponSet(Items.Weapon weapon);
	}

	public class DisplayWeaponUpgrades : LetsHuntState
	{
		public enum Tab
		{
			WEAPON,
			PERKS_LIST,
			ALL_PERKS
		}

		/// <summary>
		/// Tab most recently opened through openTab; unfreeze reopens it.
		/// </summary>
		Tab currentTab;

		WeaponUpgrades.PresenterWeaponUpgrade m_presenter;
		ViewNextButton m_viewBottomBar;
		/// <summary>
		/// Guards the one-time choice of the first tab in update; reset in start.
		/// </summary>
		bool tabInitialized;

		Locations.Region m_region;
		StartParameterDisplayWeaponUpgrade m_startParameter;

		public DisplayWeaponUpgrades()
		{
			m_hideAncestors = true;
			name = "gunshop";
			background = EGuiBackground.NONE;
		}

		public override void start(SimpleStateMachine.StartParameter parameter)
		{
			base.start(parameter);
			tabInitialized = false;

			// Set to 1 while the shop is shown; hideUI sets it to 0.
			LetsHuntGUI.Get.pausedTimeScale = 1f;

			m_startParameter = parameter as StartParameterDisplayWeaponUpgrade;
			m_region = m_startParameter.region;
			// Paired with RestoreSavedRegion in finish.
			Gui.ViewTopBar.Get.SaveCurrentRegion(); 

			createUI();
			showUI();


			Network.AskQuery(new ClientConnection.MessageRegionState(m_startParameter.region));
			// Removed in finish; the handler only rewinds gun-shop animations when the top bar is
			// clicked.
			Model.GameContext.Get.localGameEvents.addListener(onGameEvent);
		}

		void onGameEvent(GameEvent ev)
		{
			if (m_presenter != null && ev is Model.GameEvent_TopBarClick)
			{
				m_presenter.viewGunShop.animationsManager.stopAndRewindAllAnimations();
			}
		}

		public override void update()
		{
			base.update();

			m_presenter.update();

			// perkSlotIdx takes priority: it opens the perk list on that slot and is nulled so
			// this runs once, and the later checks then see tabInitialized set. Without it,
			// showPerkUpgrades picks ALL_PERKS or WEAPON on the first update.
			if (m_startParameter.perkSlotIdx.HasValue)
			{
				openTab(Tab.PERKS_LIST);
				m_presenter.selectAttachedPerk(m_startParameter.perkSlotIdx.Value);
				m_startParameter.perkSlotIdx = null;
				tabInitialized = true;
				name = "upgrade_perks";
			}

			if (m_startParameter.showPerkUpgrades && !tabInitialized)
			{
				tabInitialized = true;
				openTab(Tab.ALL_PERKS);
				name = "upgrade_perks";
			}

			if (!m_startParameter.showPerkUpgrades && !tabInitialized)
			{
				tabInitialized = true;
				openTab(Tab.WEAPON);
				name = "gunshop";
			}

			if (Model.GameContext.Get.lockPopupsAutoDisplay == 0)
			{
				respondToMail();
			}
		}

		public override void finish()
		{
			hideUI();
			// m_presenter is nulled here, so onGameEvent's null check covers any event arriving
			// before the listener is removed below.
			m_presenter.dispose();
			m_presenter = null;
			Gui.ViewTopBar.Get.RestoreSavedRegion(); 

			base.finish();
			Model.GameContext.Get.localGameEvents.removeListener(onGameEvent);

			if (m_viewBottomBar != null)
			{ 
				m_viewBottomBar.dispose();
				m_viewBottomBar = null; 
			}
		}

		public override void freeze()
		{
			m_presenter.freeze();
			base.freeze();
		}

		public override void unfreeze()
		{
			base.unfreeze();
			m_presenter.unfreeze();
			// Restores the time scale that hideUI may have set to 0, then reopens the last tab and
			// checks mail.
			LetsHuntGUI.Get.pausedTimeScale = 1f;
			openTab(currentTab);
			checkMail();
		}

		public override void hide()
		{
			base.hide();
			m_presenter.freeze();
			hideUI();
		}

		public override void unhide()
		{
			showUI();
			m_presenter.unfreeze();
			base.unhide();
		}

		public override bool shouldStateRespondToMail()
		{
			return true;
		}

		void createUI()
		{
			Items.WeaponList sortedWeapons;

			if (m_startParameter.weaponsToChooseFrom != null)
			{
				sortedWeapons = new WeaponList(m_startParameter.weaponsToChooseFrom);
			}
			else
			{
				sortedWeapons = new WeaponList(m_region.Weapons.Values);
			}

			sortedWeapons.Sort((x, y) => (int)(x.order - y.order));

			// Start index: the required weapon itself, else the best owned weapon in the required
			// category, else weaponToShow, else 0. With no requirement and weaponToShow absent
			// from the list, IndexOf gives -1 and the presenter starts at index 0.
			int idx = -1;

			StartNewQuest.ReqItem r = m_startParameter.tryToMeetRequirement;
			if (r != null)
			{
				if (r.requiredItem is Weapon)
				{
					idx = sortedWeapons.IndexOf(r.requiredItem as Weapon);
				}
				else if (r.requiredCategory != null)
				{
					idx = sortedWeapons.indexOfBestOwnedInCategory(r.requiredCategory);
				}
			}

			if (idx < 0)
			{
				idx = sortedWeapons.IndexOf(m_startParameter.weaponToShow);
			}

			if (idx < 0) idx = 0;

			// The fourth argument tells the presenter whether an active location exists.
			m_presenter = new WeaponUpgrades.PresenterWeaponUpgrade(onUserAction, sortedWeapons, idx, Locations.ActiveLocation.Get != null, r, m_startParameter.suggestBuyingUpgrades, m_startParameter.region, m_startParameter.allowChangingRegions);
			m_presenter.chooseWeaponForLoad = m_startParameter.equipToSlot;
			m_viewBottomBar = new ViewNextButton(GuiUtils.SortLayer.POPUP);
			m_viewBottomBar.setText(Common.GetText("bottom.bar.button.continue"));
			m_viewBottomBar.addListener(onClickContinue);
		}

		void showUI()
		{
			m_presenter.show();
			m_viewBottomBar.visible = true;
		}

		void hideUI()
		{
			m_viewBottomBar.visible = false;
			m_presenter.hide();
			LetsHuntGUI.Get.pausedTimeScale = 0f;
		}

		void openTab(Tab tab)
		{
			// Leaving ALL_PERKS first hides the all-perks view; the continue bar is shown for
			// every tab except ALL_PERKS.
			if (tab != Tab.ALL_PERKS && currentTab == Tab.ALL_PERKS)
			{
				m_presenter.hideAllPerks();
			}

			m_viewBottomBar.visible = true;

			m_presenter.openTab(tab);
			switch (tab)
			{
			case Tab.WEAPON:
				break;
			case Tab.PERKS_LIST:
				break;
			case Tab.ALL_PERKS:
				m_viewBottomBar.visible = false;
				break;
			}
			currentTab = tab;
		}

		void onUserAction(WeaponUpgrades.PresenterWeaponUpgrade.UserAction action)
		{
			// Rejected actions are dropped without refreshing the input timestamp.
			if (!ShouldAcceptInput())
			{
				return;
			}

			UpdateLastInputTimestamp();

			switch (action.actionType)
			{
				case WeaponUpgrades.PresenterWeaponUpgrade.UserAction.EType.OPEN_TAB:
					openTab(action.tab);
					break;
				case WeaponUpgrades.PresenterWeaponUpgrade.UserAction.EType.CLOSE:
					 onClickContinue();
					break;
				case WeaponUpgrades.PresenterWeaponUpgrade.UserAction.EType.NOT_ENOUGH_SILVER:
                    MissingSilverHelper.onNotEnoughSilver(m_startParameter.region, this);
					break;
				case WeaponUpgrades.PresenterWeaponUpgrade.UserAction.EType.NOT_ENOUGH_GOLD:
					pushState<StateDisplayBuyGold>();
					break;
				case WeaponUpgrades.PresenterWeaponUpgrade.UserAction.EType.SHOW_BUY_SHOP_ITEM:
					StartParameterDisplayBuyWeaponUpgrade parameters = new StartParameterDisplayBuyWeaponUpgrade();
					parameters.primaryStats = action.primaryStats;
					parameters.region = m_startParameter.region;   
						parameters.shopItem = action.item;
						parameters.title = action.item.Name;
					pushState<DisplayBuyWeaponUpgrade>(parameters);
					break;
				case WeaponUpgrades.PresenterWeaponUpgrade.UserAction.EType.SHOW_BUY_CHEST:
					pushState<DisplayBuyChest>(new StartParameterDisplayBuyChest());
					break;
				case WeaponUpgrades.PresenterWeaponUpgrade.UserAction.EType.CLICK__WEAPON_CARD:
					// A weapon card opens the chest purchase for the presenter's current region,
					// whereas SHOW_BUY_CHEST passes no region.
					pushState<DisplayBuyChest>(new StartParameterDisplayBuyChest() { region = m_presenter.region });
					break;
				case WeaponUpgrades.PresenterWeaponUpgrade.UserAction.EType.INFO_CLICK:
					pushState<StateGenericInfo>(new GenericInfoParameters() { buttonName = Common.GetText("info.window.button"), scrollValue = 1, buttonID = "Weapon" });
					break;
				case WeaponUpgrades.PresenterWeaponUpgrade.UserAction.EType.UNLOCK_REGION:
					pushState<DisplayBuyLicence>(new StartParameterDisplayBuyLicence(){region = m_presenter.region});
					break;
			}
		}

		void closeWindow()
		{
			popCurrentState();
		}

		protected override void onClickReturn()
		{
			// ALL_PERKS returns to WEAPON only if the shop was not opened straight onto perks;
			// PERKS_LIST always returns to WEAPON; anything else closes the shop.
			if (currentTab == Tab.ALL_PERKS && !m_startParameter.showPerkUpgrades)
			{
				openTab(Tab.WEAPON);
			}
			else if (currentTab == Tab.PERKS_LIST)
			{
				openTab(Tab.WEAPON);
			}
			else
			{
				closeWindow();
			}
		}

		protected override void onClickContinue()
		{
			// With equipToSlot, the close button is disabled before the callback receives the
			// presenter's current weapon; either way the state then closes.
			if (m_startParameter.equipToSlot)
			{
				m_presenter.enableButtonClose = false;

				if (m_startParameter.onWeaponSet != null)
				{
					m_startParameter.onWeaponSet.Invoke(m_presenter.currentWeapon);
				}

				closeWindow();
			}
			else
			{
				closeWindow();
			}
		}
	}
}
