/*
 * Drives the gun shop screen: the presenter pushes data through setters and properties, and each
 * update(tab) call redraws only what a dirty flag marks. The order is fixed: regions and the
 * active region come before primary stats, which depend on m_region and the requirement to meet.
 * UI clicks and drags become UserAction objects sent to the listeners added through
 * addActionListener; most handlers first rewind all animations and send nothing while the view is
 * frozen. The upgrade buttons, all-perks panel and region miniatures are built from the
 * connector's injected instances and prefabs.
 */
using GameStates;
using Model;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using WeaponUpgrades;

namespace Gui
{
	public class ViewGunShop : ViewBase<ConnectorGunShop>
	{
		/// <summary>
		/// The upgrade buttons are collected here before any refresh can use them, and the
		/// animations manager is created in the constructor because every click handler calls it
		/// first.
		/// </summary>
		public ViewGunShop() : base("GUI/GunShop/GunShop", GuiUtils.SortLayer.MAIN, null)
		{
	
			connector.panelWeaponStats.initializeStatProgresses();
	
			initializeBuyUpgrades();
	
			connector.buttonPrevious.onClick.AddListener(onClickPreviousWeapon);
			connector.buttonNext.onClick.AddListener(onClickNextWeapon);

			connector.buttonBuySilver.button.onClick.AddListener( onClickBuySilver );

			connector.buttonBuyGold.button.onClick.AddListener( onClickBuyGold );

			connector.buttonInfo.onClick.AddListener( onClickInfoButton );

			connector.allPerksButton.onClick.AddListener( onAllPerksClick );

			connector.unlockButton.onClick.AddListener(onClickUnlock);

			// Any click caught by the animation-stop handler rewinds running animations; the click
			// position is ignored.
			connector.animationStopHandler.m_clickActionListener = stopAndRewindAllAnimations;

			connector.m_dragActionListener += onDragAction;

			throbberVisible = false;

			animationsManager = new GunshopAnimationsManager(this);

			// getAllPerks resolves the all-perks connector on first use and caches it.
			getAllPerks().buyChest.onClick.AddListener( onBuyChest );

		}

		public GunshopAnimationsManager animationsManager;

		/// <summary>
		/// Write-only switches that just toggle the arrow buttons' game objects.
		/// </summary>
		public bool showNextButton
		{
			set
			{
				connector.buttonNext.gameObject.SetActive(value);
			}
		}
		
		public bool showPreviousButton
		{
			set
			{
				connector.buttonPrevious.gameObject.SetActive(value);
			}
		}

		public ConnectorGunShop viewConnector
		{
			get
			{
				return connector;
			}
		}

		public WeaponAnimationController weaponAnimationController
		{
			get
			{
				return connector.weaponAnimationController;
			}
		}

		public WeaponBackgroundAnimationController weaponBackgroundAnimationController
		{
			get
			{
				return connector.weaponBackgroundAnimationController;
			}
		}

		// Callbacks sent to presenter			

		ViewGunShop.OnUserAction m_userActionListener;

		Items.Weapon m_weapon;

		/// <summary>
		/// Listeners are combined into one multicast delegate, so each added listener receives
		/// every action.
		/// </summary>
		public void addActionListener(ViewGunShop.OnUserAction listener)
		{
			m_userActionListener += listener;
		}

		public void removeUserActionListener(ViewGunShop.OnUserAction listener)
		{
			m_userActionListener -= listener;
		}

		// Weapon name and stars
		
		public void setWeaponNameAndStars(string name, int stars, GameStates.DisplayWeaponUpgrades.Tab tab = GameStates.DisplayWeaponUpgrades.Tab.WEAPON)
		{
			// The perks-list title takes precedence over the weapon-part states, and the given
			// name is shown only in the remaining cases; for example, tab WEAPON with state
			// COMPLETE shows the parts-complete text instead of the weapon name.
			if (tab == GameStates.DisplayWeaponUpgrades.Tab.PERKS_LIST) {
				name = Model.Common.GetText("perks.choose.title");
			} else if (weaponState == ConnectorGunShop.EWeaponState.INCOMPLETE) {
				name = Model.Common.GetText("weapon.parts.collect");
			} else if (weaponState == ConnectorGunShop.EWeaponState.COMPLETE) {
				name = Model.Common.GetText("weapon.parts.complete");
			}
			connector.textWeaponName.text = name;
			connector.showStars(stars);
		}

