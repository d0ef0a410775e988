/*
 * Runs the weapon-upgrade shop screen as a presenter between the game model and a ViewGunShop view
 * and a RenderUpgradesAutomatic 3D renderer. Model changes, view actions and setters only raise
 * dirty flags, and update(), which the owner is expected to call each frame, rebuilds the
 * displayed weapon, its upgrade list and its stats from those flags in a fixed order before
 * driving the view and renderer. View input arrives through onUserAction, which either changes
 * local state (weapon index, region, tab, highlighted upgrade, drags), sends buy or join queries
 * over Network, or forwards a UserAction to the owner's callback. Storehouse listening starts in
 * the constructor and ends in dispose(); game-event listening is only active between show() and
 * hide().
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Gui;
using Items;
using Model;
using UnityEngine;
using Locations;

namespace WeaponUpgrades
{
    public class PresenterWeaponUpgrade
    {
        /// <summary>
        /// Idle spin speed used on the WEAPON tab; openTab sets m_rotationSpeed back to this value
        /// there and to zero on PERKS_LIST.
        /// </summary>
        const float DEFAULT_WEAPON_ROTATION_SPEED = 20f;

        #region members
        /// <summary>
        /// Callback type through which the presenter reports actions it does not handle itself to
        /// the screen that owns it.
        /// </summary>
        public delegate void OnUserAction(UserAction action);

        /// <summary>
        /// Scroll direction for the next weapon change: PREVIOUS_WEAPON sets it true and
        /// NEXT_WEAPON sets it false, and refreshDisplayedWeapon copies it to the renderer before
        /// assigning the new weapon.
        /// </summary>
        public bool scrollOldWeaponRight;

        /// <summary>
        /// Index into m_weapons, which is sorted by order; write it through indexOfDisplayedWeapon
        /// so the dirty flag is raised.
        /// </summary>
        int m_displayedWeaponIndex;
        bool m_dirtyDisplayedWeapon;

        /// <summary>
        /// Set by onStorehouseChange; update() treats it like a weapon change and rebuilds view,
        /// upgrades and stats.
        /// </summary>
        bool m_dirtyStorehouseItems;

        /// <summary>
        /// Quest item requirement used only to mark suggested upgrades in refreshUpgrades; null
        /// means no suggestions are computed.
        /// </summary>
        StartNewQuest.ReqItem m_tryToMeetRequirement;

        bool m_suggestBuyingUpgrades;

        /// <summary>
        /// When true the region tabs list every region and clicking one reloads the weapon list
        /// from that region; when false the list holds only the constructor's region.
        /// </summary>
        bool m_allowChangingRegions;

        ViewGunShop m_viewGunShop;
        private List<Region> m_regions_list;
        private Region m_region;
        private bool m_regionDirty;
        RenderUpgradesAutomatic m_renderingSystem;
        
        /// <summary>
        /// Raised by the highlightedUpgrade setter; update() then recomputes the weapon stats with
        /// the highlighted upgrade added.
        /// </summary>
        bool m_dirtyHighlightedUpgrade;
        Upgrade m_highlightedUpgrade;

        //control flow
        OnUserAction m_callbackOnUserAction;

        /// <summary>
        /// In load-choice mode isCloseEnabled only allows closing while the displayed weapon is
        /// owned.
        /// </summary>
        public bool chooseWeaponForLoad;
        /// <summary>
        /// Message passed to the owner's callback. Which fields are filled depends on actionType:
        /// OPEN_TAB sets tab, SHOW_BUY_SHOP_ITEM sets item and primaryStats, and the other types
        /// carry only the type.
        /// </summary>
        public class UserAction
        {
            public enum EType {
                NOT_ENOUGH_SILVER,
                NOT_ENOUGH_GOLD,
                SHOW_BUY_SHOP_ITEM,
                SHOW_BUY_CHEST,
                CLOSE,
                OPEN_TAB,
                CLICK__WEAPON_CARD,
                INFO_CLICK,
                UNLOCK_REGION
            }

            public EType actionType;
            public GameStates.DisplayWeaponUpgrades.Tab tab;
            public Item item;
            public List<ProgressDescription> primaryStats;
        }

        /// <summary>
        /// Comparison base built from the current weapon in refreshUpgrades and reused by tooltip
        /// and stats code until the next refresh.
        /// </summary>
        CompareWeapons m_weaponsToCompare;
        Modifiers m_ownedModifiers;

        /// <summary>
        /// Minimum horizontal swipe speed, in inches per second, that END_DRAG needs before it
        /// switches weapons; the constructor reads it from settings.
        /// </summary>
        float m_weaponChangeSwipeVelocity = 5.0f;
        /// <summary>
        /// Drags faster than this, in inches per second, stop turning the model so a fast swipe can
        /// change the weapon instead.
        /// </summary>
        float m_weaponRotateSwipeVelocity = 15.0f;
        private Weapon m_currentWeapon;
        bool m_dragStarted;
        Vector2 m_dragStartPosition;
        float m_dragStartTime;
        #endregion

        

        #region constructors / destructors
        /// <summary>
        /// Settings are read first; the view is created and its listener attached before anything
        /// that touches it. Setting indexOfDisplayedWeapon here raises the dirty flag, so the first
        /// update() builds the whole screen.
        /// </summary>
        public PresenterWeaponUpgrade(OnUserAction callbackOnUserAction, List<Weapon> weapons, int indexOfWeaponToShow, bool inGame, StartNewQuest.ReqItem tryToMeetRequirement, bool suggestBuyingUpgrades, Locations.Region region, bool allowChangingRegions = false)
        {
            m_weaponChangeSwipeVelocity = ModelSettings.get.getFloat("weaponShopSwipeVelocity", 5.0f);
            m_weaponRotateSwipeVelocity = ModelSettings.get.getFloat("weaponShopRotateVelocity", 15.0f);

            m_viewGunShop = new ViewGunShop();
            m_viewGunShop.addActionListener(onUserAction);

            indexOfDisplayedWeapon = indexOfWeaponToShow;

            updateWeaponsList(weapons);

            m_enableButtonClose = true;

            m_tryToMeetRequirement = tryToMeetRequirement;
            m_suggestBuyingUpgrades = suggestBuyingUpgrades;

            m_callbackOnUserAction = callbackOnUserAction;

            m_allowChangingRegions = allowChangingRegions;
            if (m_allowChangingRegions)
            {
                // Regions are shown in ascending order; the comparison subtracts order values, so
                // for orders 3 and 1 it returns 2 and 1 sorts first.
                m_regions_list = Locations.Region.Dictionary.Values.ToList();
                m_regions_list.Sort(
                    delegate(Region x, Region y)
                    {
                        return x.order - y.order;
                    }
                    );
            }
            else
            {
                // A single-entry list makes activeRegionIndex below 0, provided the region
                // argument is the one added.
                m_regions_list = new List<Region>();
                m_regions_list.Add(region);
            }
            
            // Goes through the property so the first update() also runs updateRegion.
            this.region = region;
            m_viewGunShop.activeRegionIndex = m_regions_list.IndexOf(region);
            m_viewGunShop.regions = m_regions_list; 
            m_viewGunShop.requirementToMeet = m_tryToMeetRequirement;

            // Any storehouse change (a purchase, new parts, currency) marks the screen for a
            // rebuild on the next update().
            PlayerInfo.Get.storehouse.addListener(onStorehouseChange);

            // The two callbacks show the view's throbber while the renderer is busy and hide it
            // afterwards.
            m_renderingSystem = new RenderUpgradesAutomatic(inGame, () => { m_viewGunShop.throbberVisible = true; }, () => { m_viewGunShop.throbberVisible = false; });
            m_renderingSystem.toGrayScale = region.isLocked();
        }
        #endregion

        #region properties

        /// <summary>
        /// Static, so weapon ids are shared by every instance: an id stays here after its buy query
        /// is sent, blocking repeated queries for that weapon, until dispose() clears the whole
        /// dictionary.
        /// </summary>
        private static Dictionary<int, Weapon> m_weaponsScheduledToBuy = new Dictionary<int, Weapon>();

        /// <summary>
        /// Setter raises m_dirtyDisplayedWeapon even when the value is unchanged, which forces a
        /// full refresh on the next update().
        /// </summary>
        int indexOfDisplayedWeapon
        {
            get { return m_displayedWeaponIndex; }
            set
            {
                m_displayedWeaponIndex = value;
                m_dirtyDisplayedWeapon = true;

            }
        }

        public void selectAttachedPerk(int idx) { m_viewGunShop.onAttachedPerkClick(idx); }

        private float m_rotationSpeed = DEFAULT_WEAPON_ROTATION_SPEED;
        /// <summary>
        /// Axis for the idle spin; x = 1 with y = 0 turns the model only horizontally.
        /// </summary>
        private Vector3 m_rotationDelta = new Vector3(1.0f, 0.0f);
        /// <summary>
        /// Replaces the weapon list, sorts it by order, and snapshots each weapon's ownership by
        /// Id. refreshDisplayedWeapon compares against that snapshot to detect a purchase, so
        /// calling this again resets the detection. Duplicate ids in the input would make the Add
        /// below throw.
        /// </summary>
        void updateWeaponsList(List<Items.Weapon> weapons)
        {
            m_weapons.Clear();
            m_weapons.AddRange(weapons);
            m_weapons.Sort(
                delegate(Items.Weapon x, Items.Weapon y)
                {
                    // Subtraction is cast to int; with orders 5 and 2 it returns 3, putting the
                    // order-2 weapon first.
                    return (int)(x.order - y.order);
                }
            );

            m_weaponsOwnership.Clear();
            foreach (Items.Weapon weapon in m_weapons)
            {
                m_weaponsOwnership.Add(weapon.Id, weapon.owned);
            }
        }

        
        List<Items.Weapon> m_weapons = new List<Items.Weapon>();
        Dictionary<int, bool> m_weaponsOwnership = new Dictionary<int, bool>();
        
        /// <summary>
        /// Setter only raises m_regionDirty; the grayscale state and weapon list follow in update()
        /// through updateRegion.
        /// </summary>
        public Region region
        {
            get { return m_region; }
            set
            {
                m_region = value;
                m_regionDirty = true;
            }
        }

        /// <summary>
        /// Assigning, including null, raises m_dirtyHighlightedUpgrade so the highlighted stats are
        /// recomputed.
        /// </summary>
        private Upgrade highlightedUpgrade
        {
            get { return m_highlightedUpgrade; }
            set
            {
                m_highlightedUpgrade = value;
                m_dirtyHighlightedUpgrade = true;
            }
        }
        #endregion

        #region methods

        #region external actions
        /// <summary>
        /// Hiding also freezes the renderer and stops owned-items events, so the all-perks list is
        /// not refreshed while hidden.
        /// </summary>
        public void hide()
        {
            if (m_viewGunShop != null)
            {
                m_viewGunShop.visible = false;
            }

            m_renderingSystem.freeze();
            GameContext.Get.localGameEvents.removeListener(onLocalGameEvent);
        }

        public void show()
        {
            if (m_viewGunShop != null)
            {
                m_viewGunShop.visible = true;
            }

            m_renderingSystem.unfreeze();
            GameContext.Get.localGameEvents.addListener(onLocalGameEvent);
        }

        /// <summary>
        /// Refreshes the all-perks panel when owned items change, but only while that tab is open;
        /// other tabs rebuild through the storehouse listener instead.
        /// </summary>
        void onLocalGameEvent(GameEvent ev)
        {
            if (ev is GameEvent_OwnedItemsChanged)
            {
                if (m_tab == GameStates.DisplayWeaponUpgrades.Tab.ALL_PERKS)
                {
                    m_viewGunShop.updateAllPerks(m_callbackOnUserAction);
                }
            }
        }

        GameStates.DisplayWeaponUpgrades.Tab m_tab = GameStates.DisplayWeaponUpgrades.Tab.WEAPON;

        /// <summary>
        /// Steps run in this order: region first, because updateRegion can replace m_weapons before
        /// the displayed weapon is read; then the weapon rebuild; then the highlight, which the
        /// rebuild has just reset; then stats once for any of these; and finally the view and
        /// renderer every frame.
        /// </summary>
        public void update()
        {
            bool wereAnyChanges = false;

            if (m_regionDirty)
            {
                m_regionDirty = false;
                updateRegion();
            }

            if (m_dirtyDisplayedWeapon || m_dirtyStorehouseItems)
            {
                m_dirtyStorehouseItems = false;
                m_dirtyDisplayedWeapon = false;

                // Clearing the highlight raises its dirty flag, so the block below runs in the
                // same update() and the highlighted stats are rebuilt for the new weapon with no
                // extra upgrade.
                highlightedUpgrade = null;

                refreshDisplayedWeapon();
                refreshUpgrades();
                refreshScrollButtons();
                wereAnyChanges = true;

                m_renderingSystem.centerWeaponAtScreen(m_viewGunShop.getScreenCenterForWeapon());


                // Reapplies the current tab so tab-specific layout, name display and scroll
                // buttons match the new weapon.
                openTab(m_tab);
            }

            if (m_dirtyHighlightedUpgrade)
            {
                m_dirtyHighlightedUpgrade = false;
                refreshUpgradedWithHighlight();
                wereAnyChanges = true;
            }

            if (wereAnyChanges)
            {
                refreshStats();
            }


            m_viewGunShop.update(m_tab);

            updateRenderingSystem();
        }

        private bool m_enableButtonClose = true;

        /// <summary>
        /// Each frame one of three modes applies: while the view's animation controller runs, the
        /// model is moved towards its angles and zoom; a pending reset is consumed once and
        /// rotation restored; otherwise the model spins idly. Time.unscaledDeltaTime keeps the spin
        /// going when the game time scale is zero, and on PERKS_LIST the spin is zero because
        /// m_rotationSpeed is.
        /// </summary>
        private void updateRenderingSystem()
        {
            m_renderingSystem.update();
            if (m_viewGunShop.weaponAnimationController.isAnimating==true)
            {
                Vector2 targetPos = new Vector2(m_viewGunShop.weaponAnimationController.angleX, m_viewGunShop.weaponAnimationController.angleY);
                m_renderingSystem.setToPosition(targetPos, m_rotationSpeed, 3.0f);
                m_renderingSystem.setZoom(m_viewGunShop.weaponAnimationController.zoom);
            }
            else if (m_viewGunShop.weaponAnimationController.resetPosition==true)
            {
                m_viewGunShop.weaponAnimationController.resetPosition = false;
                m_renderingSystem.resetRotation();
            }
            else
            {
                m_renderingSystem.rotateByDelta(m_rotationDelta, m_rotationSpeed * Time.unscaledDeltaTime, 0.0f);
            }

            m_renderingSystem.setGreyscalePercentage(m_viewGunShop.weaponBackgroundAnimationController.percentage);

            m_renderingSystem.setCameraRect(0f,0f, 1f,1f);
        }

        private float getAspectRatio(float x, float baseNumber)
        {
            return x / baseNumber;
        }

        public bool enableButtonClose
        {
            get { return m_enableButtonClose; }
            set {
                m_enableButtonClose = value;
            }
        }
        
        /// <summary>
        /// Gray-scale follows the region lock state. With region switching on, the weapon list is
        /// reloaded from the new region; if the all-perks tab is open, its slots are rebuilt with
        /// that region's perks sorted by species and the page is set to -1.
        /// </summary>
        private void updateRegion()
        {
            m_renderingSystem.toGrayScale = region.isLocked();

            if (m_allowChangingRegions)
            {
                updateWeaponsList(region.Weapons.Values.ToList());
                if (m_tab == GameStates.DisplayWeaponUpgrades.Tab.ALL_PERKS)
                {
                    List<Perk> perksSortedBySpecies = GameContext.Get.perksManager.getPerksSortedBySpecies(region);
                    m_viewGunShop.getAllPerks().createSlots();
                    m_viewGunShop.getAllPerks().setPerks(perksSortedBySpecies).setPage(-1);
                }
            }
        }

        /// <summary>
        /// Close is allowed only while enableButtonClose is set and, in load-choice mode, only when
        /// the shown weapon is owned.
        /// </summary>
        private bool isCloseEnabled()
        {
            return enableButtonClose && (!chooseWeaponForLoad || currentWeapon.owned);
        }

        /// <summary>
        /// Detaches from the storehouse and clears the shared scheduled-buy ids before the renderer
        /// and view are disposed and set to null; the null checks in freeze and unfreeze rely on
        /// this.
        /// </summary>
        public void dispose()
        {
            PlayerInfo.Get.storehouse.removeListener(onStorehouseChange);
            m_weaponsScheduledToBuy.Clear();

            if (m_renderingSystem != null)
            {
                m_renderingSystem.dispose();
                m_renderingSystem = null;
            }

            if (m_viewGunShop != null)
            {
                m_viewGunShop.dispose();
                m_viewGunShop = null;
            }
        }

        public void freeze()
        {
            if (m_renderingSystem != null)
            {
                m_renderingSystem.freeze();
            }

            if (m_viewGunShop != null)
            {
                m_viewGunShop.freeze();
            }
        }

        public void unfreeze()
        {
            if (m_renderingSystem != null)
            {
                m_renderingSystem.unfreeze();
            }

            if (m_viewGunShop != null)
            {
                m_viewGunShop.unfreeze();
            }

            // Reapplying the current tab restores its layout after the freeze.
            openTab(m_tab);
        }

        void onStorehouseChange(Storehouse.EChangeType changed)
        {
            m_dirtyStorehouseItems = true;
        }
        #endregion

        #region model -> view updates
        /// <summary>
        /// Lifts the model by a fraction: 0.25 on the WEAPON tab while it shows weapon parts
        /// (COMPLETE or INCOMPLETE), 0.4 on PERKS_LIST, and 0 otherwise, which also brings it back
        /// down.
        /// </summary>
        void updateWeaponVerticalPosition()
        {
            float percent = 0.0f;
            if (m_tab == GameStates.DisplayWeaponUpgrades.Tab.WEAPON && (m_viewGunShop.weaponState == ConnectorGunShop.EWeaponState.COMPLETE || m_viewGunShop.weaponState == ConnectorGunShop.EWeaponState.INCOMPLETE))
            {
                percent = 0.25f;
            }
            else if (m_tab == GameStates.DisplayWeaponUpgrades.Tab.PERKS_LIST)
            {
                percent = 0.4f;
            }
            
            m_renderingSystem.moveUp(percent);
        }

        /// <summary>
        /// Reads the weapon at the current index, so the index must be within m_weapons. Views are
        /// chosen in priority order: locked region, then owned, then level too low, then weapon
        /// parts, then a buyable weapon.
        /// </summary>
        void refreshDisplayedWeapon()
        {
            m_currentWeapon = m_weapons[indexOfDisplayedWeapon];

            bool justBought = false;
            // A weapon counts as just bought when it is owned now but was not in the snapshot; the
            // snapshot is updated at once, so the purchase animation plays only on the first
            // refresh after buying.
            if (m_weaponsOwnership[m_currentWeapon.Id] != m_currentWeapon.owned && m_currentWeapon.owned == true)
            {
                m_weaponsOwnership[m_currentWeapon.Id] = m_currentWeapon.owned;
                justBought = true;
            }
            bool currentWeaponIsOwned = m_currentWeapon.owned;

            bool currentWeaponLevelIsMet = PlayerInfo.Get.expLevel.Num >= getCurrentWeaponRequiredLevel();

            m_viewGunShop.setWeaponNameColorAndDescription(m_currentWeapon, region, m_tab);

            m_viewGunShop.togglePerksList(false);

            m_renderingSystem.scrollWeaponToRight = scrollOldWeaponRight;
            m_renderingSystem.weapon = m_currentWeapon;
            
            if (region.isLocked())
            {
                showRegionLockedView();
            }
            else
            if (currentWeaponIsOwned)
            {
                showWeaponOwnedView(justBought);
            }
            else
            if (!currentWeaponLevelIsMet)
            {
                showWeaponLockedByLevelView();
            }
            else
            if (!currentWeapon.owned && currentWeapon.weaponParts != null)
            {
                showWeaponParts();
            }
            else
            {
                showBuyWeaponView();
            }

            updateWeaponVerticalPosition();
        
            m_renderingSystem.scrollWeaponToRight = scrollOldWeaponRight;
            m_renderingSystem.weapon = m_currentWeapon;
        }

        /// <summary>
        /// COMPLETE is chosen only when exactly six parts are owned, otherwise INCOMPLETE; the view
        /// gets the parts and the owned count, and the name and stars are blanked.
        /// </summary>
        void showWeaponParts()
        {
            List<WeaponPart> weaponParts = currentWeapon.weaponParts.Values.ToList();
            int currentWeaponPartsOwned = weaponParts.Count(part => part.owned == true);
            bool canJoinWeapon = currentWeaponPartsOwned == 6;

            m_renderingSystem.bgGreyScale(true);

            ConnectorGunShop.EWeaponState state = canJoinWeapon ? ConnectorGunShop.EWeaponState.COMPLETE : ConnectorGunShop.EWeaponState.INCOMPLETE;
            m_viewGunShop.weaponState = state;
            m_viewGunShop.setWeaponParts(weaponParts, currentWeaponPartsOwned);
            m_viewGunShop.setWeaponNameAndStars(null, 0, m_tab);

            updateWeaponVerticalPosition();
        }

        /// <summary>
        /// Level comes from the weapon's shop entry; a weapon with no entry needs level 0, so the
        /// level check always passes for it.
        /// </summary>
        uint getCurrentWeaponRequiredLevel()
        {
            ShopItem shopItem = ShopItem.findByItem(m_currentWeapon);
            if (shopItem != null)
            {
                return shopItem.requiredLevel;
            }

            return 0;
        }

        void showRegionLockedView()
        {
            m_viewGunShop.weaponState = ConnectorGunShop.EWeaponState.LOCKED;
            // Lock text is a localised template with "[region_name]" replaced by the region's
            // name.
            m_viewGunShop.setLockReason(Common.GetText("weapon.upgrade.region.locked.desc").Replace("[region_name]", region.Name));
        }

        /// <summary>
        /// A fresh purchase plays the view's bought animation and finishes in onAnimationFinish;
        /// otherwise the state is set and the same finishing step runs at once.
        /// </summary>
        void showWeaponOwnedView(bool animate)
        {
            if (animate)
            {
                m_viewGunShop.weaponBought(onAnimationFinish);
            }
            else
            {
                m_viewGunShop.weaponState = ConnectorGunShop.EWeaponState.UPGRADABLE;
                onAnimationFinish();
            }
        }

        /// <summary>
        /// Shared end of the owned view: removes the grayscale background, shows the name, stars
        /// and subtitle, and relifts the model for the UPGRADABLE state.
        /// </summary>
        void onAnimationFinish()
        {
            m_renderingSystem.bgGreyScale(false);

            m_viewGunShop.setWeaponNameAndStars(currentWeapon.Name, currentWeapon.stars, m_tab);
            m_viewGunShop.setSubTitle("weapon.upgrades");
            m_viewGunShop.weaponState = ConnectorGunShop.EWeaponState.UPGRADABLE;

            updateWeaponVerticalPosition();
        }

        void showWeaponLockedByLevelView()
        {
            m_viewGunShop.weaponState = ConnectorGunShop.EWeaponState.LOCKED_EXP;
            m_viewGunShop.setLockReasonExp(Common.GetText("weapon.upgrade.region.locked.header"), (int)getCurrentWeaponRequiredLevel());
            m_renderingSystem.bgGreyScale(true);
        }

        /// <summary>
        /// Gold and silver prices are passed as returned by the weapon; the model background is
        /// grayed until the weapon is owned.
        /// </summary>
        void showBuyWeaponView()
        {
            m_viewGunShop.weaponState = ConnectorGunShop.EWeaponState.PURCHASABLE;
            m_viewGunShop.setWeaponPriceGold(null ,m_currentWeapon.price(SpecialType.GOLD));
            m_viewGunShop.setWeaponPriceSilver(null, m_currentWeapon.price(SpecialType.SILVER));


            m_renderingSystem.bgGreyScale(true);
        }

        void disableButtonsIfNeccessary()
        {
            
        }

        
        public Weapon currentWeapon
        {
            get { return m_currentWeapon; }
        }

        

        /// <summary>
        /// Rebuilds upgrade data for the current weapon from the storehouse: top owned, next
        /// buyable and top existing upgrades per category, owned modifiers, the upgraded weapon and
        /// the comparison base. The view then gets one sorted entry per category, with optional
        /// purchase suggestions.
        /// </summary>
        void refreshUpgrades()
        {
            m_topOwnedUpgrades = WeaponUpgradeUtils.getTopOwnedUpgrades(m_currentWeapon.upgradable, PlayerInfo.Get.storehouse);
            m_nextAvailableUpgrades = WeaponUpgradeUtils.getNextAvailableUpgrades(m_currentWeapon.upgradable, m_topOwnedUpgrades);
            m_topExistingUpgrades = WeaponUpgradeUtils.getTopExistingUpgrades(m_currentWeapon.upgradable);
            m_ownedModifiers = WeaponUpgradeUtils.getOwnedModifiers(m_currentWeapon, PlayerInfo.Get.storehouse);

            m_upgradedWeapon = new UpgradedWeapon();
            m_upgradedWeapon.setWeaponAndModifiers(m_currentWeapon, m_ownedModifiers);

            m_weaponsToCompare = new CompareWeapons(m_currentWeapon);

            //create movig upragdes
            Dictionary<Category, Upgrade> movingUpgrades = new Dictionary<Items.Category, Upgrade>();
            
            // Each category starts with its top owned upgrade and is then overwritten by its next
            // buyable one, so a category shows what can be bought next, or the owned maximum when
            // nothing is left.
            foreach (var kvp in m_topOwnedUpgrades)
            {
				movingUpgrades.Add(kvp.Key, kvp.Value);
            }
            
            foreach (var kvp in m_nextAvailableUpgrades)
            {
				movingUpgrades[kvp.Key] = kvp.Value;
            }

            uint minLevel = 1000;
            uint maxLevel = 0;
            foreach (var kvp in m_nextAvailableUpgrades)
            {
                if (kvp.Value.level > maxLevel)
                    maxLevel = kvp.Value.level;
                if (kvp.Value.level < minLevel && kvp.Value.level > 0)
                    minLevel = kvp.Value.level;
            }

            List<UpgradeDescription> movingUpgradesUpgradeDesciptions = new List<UpgradeDescription>();
            foreach (var kvp in movingUpgrades)
            {
                UpgradeDescription.EType movingUpgradeType = UpgradeDescription.EType.EXISTING;
                Upgrade displayedUpgrade = kvp.Value;
                if (m_nextAvailableUpgrades.ContainsKey(kvp.Key))
                {
                    displayedUpgrade = m_nextAvailableUpgrades[kvp.Key];
                    movingUpgradeType = UpgradeDescription.EType.PURCHASABLE;
                }

                // At the maximum level the tooltip shows the max-possible text and both prices are
                // zero instead of stat changes and costs.
                bool displayedUpgradeIsTopOwned = isTopExistingUpgradeOwned(displayedUpgrade);

                movingUpgradesUpgradeDesciptions.Add(new UpgradeDescription(){upgrade = displayedUpgrade,
                                                upgradeType = movingUpgradeType,
                                                level = getLevelStringForUpgrade(displayedUpgrade),
                                                pathToIcon = displayedUpgrade.getPathToMainIcon(), 
                                                tooltipTitle = getTooltipTitleForUpgrade(displayedUpgrade), 
                                                tooltipModifiers = displayedUpgradeIsTopOwned ? Model.Common.GetText("upgrade.tooltip.max.possible") : 
                                                                UpgradesDisplayHelper.getTooltipModifiersForUpgrade(m_currentWeapon, displayedUpgrade, m_upgradedWeapon, m_weaponsToCompare, m_ownedModifiers, m_topOwnedUpgrades),

                                                tooltipGold = displayedUpgradeIsTopOwned ? 0 : getGoldForUpgrade(displayedUpgrade),
                                                tooltipSilver = displayedUpgradeIsTopOwned? 0 : getSilverForUpgrade(displayedUpgrade),
                                                topOwned = displayedUpgradeIsTopOwned,
                                                suggestBuy = false});
            }
            movingUpgradesUpgradeDesciptions.Sort(new CompareUpgradeDescriptions());
            
            // Suggestions are cleared first; new ones are computed only when a requirement was
            // given and Requirements still reports it unmet for this weapon.
            if (m_suggestBuyingUpgrades)
            {
                SuggestionsHelper.clearAllSuggestions(movingUpgradesUpgradeDesciptions);
                if (m_tryToMeetRequirement!=null && StartNewQuest.Requirements.calculateItemRequirementUnmet(m_tryToMeetRequirement, m_currentWeapon, null) != null )
                {
                    SuggestionsHelper sh = new SuggestionsHelper(m_tryToMeetRequirement, m_currentWeapon);
                    sh.suggestBuyingBestUpgrades(movingUpgradesUpgradeDesciptions);
                }
            }
            
            m_viewGunShop.upgrades = movingUpgradesUpgradeDesciptions;
            // -1 means no upgrade selected; SELECT_UPGRADE toggles between -1 and a clicked index.
            m_viewGunShop.selectedBuyUpgrade = -1;
        }

        /// <summary>
        /// True only when the category has both a top existing and a top owned upgrade and their
        /// levels are equal, meaning the category is maxed.
        /// </summary>
        private bool isTopExistingUpgradeOwned(Upgrade upgrade)
        {
            Upgrade topExistingUpgrade, topOwnedUpgrade;
            return m_topExistingUpgrades.TryGetValue(upgrade.Category, out topExistingUpgrade) && 
                m_topOwnedUpgrades.TryGetValue(upgrade.Category, out topOwnedUpgrade) &&
                topExistingUpgrade.level == topOwnedUpgrade.level;
        }

        /// <summary>
        /// Builds "owned/maximum" for the category; with no owned upgrade and a maximum of 5 the
        /// text is "0/5". A category missing from the top existing upgrades throws.
        /// </summary>
        string getLevelStringForUpgrade(Upgrade upgrade)
        {
            Upgrade topExistingUpgrade;
            if (m_topExistingUpgrades.TryGetValue(upgrade.Category, out topExistingUpgrade))
            {
                uint topOwnedLevel;
                Upgrade topOwnedUpgrade;
                if (m_topOwnedUpgrades.TryGetValue(upgrade.Category, out topOwnedUpgrade))
                {
                    topOwnedLevel = topOwnedUpgrade.level;
                }
                else
                {
                    topOwnedLevel = 0;
                }

                return topOwnedLevel + "/" + topExistingUpgrade.level.ToString();
            }
            else
            {
                throw new System.Exception("required top upgrade for not existing category?");
            }
        }

        string getTooltipTitleForUpgrade(Upgrade upgrade)
        {
            return upgrade.Name;
        }

        /// <summary>
        /// Returns 0 when the upgrade has no shop entry or no gold price; the silver version below
        /// follows the same rules.
        /// </summary>
        uint getGoldForUpgrade(Upgrade upgrade)
        {
            uint gold = 0;
            ShopItem shopItem = ShopItem.findByItem(upgrade);
            if (shopItem != null)
            {
                ItemRef goldItemRef = shopItem.Price(SpecialType.GOLD);
                if (goldItemRef != null)
                {
                    gold = (uint)goldItemRef.Amount;  
                }
            }
            return gold;
        }

        uint getSilverForUpgrade(Upgrade upgrade)
        {
            uint silver = 0;
            ShopItem shopItem = ShopItem.findByItem(upgrade);
            if (shopItem != null)
            {
                ItemRef silverItemRef = shopItem.Price(SpecialType.SILVER);
                if (silverItemRef != null)
                {
                    silver = (uint)silverItemRef.Amount;
                }
            }
            return silver;
        }

		/// <summary>
		/// Uses the current highlightedUpgrade, which may be null, together with owned modifiers
		/// and top owned upgrades.
		/// </summary>
		void refreshUpgradedWithHighlight()
		{
			m_upgradedWeaponWithHighlighted = UpgradesDisplayHelper.getWeaponUpgradedWithOwnedAndAdditionalUpgrade(m_currentWeapon, highlightedUpgrade, m_ownedModifiers, m_topOwnedUpgrades);
		}

        /// <summary>
        /// The stats list compares the weapon with owned upgrades against the highlighted variant
        /// and the comparison base.
        /// </summary>
        void refreshStats()
        {
            m_viewGunShop.primaryStats = StatsHelper.createStatsList(m_upgradedWeapon, m_upgradedWeaponWithHighlighted, m_weaponsToCompare);
        }

        /// <summary>
        /// Leaves the all-perks tab for PERKS_LIST and makes the model visible again, which
        /// ALL_PERKS had hidden.
        /// </summary>
        public void hideAllPerks()
        {
            m_tab = GameStates.DisplayWeaponUpgrades.Tab.PERKS_LIST;
            m_renderingSystem.setWeaponVisibility(true);
            m_viewGunShop.toggleAllPerks(false);
            refreshScrollButtons();
        }

        /// <summary>
        /// Records the tab, then configures the view and renderer. PERKS_LIST resets the rotation
        /// and runs one renderer step at once so the reset pose and lift are applied before the
        /// spin speed drops to zero. ALL_PERKS rebuilds the perk panel and hides the model.
        /// </summary>
        public void openTab(GameStates.DisplayWeaponUpgrades.Tab tab)
        {
            m_tab = tab;

            if (tab == GameStates.DisplayWeaponUpgrades.Tab.WEAPON)
            {
                updateWeaponVerticalPosition();
                m_viewGunShop.togglePerksList(false);
                m_rotationSpeed = DEFAULT_WEAPON_ROTATION_SPEED;
                m_viewGunShop.setWeaponNameAndStars(currentWeapon.Name, currentWeapon.stars, GameStates.DisplayWeaponUpgrades.Tab.WEAPON);
                m_viewGunShop.hideUpgradablePerks();
            }
            else if (tab == GameStates.DisplayWeaponUpgrades.Tab.PERKS_LIST)
            {
                m_renderingSystem.resetRotation();
                updateWeaponVerticalPosition();
                updateRenderingSystem();
                m_rotationSpeed = 0;
                m_viewGunShop.togglePerksList(true);
                m_viewGunShop.setWeaponNameAndStars(null, 0, tab);
                m_viewGunShop.hideUpgradablePerks();
            }
            else if (tab == GameStates.DisplayWeaponUpgrades.Tab.ALL_PERKS)
            {
                m_viewGunShop.toggleAllPerks(true);
                m_viewGunShop.updateAllPerks(m_callbackOnUserAction);
                m_renderingSystem.setWeaponVisibility(false);
            }

            refreshScrollButtons();
        }

        /// <summary>
        /// View actions are handled here. Tab, region, weapon-scroll, drag and selection actions
        /// change local state; buy and join actions send Network queries; the rest, and actions
        /// needing another screen, go to the owner's callback.
        /// </summary>
        void onUserAction(ViewGunShop.UserAction action)
        {
            switch (action.action)
            {
                case ViewGunShop.UserAction.EAction.OPEN_TAB:
                    {
                        openTab(action.tab);
                        m_callbackOnUserAction(new UserAction() { actionType = UserAction.EType.OPEN_TAB, tab = action.tab});
                        break;
                    }

                case ViewGunShop.UserAction.EAction.CLICK_REGION:
                {
                    // Clicking the active region does nothing. Otherwise the region and index 0
                    // are set through their properties, so the next update() reloads the list and
                    // shows the first weapon, and a licence-region event is dispatched.
                    if (action.index != m_viewGunShop.activeRegionIndex) {

                        m_viewGunShop.activeRegionIndex = Mathf.Min(m_regions_list.Count, action.index);

                        Region toSet = m_regions_list[m_viewGunShop.activeRegionIndex];

                        region = toSet;
                        indexOfDisplayedWeapon = 0;
                        GameEvent_ChangeLicenceRegion ev = new GameEvent_ChangeLicenceRegion(region, false);
                        GameContext.Get.localGameEvents.dispatchEvent(ev);
                    }

                    break;
                }

                case ViewGunShop.UserAction.EAction.PREVIOUS_WEAPON:

                    // Weapon scrolling is ignored on PERKS_LIST; the index is only moved while it
                    // stays inside the list.
                    if (m_tab == GameStates.DisplayWeaponUpgrades.Tab.PERKS_LIST)
                    {
                        return;
                    }

                    if (indexOfDisplayedWeapon > 0)
                    {
                        scrollOldWeaponRight = true;
                        indexOfDisplayedWeapon--;
						Sounds.SoundsManager.Get.playGUISound(Sounds.GUISound.GUI_SWIPE, CommonSoundConfigsHelper.GetConfigForSwipeSound());
                    }
                    break;

                case ViewGunShop.UserAction.EAction.NEXT_WEAPON:
                    if (m_tab == GameStates.DisplayWeaponUpgrades.Tab.PERKS_LIST)
                    {
                        return;
                    }

                    if (indexOfDisplayedWeapon < m_weapons.Count - 1)
                    {
                        scrollOldWeaponRight = false;
                        indexOfDisplayedWeapon++;
						Sounds.SoundsManager.Get.playGUISound(Sounds.GUISound.GUI_SWIPE, CommonSoundConfigsHelper.GetConfigForSwipeSound());
                    }

                    break;

                case ViewGunShop.UserAction.EAction.BUY_UPGRADE:
                    {
                        // Nothing is bought here: the stats with the upgrade added are computed
                        // for preview and sent with the item to the owner, who shows the purchase.
                        UpgradedWeapon upgradedWithAdditional = UpgradesDisplayHelper.getWeaponUpgradedWithOwnedAndAdditionalUpgrade(m_currentWeapon, action.upgradeItem, m_ownedModifiers, m_topOwnedUpgrades);
                        List<ProgressDescription> primaryStats = StatsHelper.createStatsList(m_upgradedWeapon, upgradedWithAdditional, m_weaponsToCompare);
                        m_callbackOnUserAction(new UserAction() { primaryStats = primaryStats, actionType = UserAction.EType.SHOW_BUY_SHOP_ITEM, item = action.upgradeItem });        
                        break;
                    }
                case ViewGunShop.UserAction.EAction.BUY_WEAPON_GOLD:

                    // Sends at most one buy query per weapon id while it is in the scheduled set.
                    // The gold check fails both when the player lacks gold and when the weapon has
                    // no gold price, and either case reports NOT_ENOUGH_GOLD.
                    if (checkIfCanBuyCurrentWeaponWith(SpecialType.GOLD))
                    {
                        if (m_weaponsScheduledToBuy.ContainsKey(m_currentWeapon.Id) == false)
                        {
                            m_weaponsScheduledToBuy.Add(m_currentWeapon.Id, m_currentWeapon);
                            Network.AskQuery(new ClientConnection.MessageBuyItem(m_currentWeapon, Item.Special[SpecialType.GOLD], null));
                        }
                  
                    }
                    else
                    {
                        m_callbackOnUserAction(new UserAction() { actionType = UserAction.EType.NOT_ENOUGH_GOLD });
                    }

                    break;

                case ViewGunShop.UserAction.EAction.BUY_WEAPON_SILVER:
                    if (checkIfCanBuyCurrentWeaponWith(SpecialType.SILVER))
                    {
                        if (m_weaponsScheduledToBuy.ContainsKey(m_currentWeapon.Id) == false)
                        {
                            m_weaponsScheduledToBuy.Add(m_currentWeapon.Id, m_currentWeapon);
                            Network.AskQuery(new ClientConnection.MessageBuyItem(m_currentWeapon, Item.Special[SpecialType.SILVER], null));
                        }
                    }
                    else
                    {
                        m_callbackOnUserAction(new UserAction() { actionType = UserAction.EType.NOT_ENOUGH_SILVER });
                    }

                    break;

                // Start position and real time are stored for the velocity checks; the renderer is
                // only told about the drag once its model is loaded.
                case ViewGunShop.UserAction.EAction.BEGIN_DRAG:
                    m_dragStartPosition = action.mouse;
                    m_dragStartTime = Time.realtimeSinceStartup;
                    m_dragStarted = true;
                    if (m_renderingSystem.loaded)
                    {
                        m_renderingSystem.onDragStart(action.mouse);
                    }

                    break;
                case ViewGunShop.UserAction.EAction.DRAG_CONTINUES:
                    if (m_dragStarted && m_renderingSystem.loaded)
                    {
                        // The elapsed time is clamped to 0.001 s to avoid dividing by zero. Speed
                        // is horizontal inches per second since drag start: 150 px at 150 dpi over
                        // 0.5 s is 1 inch at 2 in/s, below the default 15, so the model keeps
                        // turning.
                        float dt = Mathf.Max(0.001f, Time.realtimeSinceStartup - m_dragStartTime);
                        Vector2 deltaInPixels = (action.mouse - m_dragStartPosition);                                      
                        float deltaInInches = deltaInPixels.x / GuiUtils.dpi;
                        float vInInches = deltaInInches / dt;
                        if (Mathf.Abs(vInInches) < m_weaponRotateSwipeVelocity)//allow to change weapon by swipe
                        {
                            m_renderingSystem.onDragContinue(action.mouse);
                        }
                    }

                    break;

                case ViewGunShop.UserAction.EAction.END_DRAG:
                    if (m_dragStarted)
                    {
                        if (m_renderingSystem.loaded)
                        {
                            m_renderingSystem.onDragEnd(action.mouse);
                        }
                        m_dragStarted = false;

                        // A swipe changes weapon only on the WEAPON tab and only if it covered
                        // more than an inch faster than m_weaponChangeSwipeVelocity. For example,
                        // 400 px at 200 dpi in 0.25 s is 2 inches at 8 in/s, above the default 5.
                        // Moving left gives a negative speed and selects the next weapon; moving
                        // right selects the previous one.
                        float dt = Mathf.Max(0.001f, Time.realtimeSinceStartup - m_dragStartTime);
                        Vector2 deltaInPixels = (action.mouse - m_dragStartPosition);                        
                        float deltaInInches = deltaInPixels.x / GuiUtils.dpi;
                        float vInInches = deltaInInches / dt;
                        
                        if (m_tab == GameStates.DisplayWeaponUpgrades.Tab.WEAPON && 
                            Mathf.Abs(deltaInInches) > 1.0f &&
                            Mathf.Abs(vInInches) > m_weaponChangeSwipeVelocity)
                        {
                            if (vInInches < 0.0f)
                            {
                                ViewGunShop.UserAction ua = new ViewGunShop.UserAction();
                                ua.action = ViewGunShop.UserAction.EAction.NEXT_WEAPON;
                                onUserAction(ua);
                            }
                            else
                            {
                                onUserAction(new ViewGunShop.UserAction() { action = ViewGunShop.UserAction.EAction.PREVIOUS_WEAPON });
                            }
                        }
                    }

                    break;

                // Clicking the selected upgrade again clears the selection and highlight; clicking
                // another one selects and highlights it. The stats follow on the next update().
                case ViewGunShop.UserAction.EAction.SELECT_UPGRADE:
                    if (action.index == m_viewGunShop.selectedBuyUpgrade)
                    {
                        m_viewGunShop.selectedBuyUpgrade = -1;
                        highlightedUpgrade = null;
                    }
                    else
                    {
                        m_viewGunShop.selectedBuyUpgrade = action.index;
                        highlightedUpgrade = action.upgradeItem;
                    }
                    break;

                case ViewGunShop.UserAction.EAction.JOIN_WEAPON_PARTS:
                    joinWeaponParts(currentWeapon.Id);
                    break;

                case ViewGunShop.UserAction.EAction.BUY_CHEST:
                    m_callbackOnUserAction(new UserAction() { actionType = UserAction.EType.SHOW_BUY_CHEST });
                    break;
                case ViewGunShop.UserAction.EAction.GOTO_CHEST:
                    m_callbackOnUserAction(new UserAction() { actionType = UserAction.EType.CLICK__WEAPON_CARD });
                    break;
                case ViewGunShop.UserAction.EAction.INFO_BUTTON:
                    m_callbackOnUserAction(new UserAction() { actionType = UserAction.EType.INFO_CLICK });
                    break;
                case ViewGunShop.UserAction.EAction.UNLOCK_REGION:
                    m_callbackOnUserAction(new UserAction() { actionType = UserAction.EType.UNLOCK_REGION });
                    break;
            }
        }

        private void joinWeaponParts(int weaponId)
        {
            // The query's result callback does nothing.
            Network.AskQuery(new ClientConnection.MessageJoinWeaponParts(weaponId, id => { }));
        }

        /// <summary>
        /// The price is read in the given currency; a missing price returns false, as does a
        /// balance below the price.
        /// </summary>
        bool checkIfCanBuyCurrentWeaponWith(SpecialType currencyType)
        {
            uint? currentWeaponPrice = m_currentWeapon.price(Item.Special[currencyType]);
            return currentWeaponPrice.HasValue && PlayerInfo.Get.storehouse.getSpecial(currencyType) >= currentWeaponPrice.Value;
        }

        /// <summary>
        /// Arrows show only on the WEAPON tab and only where a neighbour exists: with 3 weapons,
        /// index 0 shows only Next and index 2 shows only Previous.
        /// </summary>
        void refreshScrollButtons()
        {
            bool weahponTab = m_tab == GameStates.DisplayWeaponUpgrades.Tab.WEAPON;
            m_viewGunShop.showNextButton = weahponTab && indexOfDisplayedWeapon < m_weapons.Count - 1;
            m_viewGunShop.showPreviousButton = weahponTab && indexOfDisplayedWeapon > 0;
        }

        #endregion



		public Gui.ViewGunShop viewGunShop
		{
			get { return m_viewGunShop; }
		}

        #endregion

        #region upgrade data
        /// <summary>
        /// Per-category upgrade data filled by refreshUpgrades for the current weapon and read by
        /// the tooltip, level and highlight helpers until the next refresh.
        /// </summary>
        Dictionary<Category, Upgrade> m_topOwnedUpgrades = new Dictionary<Category, Upgrade>();
        Dictionary<Category, Upgrade> m_nextAvailableUpgrades = new Dictionary<Category, Upgrade>();
        Dictionary<Category, Upgrade> m_topExistingUpgrades = new Dictionary<Category, Upgrade>();

        UpgradedWeapon m_upgradedWeapon = new UpgradedWeapon();
        /// <summary>
        /// Current weapon with owned upgrades plus the highlighted one, rebuilt by
        /// refreshUpgradedWithHighlight and compared against m_upgradedWeapon in refreshStats.
        /// </summary>
        UpgradedWeapon m_upgradedWeaponWithHighlighted = new UpgradedWeapon();
        #endregion


    }
}