		/// <summary>
		/// Sorts the caller's list in place by ascending order before filling, so the slots follow
		/// that order however the parts arrive.
		/// </summary>
		public void setWeaponParts( List<Items.WeaponPart> parts, int numOwned ) {

			var partsList = connector.weaponParts.injectedInstance.GetComponent<ConnectorWeaponPartsList>();
			// keep order!
			parts.Sort(new Comparison<Items.WeaponPart>((a, b) => {
				return (int)(a.order - b.order);
			}));
			partsList.fill(parts, onClickWeaponPart);

			var msg = Model.Common.GetText("weapon.parts.collected");
			connector.joinWeaponPartsBtn.interactable = true;
			// The {collected} placeholder in the localized message is replaced with numOwned; for
			// example, 3 puts "3" into the subtitle.
			connector.textSubTitle.text = msg.Replace("{collected}", numOwned.ToString());
			// Clearing first stops repeated calls from stacking several join handlers on the
			// button.
			connector.joinWeaponPartsBtn.onClick.RemoveAllListeners();
			connector.joinWeaponPartsBtn.onClick.AddListener(onJoinWeaponPartsClick);
		}

		private void onJoinWeaponPartsClick() {
			// The button is disabled on click so a second tap cannot send JOIN_WEAPON_PARTS again;
			// setWeaponParts re-enables it.
			connector.joinWeaponPartsBtn.interactable = false;
			m_userActionListener(new UserAction { action = UserAction.EAction.JOIN_WEAPON_PARTS });
		}

		private void onBuyChest() {
			m_userActionListener(new UserAction { action = UserAction.EAction.BUY_CHEST });
		}

		public void setWeaponNameColorAndDescription(Items.Weapon weapon, Locations.Region region, DisplayWeaponUpgrades.Tab tab)
		{
			// Kept so the perk detach path can pass this weapon's id to the perks manager.
			m_weapon = weapon;
			setWeaponNameAndStars(weapon.Name, weapon.stars, tab);
			connector.textWeaponName.color = weapon.weaponNameColor;
			connector.textWeaponDescription.text = weapon.Description;
		}


		// Praia de Sao Pedro, Lago Tres Alamos etc..
		Locations.Region m_region;
		/// <summary>
		/// Everything spawned under the regions panel, separators included, so refreshRegions can
		/// destroy it all before rebuilding.
		/// </summary>
		List<GameObject> m_childrenOfRegionPanel = new List<GameObject>();
		/// <summary>
		/// Only the miniatures, at the same positions as regions, so updateUpgradablePerks can pair
		/// regions[i] with m_regionsMiniatures[i].
		/// </summary>
		List<ConnectorRegionMiniature> m_regionsMiniatures = new List<ConnectorRegionMiniature>();

		int m_activeRegionIndex;
		bool m_dirtyActiveRegionIndex;
		/// <summary>
		/// Setting only raises the dirty flag; the label, m_region and selection change on the next
		/// update.
		/// </summary>
		public int activeRegionIndex {
			get
			{
				return m_activeRegionIndex;
			}
			set
			{
				m_activeRegionIndex = value;
				m_dirtyActiveRegionIndex = true;			
			}
		}

		public Dictionary<ProgressDescription.EType, ConnectorUpgradeProgressBar> upgradeProgresses
		{
			get
			{
				return connector.panelWeaponStats.upgradeProgresses;
			}
		}

		/// <summary>
		/// Copies the region at activeRegionIndex into m_region, updates the name label and
		/// selection, and returns true. If the index is past the end, m_region becomes null and it
		/// returns false; for example, three regions with index 3 gives false.
		/// </summary>
		public bool refreshRegionIndex() {
			if (regions.Count > activeRegionIndex) {
				m_region = regions[activeRegionIndex];
				connector.textRegionName.text = m_region.Name;
				selectRegionMiniature(activeRegionIndex); 
				return true;
			}
			m_region = null;
			return false;
		}

		List<Locations.Region> m_regions = new List<Locations.Region>();
		bool m_dirtyRegions = true;

		/// <summary>
		/// The setter copies the elements into the view's own list and marks it dirty, so later
		/// changes to the passed list are not seen; the getter returns the view's list itself.
		/// </summary>
		public List<Locations.Region> regions {
			get
			{
				return m_regions;
			}
			set {
				m_regions.Clear();
				m_regions.AddRange(value);
				m_dirtyRegions = true;
			}
		}

		/// <summary>
		/// Static, so each prefab is loaded once on first refresh and then shared by every gun shop
		/// view.
		/// </summary>
		static GameObject m_regionMiniaturePrefab = null;
		static GameObject m_regionSeparatorPrefab = null;

		/// <summary>
		/// Rebuilds the region strip from scratch: for n regions it creates n miniatures with n − 1
		/// separators between them, then reapplies the selection and shows or hides the
		/// upgradable-perk badges depending on the tab.
		/// </summary>
		void refreshRegions(DisplayWeaponUpgrades.Tab tab) { 
			for (int i = 0; i < m_childrenOfRegionPanel.Count; ++i) {
				GameObject.Destroy(m_childrenOfRegionPanel[i]);
			}
			m_regionsMiniatures.Clear();
			m_childrenOfRegionPanel.Clear();
			if (m_regionMiniaturePrefab == null) {
				m_regionMiniaturePrefab = Utils.ResourcesLoad <GameObject> ("GUI/GunShop/RegionMiniature");
			}
			if (m_regionSeparatorPrefab == null) {
				m_regionSeparatorPrefab = Utils.ResourcesLoad <GameObject> ("GUI/GunShop/GunShopRegionSeparator");			
			}
			for (int i = 0; i < regions.Count; ++i) {
				if (i > 0) {
					var separator = GuiUtils.instantiateGui(m_regionSeparatorPrefab, connector.panelRegions.transform);
					m_childrenOfRegionPanel.Add(separator);
				}
				var rm = GuiUtils.instantiateGui(m_regionMiniaturePrefab, connector.panelRegions.transform);
				m_childrenOfRegionPanel.Add(rm);
				ConnectorRegionMiniature connRegMinia = rm.GetComponent <ConnectorRegionMiniature> ();
				m_regionsMiniatures.Add(connRegMinia);
				// Miniatures carry the region's order rather than its list position; selection and
				// click handling convert between the two with an offset of one.
				connRegMinia.regionIndex = regions[i].order;
				connRegMinia.regionIsSelected = false;	
				connRegMinia.listenerOnRegionClick += onClickRegion;
			}
			
			selectRegionMiniature(m_activeRegionIndex);

			if (tab == DisplayWeaponUpgrades.Tab.ALL_PERKS) {
				updateUpgradablePerks();			
			} else {
				hideUpgradablePerks();
			}
		}

		/// <summary>
		/// Relies on refreshRegions having built one miniature per region.
		/// </summary>
		public void updateUpgradablePerks() {
			for (int i = 0; i < regions.Count; ++i) {
				updateRegionIconUpgradablePerks(regions[i], m_regionsMiniatures[i]);			
			}
		}
	
		public void hideUpgradablePerks() {
			for (int i = 0; i < m_regionsMiniatures.Count; ++i) {
				m_regionsMiniatures[i].upgradablePerksIcon.SetActive(false);
			}	
		}

		private void updateRegionIconUpgradablePerks(Locations.Region region, ConnectorRegionMiniature miniature) {
			uint upgradablePerksCount = GameContext.Get.perksManager.upgradablePerksNum(region);
			// The badge appears only for a nonzero count, but the count text is written either
			// way.
			miniature.upgradablePerksIcon.SetActive(upgradablePerksCount != 0);
			miniature.upgradablePerks.text = upgradablePerksCount.ToString();
		}

		/// <summary>
		/// A miniature is selected when its region order equals m_activeRegionIndex + 1; for
		/// example, active index 0 selects the miniature whose region order is 1.
		/// </summary>
		void selectRegionMiniature(int index) {
			for (int i = 0; i < m_regionsMiniatures.Count; ++i) {
				m_regionsMiniatures[i].regionIsSelected = m_regionsMiniatures[i].regionIndex == 1 + m_activeRegionIndex;
			}
		}

		// Weapon price and lock reason
		public ConnectorGunShop.EWeaponState weaponState {
			// Reads and writes go straight to the connector; setWeaponNameAndStars, setSubTitle
			// and togglePerksList all branch on this state.
			get {
				return connector.weaponState;
			} set
			{
				connector.weaponState = value;
			}
		}

		// Lock reason
		public void setLockReason(string text)
		{
			connector.textLockReason.text = text;
		}

		// Lock level and level checkbox
		public void setLockReasonExp(string text, int level)
		{
			connector.textLockReasonLevel.text = text;
			connector.textLockExp.text = level.ToString();
		}

		// Weapon price gold
		public void setWeaponPriceGold(uint? priceOld, uint? priceNew)
		{
			setWeaponPriceOnButton (connector.buttonBuyGold, priceOld, priceNew);
		}
		
		// Weapon price silver
		public void setWeaponPriceSilver(uint? priceOld, uint? priceNew)
		{
			setWeaponPriceOnButton (connector.buttonBuySilver, priceOld, priceNew);	
		}

		/// <summary>
		/// Shows the button whenever at least one price is given. The old-price text is optional on
		/// a button connector and, when present, shows priceOld or is hidden. For example, priceOld
		/// null with priceNew 500 shows only "500", and both null hides the whole button.
		/// </summary>
		private void setWeaponPriceOnButton(ConnectorBuyWeapon connectorButton, uint? priceOld, uint? priceNew)
		{
			connectorButton.gameObject.SetActive( priceOld != null || priceNew != null );
			var hasOld = connectorButton.textAmountOld != null;
			if (hasOld && priceOld != null)
			{
				connectorButton.textAmountOld.gameObject.SetActive( true );
				connectorButton.textAmountOld.text = priceOld.Value.ToString();
			} else if ( hasOld ) {
				connectorButton.textAmountOld.gameObject.SetActive(false);
			}
			if (priceNew != null)
			{
				connectorButton.textAmountNew.gameObject.SetActive( true );
				connectorButton.textAmountNew.text = priceNew.Value.ToString();
			} else {
				connectorButton.textAmountNew.gameObject.SetActive(false);
			}
		}

		/// <summary>
		/// Setting this through requirementToMeet makes the next update redraw the primary stats.
		/// </summary>
		StartNewQuest.ReqItem m_requirementToMeet;
		bool m_dirtyRequirementToMeet;
		// Start New Quest requirement icon
		public StartNewQuest.ReqItem requirementToMeet
		{
			get
			{
				return m_requirementToMeet;
			}
			set
			{
				m_requirementToMeet = value;
				m_dirtyRequirementToMeet = true;
			}
		}


		List<ProgressDescription> m_primaryStats = new List<ProgressDescription>();
		bool m_dirtyPrimaryStats;

		/// <summary>
		/// Copies into the view's own list and marks it dirty; update passes it to the stats panel
		/// together with m_requirementToMeet and m_region.
		/// </summary>
		public List<ProgressDescription> primaryStats
		{
			get {
				return m_primaryStats;
			} 
			set
			{
				m_primaryStats.Clear();
				m_primaryStats.AddRange(value);
				m_dirtyPrimaryStats = true;
			}
		}	
	
		List<UpgradeDescription> m_upgrades = new List<UpgradeDescription>();
		bool m_dirtyUpgrades;

		// Horizontal panel with upgrades for purchase
		public List<UpgradeDescription> upgrades
		{
			// Same copy-and-dirty pattern; refreshUpgrades uses the entries by position, one per
			// upgrade button.
			get 
			{
				return m_upgrades;
			}
			set
			{
				m_upgrades.Clear();
				m_upgrades.AddRange(value);
				m_dirtyUpgrades = true;
			}
		}

		// selected buy upgrade
		List<ConnectorBuyUpgrade> m_buyUpgradeConnectors = new List<ConnectorBuyUpgrade>();
		/// <summary>
		/// Index into m_buyUpgradeConnectors; -1 means no button is selected.
		/// </summary>
		int m_selectedBuyUpgradeConnector = -1;
		bool m_dirtySelectedBuyUpgrade;

		public int selectedBuyUpgrade
		{
			get
			{
				return m_selectedBuyUpgradeConnector;
			}
			set
			{
				// Assigning the current value again does not set the flag, so
				// refreshSelectedBuyUpgrade runs only on a real change.
				if (m_selectedBuyUpgradeConnector != value) 
				{
					m_selectedBuyUpgradeConnector = value;
					m_dirtySelectedBuyUpgrade = true;
				}
			}
		}

		#region WEAPON VIEW PARENT METHODS

		// View's parent reads this property after frozen state
		// of the gui
		public Vector2 getScreenCenterForWeapon()
		{
			// Takes the midpoint of both button positions.
			Vector3 p = (connector.buttonNext.transform.position + connector.buttonPrevious.transform.position) * 0.5f;
			// With a null camera the world point maps straight to screen coordinates, as for an
			// overlay canvas.
			return RectTransformUtility.WorldToScreenPoint(null, p);
		}
		#endregion

		// Main thread loop periodically calls this function
		public void update(DisplayWeaponUpgrades.Tab tab)
		{

			// The all-perks panel is updated on every call, regardless of the dirty flags.
			getAllPerks().update();

			// Regions are rebuilt first so that the active-region step below works on the new
			// miniatures.
			if (m_dirtyRegions) 
			{
				m_dirtyRegions = false;
				refreshRegions(tab);
			}

			// The flag is cleared only when the index falls inside regions; otherwise it stays set
			// and the step is retried on every update until the list is long enough.
			if (m_dirtyActiveRegionIndex && refreshRegionIndex())
			{
				m_dirtyActiveRegionIndex = false;
				refreshRegions(tab); // may refresh regions only
			}

			// if requirement to meet changed, re-render primary stats use the new m_requirementToMeet
			if (m_dirtyRequirementToMeet)
			{
				m_dirtyRequirementToMeet = false;
				m_dirtyPrimaryStats = true;
			}

			if (m_dirtyPrimaryStats)
			{
				m_dirtyPrimaryStats = false;
				// Primary stats read m_region, so they are drawn only after the region steps above
				// have set it.
				connector.panelWeaponStats.refreshPrimaryStats(primaryStats, m_requirementToMeet, m_region);
			}

			if (m_dirtyUpgrades)
			{
				m_dirtyUpgrades = false;

				refreshUpgrades();
			}

			if (m_dirtySelectedBuyUpgrade)
			{
				m_dirtySelectedBuyUpgrade = false;
				
				refreshSelectedBuyUpgrade();
			}
		}

		// -------------------------------------
		//	private
		// -------------------------------------

		// GUI I/O's

		private void initializeBuyUpgrades() {

			// One ConnectorBuyUpgrade per upgrade button; its list position is the index used by
			// the click handlers and by selectedBuyUpgrade.
			m_buyUpgradeConnectors.Clear();
			
			for (int i = 0; i < connector.buttonsUpgrade.Length; ++i) 
			{

				m_buyUpgradeConnectors.Add( connector.buttonsUpgrade[i].injectedInstance.GetComponent<ConnectorBuyUpgrade>() );

				// A per-iteration copy, because the lambdas would otherwise capture the shared
				// for-loop variable and all see its final value.
				int copyOfIndex = i;

				m_buyUpgradeConnectors[i].buttonBuy.onClick.AddListener( delegate() { onClickBuyUpgrade( copyOfIndex ); } );
				// Tapping the tile selects it, and tapping it again buys it (see
				// onClickSelectUpgrade).
				m_buyUpgradeConnectors[i].click.m_clickActionListener = delegate(Vector2 pos) { onClickSelectUpgrade( copyOfIndex ); };

				// without showing border
				m_buyUpgradeConnectors[i].selected = false;
			}
		}

		private void refreshUpgrades()
		{

			// Only positions present in both lists are filled: buttons beyond the upgrades keep
			// what they showed before, and extra upgrades get no button.
			var min = Math.Min( m_buyUpgradeConnectors.Count, upgrades.Count );
	
			for (var i = 0; i < min; ++i) 
			{
				// For example, level 2 shows the localized label followed by " 2".
				m_buyUpgradeConnectors[i].textLevel.text = Model.Common.GetText("upgrade.level.label") + " " + upgrades[i].level;
				m_buyUpgradeConnectors[i].spriteItem.path = upgrades[i].pathToIcon;
				m_buyUpgradeConnectors[i].topLevel = upgrades[i].topOwned;
				m_buyUpgradeConnectors[i].suggested = upgrades[i].suggestBuy;
			}
		
		}


		private void refreshSelectedBuyUpgrade()
		{
			for (var i = 0; i < m_buyUpgradeConnectors.Count; ++i) 
			{
				m_buyUpgradeConnectors[i].selected = m_selectedBuyUpgradeConnector == i;
				// A selected button never shows the suggestion mark, even when its upgrade has
				// suggestBuy.
				m_buyUpgradeConnectors[i].suggested = i < upgrades.Count && upgrades[i].suggestBuy && !(m_selectedBuyUpgradeConnector == i);
			}
		}

		// -------------------------------------
		// event handlers
		// -------------------------------------

		private void onClickRegion(int index) {
			// Animations rewind on every click, even while frozen; only the action itself is
			// dropped when frozen.
			animationsManager.stopAndRewindAllAnimations();
			if (!m_isFrozen) 
			{
				if (m_userActionListener != null) {
					// Miniatures carry the region order, so this converts it back to a list
					// position: order 2 becomes index 1.
					m_userActionListener(new UserAction{ action = UserAction.EAction.CLICK_REGION, index = index - 1 });
				}
			}
		}

		private void onClickBuyUpgrade(int upgradeIndex) {
			animationsManager.stopAndRewindAllAnimations();
			if (!m_isFrozen) 
			{
				// A button past the end of upgrades has no entry and is ignored.
				if (upgradeIndex < upgrades.Count && !upgrades[upgradeIndex].topOwned) // there is no upgrade available (user already maxed it)
				{
					if (m_userActionListener != null) {
						m_userActionListener(new UserAction{ action = UserAction.EAction.BUY_UPGRADE, index = upgradeIndex, upgradeItem = upgrades[upgradeIndex].upgrade});
					}
				}				
			}

		}

		private void onClickSelectUpgrade(int upgradeIndex) {
			// A second click on the tile that is already selected goes through the buy path
			// instead of selecting again.
			if (selectedBuyUpgrade == upgradeIndex)
			{
				onClickBuyUpgrade( upgradeIndex );
			}
			else
			{
				animationsManager.stopAndRewindAllAnimations();
				if (!m_isFrozen) 
				{
					if (upgradeIndex < upgrades.Count && !upgrades[upgradeIndex].topOwned) // there is no upgrade available (user already maxed it)
					{
						if (m_userActionListener != null) {
							m_userActionListener(new UserAction{ action = UserAction.EAction.SELECT_UPGRADE, index = upgradeIndex, upgradeItem = upgrades[upgradeIndex].upgrade});
						}
					}				
				}
			}
		}

		private void onClickPreviousWeapon() {
			animationsManager.stopAndRewindAllAnimations();
			if (!m_isFrozen) 
			{
				if (m_userActionListener != null) {
					m_userActionListener(new UserAction{action = UserAction.EAction.PREVIOUS_WEAPON});
				}
			}
		}

		private void onClickNextWeapon() {
			animationsManager.stopAndRewindAllAnimations();
			if (!m_isFrozen) 
			{
				if (m_userActionListener != null) {
					m_userActionListener(new UserAction{action = UserAction.EAction.NEXT_WEAPON});
				}
			}
		}

		private void onClickBuySilver()
		{
			animationsManager.stopAndRewindAllAnimations();
			if (!m_isFrozen) 
			{
				if (m_userActionListener != null) {
					m_userActionListener(new UserAction{action = UserAction.EAction.BUY_WEAPON_SILVER});
				}
			}
		}
		
		private void onClickWeaponPart()
		{
			animationsManager.stopAndRewindAllAnimations();
			if (!m_isFrozen) 
			{
				if (m_userActionListener != null) {
					m_userActionListener(new UserAction{action = UserAction.EAction.GOTO_CHEST});
				}
			}
		}

		ConnectorAllPerks m_allPerks;

		public ConnectorAllPerks getAllPerks() {
			if (m_allPerks == null) {
				m_allPerks = connector.allPerks.injectedInstance.GetComponent<ConnectorAllPerks>();
			}
			return m_allPerks;
		}

		/// <summary>
		/// The weapon panel and region-name background swap places with the all-perks panel and its
		/// header.
		/// </summary>
		public void toggleAllPerks(bool isVisible) {
			connector.weaponPanel.SetActive(!isVisible);
			connector.allPerks.gameObject.SetActive(isVisible);
			connector.header.gameObject.SetActive(isVisible);
			connector.bgRegionName.SetActive( !isVisible );
		}

		public void updateAllPerks(PresenterWeaponUpgrade.OnUserAction onAction) {
			// Refreshes m_region first, so perks are fetched for the current region, or for null
			// when the index is out of range.
			refreshRegionIndex();
			var perksConn = getAllPerks();
			var perks = GameContext.Get.perksManager.getPerksSortedBySpecies( m_region );
			perksConn.setPerks(perks).fill();
			// The all-perks connector reports straight to the given presenter callback, not
			// through this view's listeners.
			perksConn.onUserAction = onAction;
			updateUpgradablePerks();
		}

		private void onAllPerksClick() {
			m_userActionListener(new UserAction{action = UserAction.EAction.OPEN_TAB, tab = DisplayWeaponUpgrades.Tab.ALL_PERKS});

		}

		/// <summary>
		/// Generates the test perks.
		/// </summary>
		private void genRightPanelPerks(PerksManager perksManager) {
			// Gives each random perk slot a random perk and a level from 1 to 15, stopping at the
			// first slot that already holds a perk, so the slots after it are left unchanged.
			var r = new System.Random();
			var perks = perksManager.all();
			foreach (var p in connector.randomPerks) {
				var c = p.injectedInstance.GetComponent <ConnectorPerkSlot>();
				if (c.perk != null) {
					return;				
				}
				c.fill(perks[r.Next(perks.Count)], 1 + r.Next(15), false);
			}
		}

		private void startDetachAnimation(ConnectorAttachedPerk attachedPerk, RectTransform target) {
			// The mover is added to the mini slot itself and calls onDetachAnimEnd once it reaches
			// the target's screen-space center.
			var mover = attachedPerk.miniSlot.gameObject.AddComponent <ToTargetMover>();
			mover.onMovingFinished = () => onDetachAnimEnd(attachedPerk);
			mover.moveToTarget(GuiUtils.getRectInScreenSpace(target).center);		
		}

		private void onDetachAnimEnd(ConnectorAttachedPerk attachedPerk) {
			// Clears the slot, then updates the perks manager with this weapon's id and
			// selectedPerkIdx.
			attachedPerk.resetPerk();
			GameContext.Get.perksManager.attachToWeapon(0, m_weapon.Id, selectedPerkIdx, null);		
		}

		public void onAttachedPerkClick(int idx) {
			var perksManager = GameContext.Get.perksManager;
			// The perks list is refilled only while no perk is selected and only if it was marked
			// dirty, which togglePerksList does when hiding it.
			if (selectedPerkIdx == -1) {
				var pl = connector.getPerksList();
				if (pl.isDirty) {
					pl.fill( perksManager.getPerksSortedByOwned( m_region ), null );
				}
			}
			genRightPanelPerks(perksManager);
			m_userActionListener(new UserAction{action = UserAction.EAction.OPEN_TAB, tab = DisplayWeaponUpgrades.Tab.PERKS_LIST});
		}

		private int selectedPerkIdx = -1;

		public void setSubTitle(string title) {

			// In the parts states the subtitle holds the collected-parts count written by
			// setWeaponParts, so it is left untouched.
			if ( weaponState != ConnectorGunShop.EWeaponState.INCOMPLETE 
				&& weaponState != ConnectorGunShop.EWeaponState.COMPLETE ) 
			{
				connector.textSubTitle.text = Common.GetText(title);
			}

		}
	

		/// <summary>
		/// Showing the list hides the stats, region background and header; on hide, the upgrade
		/// panel comes back only when the weapon is UPGRADABLE.
		/// </summary>
		public void togglePerksList(bool isVisible) {
			if (!isVisible) {
				connector.getPerksList().isDirty = true;
			}
			setSubTitle(isVisible? "perks.title": "weapon.upgrades");
			connector.getPerksList().transform.parent.gameObject.SetActive(isVisible);
			connector.bgRegionName.SetActive( !isVisible );
			connector.header.gameObject.SetActive( !isVisible );
			connector.panelUpgrade.gameObject.SetActive(!isVisible && connector.weaponState == ConnectorGunShop.EWeaponState.UPGRADABLE);
			connector.perksEnterPanel.transform.parent.gameObject.SetActive(isVisible);
			connector.perksEnterPanel.gameObject.SetActive(isVisible);
			connector.panelWeaponStats.gameObject.SetActive(!isVisible);
		}

		private void startAttachAnimation(GameObject perkToCopy, Items.Perk perk, RectTransform target) {

			// 2. create a copy of perk on mouse position
			var perkGo = GuiUtils.instantiateGui(perkToCopy, this.connector.transform);
			// The copy shows the perk with its owned state and takes its size from the source, so
			// it starts exactly over it.
			perkGo.GetComponent <ConnectorPerkMiniSlot>().fill(perk, perk.owned);
			var perkToCopyRT = perkToCopy.transform as RectTransform;
			var screenRect = GuiUtils.getRectInScreenSpace(perkToCopyRT);
			var perkGoRT = perkGo.transform as RectTransform;
			perkGoRT.SetSize(perkToCopyRT.GetSize());
			// The source's screen-space center is converted to world space and used as the copy's
			// position.
			perkGo.transform.position = GuiUtils.fromScreenSpaceToWorldSpace(screenRect.center);



			// 3. start animation to perks list button
			var mover = perkGo.AddComponent <ToTargetMover>();
			mover.moveToTarget(GuiUtils.getRectInScreenSpace(target).center);
		}


		private void onClickBuyGold()
		{
			animationsManager.stopAndRewindAllAnimations();
			if (!m_isFrozen) 
			{
				if (m_userActionListener != null) {
					m_userActionListener(new UserAction{action = UserAction.EAction.BUY_WEAPON_GOLD});
				}
			}
		}
		
		private void onClickInfoButton() {
			animationsManager.stopAndRewindAllAnimations();
			if (!m_isFrozen) 
			{
				if (m_userActionListener != null) {
					m_userActionListener(new UserAction{action = UserAction.EAction.INFO_BUTTON});
				}
			}
		}

		private void onDragAction(ConnectorGunShop.EDragAction action, Vector2 position) { 
			if (!m_isFrozen) 
			{
				if (m_userActionListener != null) {

					// mouse carries the drag position, and the action is chosen from the drag
					// phase below.
					var ua = new UserAction {
						mouse = position
					};
					if (action == ConnectorGunShop.EDragAction.BEGIN)
					{
						ua.action = UserAction.EAction.BEGIN_DRAG;
					}
					else if (action == ConnectorGunShop.EDragAction.CONTINUE)
					{
						ua.action = UserAction.EAction.DRAG_CONTINUES;
					} 
					else if (action == ConnectorGunShop.EDragAction.END)
					{
						ua.action = UserAction.EAction.END_DRAG;
					}

					m_userActionListener(ua);
				}
			}

		}

		// Butique Freeze States have to pause gui functionality
		// use following 2 function to freeze/unfreeze it
	
		bool m_isFrozen;
		
		/// <summary>
		/// While frozen, every handler still rewinds animations but sends no user action; the lock,
		/// level-lock, buy and upgrade panels are hidden.
		/// </summary>
		public void freeze()
		{
			m_isFrozen = true;
			connector.panelRegions.gameObject.SetActive (true); // keep something visible (for test)
			connector.panelLock.gameObject.SetActive (false);
			connector.panelLockLevel.gameObject.SetActive (false);
			connector.panelBuy.gameObject.SetActive (false);
			connector.panelUpgrade.gameObject.SetActive (false);
		}
	
		public void unfreeze()
		{
			m_isFrozen = false;
			
			connector.panelRegions.gameObject.SetActive (true); // keep something visible (for test)

			// restore all panels according to weapon state
			ConnectorGunShop.EWeaponState ws = this.connector.weaponState;
			this.connector.weaponState = ws; // set to trigger anim setup in view gun shop
			animationsManager.onUnfreeze();
		}

		// Weapon was bought and user confirmed this on animation completed
		public void weaponBought(ViewGunShop.OnWeaponBoughtAnimatoinFinish callback)
		{
			// The callback is handed to the animations manager, which decides when to invoke it.
			animationsManager.onWeaponBought(callback);
		}

		private void stopAndRewindAllAnimations(UnityEngine.Vector2 v)
		{
			animationsManager.stopAndRewindAllAnimations();
		}

		/// <summary>
		/// Write-only; the constructor starts it hidden.
		/// </summary>
		public bool throbberVisible
		{
			set
			{
				connector.throbber.gameObject.SetActive(value);
			}
		}

		// -------------------------------------
		// other
		// -------------------------------------
	
		public static GunshopAnimationController animationController = new GunshopAnimationController();

		private void onClickUnlock() {
			animationsManager.stopAndRewindAllAnimations();
			if (!m_isFrozen) 
			{
				if (m_userActionListener != null) {
					m_userActionListener(new UserAction{action = UserAction.EAction.UNLOCK_REGION});
				}
			}
		}

		/// <summary>
		/// One message type serves every action. index is the zero-based region for CLICK_REGION
		/// and the upgrade position for BUY_UPGRADE and SELECT_UPGRADE. upgradeItem is set only
		/// with those two upgrade actions, tab only with OPEN_TAB, and mouse only with the three
		/// drag actions.
		/// </summary>
		public class UserAction
		{
			public EAction action;
			public int index;
			public DisplayWeaponUpgrades.Tab tab;
			public Items.Upgrade upgradeItem;
			public Vector2 mouse;

			public enum EAction
			{
				NEXT_WEAPON,
				PREVIOUS_WEAPON,
				BUY_UPGRADE,
				BUY_WEAPON_GOLD,
				BUY_WEAPON_SILVER,
				BUY_CHEST,
				CLICK_REGION,
				BEGIN_DRAG,
				DRAG_CONTINUES,
				END_DRAG,
				SELECT_UPGRADE,
				OPEN_TAB,
				JOIN_WEAPON_PARTS,
				GOTO_CHEST,
				INFO_BUTTON,
				UNLOCK_REGION
			}
		}

		public delegate void OnUserAction(UserAction action);

		public delegate void OnWeaponBoughtAnimatoinFinish();

	}
}
