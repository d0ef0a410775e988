/*
 * Runs the pre-mission screen: it takes the mission's current quest, chooses a weapon that fits
 * the quest's requirements, shows the requirement status and decides whether the player can enter
 * the hunt. Changes are not applied at once; m_dirtyQuestParameters and m_dirtyWeapon are raised
 * and update applies them, quest first, so a weapon chosen during the quest refresh is shown in
 * the same update. Entering goes through tryGoingToLocation, which either pushes a popup or store
 * state for the first unmet condition or replaces this state with the mini-game loader. Child
 * states report a newly chosen weapon back through onWeaponSet.
 */
using ClientConnection;
using Gui;
using Items;
using Missions;
using Model;
using System.Collections.Generic;
using EnumTypes = ClientConnection.EnumTypes;
using Common = Model.Common;
using Item = Items.Item;
using Mission = Missions.Mission;
using Quest = Missions.Quest;

namespace GameStates
{
    /// <summary>
    /// questRestart turns off ticket use when the mission loads; playImmediately makes start try to
    /// enter at once, using weapon when it is set.
    /// </summary>
    public class ParameterDisplayMissionStartWindow : SimpleStateMachine.StartParameter
    {
        public Mission mission;
        public bool questRestart;
        public bool playImmediately;
        public Weapon weapon;
        public Ammo ammo;
    }

    public class StateDisplayMissionStartWindow : LetsHuntState
    {
        private Weapon m_currentWeapon;
        private ParameterDisplayMissionStartWindow m_startParameter;
        /// <summary>
        /// Set when the energy purchase state is pushed, so that coming back in unfreeze retries
        /// entry if the player now has enough energy.
        /// </summary>
        private bool m_startMissionImmediately = false;
        private Quest m_questToStart;
        /// <summary>
        /// One-shot flag: when true, the next freeze keeps the view visible and clears the flag.
        /// </summary>
        private bool m_doNotHideInFreeze = false;

        /// <summary>
        /// Reads the current weapon's infinite ammo, so it throws while no weapon is set; every
        /// caller needs m_currentWeapon assigned first.
        /// </summary>
        public Ammo currentAmmo { get { return m_currentWeapon.infiniteAmmo; } }

        private ViewStartQuest m_viewStartQuest;

        private bool m_dirtyQuestParameters;
        private bool m_dirtyWeapon;

        StartNewQuest.ReqItem m_requirementUnmet; // this is required item suggested (not necessarilly the weapon, but also ammunition, so we have to be careful when we want to use this)

        public StateDisplayMissionStartWindow()
        {
            name = "start_quest";
        }

        #region State

        public override void start(SimpleStateMachine.StartParameter parameter)
        {
            base.start(parameter);
            localizedPhraseForReturnButton = "top.bar.button.return.map";
            m_startParameter = parameter as ParameterDisplayMissionStartWindow;
            m_startMissionImmediately = false;
            // Everything below assumes the mission has a current quest.
            m_questToStart = m_startParameter.mission.current();
            if (m_questToStart == null)
            {
                Log.Error("MissionStart quest can not be null!");
            }
            createUI();
            showUI();
            GameContext.Get.localGameEvents.addListener(onGameEvent);

            if (m_startParameter.playImmediately)
            {
                if (m_startParameter.weapon != null)
                {
                    // A weapon from the caller takes priority; otherwise one is chosen by
                    // refreshQuest below.
                    onWeaponSet(m_startParameter.weapon);
                }
                // Runs before any update, so the quest and button state are computed here first.
                m_dirtyQuestParameters = false;
                refreshQuest(m_questToStart);
                // updateStateButtons and tryGoingToLocation both read the weapon, so entry is
                // attempted only once one was found.
                if (m_currentWeapon != null)
                {
                    updateStateButtons();
                    tryGoingToLocation();
                }
            }
        }

        public override void finish()
        {
            hideUI();
            destroyUI();
            GameContext.Get.localGameEvents.removeListener(onGameEvent);
            base.finish();
        }

        public override void hide()
        {
            hideUI();
            base.hide();
        }

        public override void unhide()
        {
            base.unhide();
            showUI();
        }

        public override void freeze()
        {
            if (m_doNotHideInFreeze)
            {
                m_doNotHideInFreeze = false;
            }
            else
            {
                hideUI();
            }

            base.freeze();
        }

        public override void unfreeze()
        {
            base.unfreeze();
            // Back on top, the location background replaces the fallback one, and the weapon block
            // is rerun on the next update in case the state above changed the weapon's data.
            ViewFallbackBackground.get.hideBackground();
            HandleToCurrentLocationGUIBackground.showLocationBackground();
            showUI();

            m_dirtyWeapon = true;

            // Only set after the buy-energy state was shown; entry is retried only when energy now
            // covers energyNeededToEnter, otherwise the player stays on this screen.
            if (m_startMissionImmediately)
            {
                if (PlayerInfo.Get.hasEnergy(m_questToStart.energyNeededToEnter))
                {
                    tryGoingToLocation();
                }
            }
        }

        #endregion State

        #region UI

        private void createUI()
        {
            // The view's user actions go to onUserAction and its next button to onClickContinue;
            // quest data is filled in on the first update.
            m_viewStartQuest = new ViewStartQuest(onUserAction);
            m_viewStartQuest.nextBtn.addListener(onClickContinue);
            m_dirtyQuestParameters = true;
        }

        /// <summary>
        /// Callback used by this state and by the upgrade and recommendations states: stores the
        /// weapon, schedules a view refresh and makes sure the player holds its ammo.
        /// </summary>
        private void onWeaponSet(Weapon weapon)
        {
            m_currentWeapon = weapon;
            m_dirtyWeapon = true;
            checkIfPlayerHasAmmo();
        }


        private void destroyUI()
        {
            if (m_viewStartQuest != null)
            {
                m_viewStartQuest.dispose();
                m_viewStartQuest = null;
            }
        }

        private void showUI()
        {
            if (m_viewStartQuest != null)
            {
                m_viewStartQuest.visible = true;
            }
        }

        private void hideUI()
        {
            if (m_viewStartQuest != null)
            {
                m_viewStartQuest.visible = false;
            }
        }

        private void refreshQuest(Quest quest)
        {
            // Weapon choice and the candidate list are rebuilt only on the first call or when the
            // quest changes; later calls just rebind quest, location, index and energy cost.
            if (m_viewStartQuest.weaponsList == null || m_viewStartQuest.quest != quest)
            {
                equipBestWeaponForQuest(quest);
                m_viewStartQuest.defaultWeapon = m_currentWeapon;
                m_viewStartQuest.weaponsList = QuestHelper.findWeaponsForRequirements(quest.requirements, quest.Xmlid);
            }
            m_viewStartQuest.quest = quest;
            m_viewStartQuest.location = m_startParameter.mission.location;
            // The view receives the quest's index plus one; for example index 0 is passed as 1.
            m_viewStartQuest.questIndex = m_startParameter.mission.getQuestIndex(quest) + 1;
			m_viewStartQuest.nextBtn.energy = m_questToStart.energyNeededToEnter;
        }

        private void equipBestWeaponForQuest(Quest quest)
        {
            // Keeps the current weapon when it already fits the requirements; otherwise takes the
            // best of the weapons matching the quest and marks the weapon dirty. A weapon must
            // result either way, because setAmmo below reads currentAmmo.
            if (m_currentWeapon == null || !QuestHelper.checkIfWeaponIsGoodForRequirements(quest.requirements, m_currentWeapon))
            {
                Weapon weaponToSet = QuestHelper.findBestWeaponForRequirements(quest.requirements, QuestHelper.findWeaponsForRequirements(quest.requirements, quest.Xmlid));
                if (m_currentWeapon != weaponToSet)
                {
                    m_currentWeapon = weaponToSet;
                }
                m_dirtyWeapon = true;
            }
            m_viewStartQuest.setAmmo(currentAmmo);
        }
        #endregion UI


        public override void update()
        {
            base.update();
            if (m_dirtyQuestParameters)
            {
                m_dirtyQuestParameters = false;
                refreshQuest(m_questToStart);
            }

            if (m_dirtyWeapon)
            {
                m_dirtyWeapon = false;
                updateChildrenWeapon();
                updateWeaponRequirements();
                updateStateButtons();
            }
        }

        private void updateChildrenWeapon()
        {
        }

        private void updateWeaponRequirements()
        {
            StartNewQuest.Requirements requirements = m_questToStart.requirements;
            // A quest without requirements or without required items gets an empty list, so the
            // view shows no requirement rows.
            List<StartNewQuest.RequirementsMet> reqMet = requirements != null && requirements.items != null ? requirements.calculateRequirementsForWeapon(m_currentWeapon) : new List<StartNewQuest.RequirementsMet>();

            m_viewStartQuest.weaponRequirements = reqMet;
        }

        private void gotoBuyItem(Item item)
        {
            m_doNotHideInFreeze = false;

            StartParameterDisplayBuyShopItem paramerers = new StartParameterDisplayBuyShopItem();
            paramerers.shopItem = item;
            paramerers.region = m_startParameter.mission.location.Region;
            pushState<DisplayBuyShopItem>(paramerers);
        }

        private void gotoBuyAmmoWindow()
        {
            gotoBuyItem(currentAmmo);
        }

        private void showNeedToBuyAmmoPopup()
        {
            StartParameterDisplayPopup needToBuyAmmoPopup = new StartParameterDisplayPopup();
            needToBuyAmmoPopup.header = Common.GetText("need.to.buy.ammo.popup.header");
            needToBuyAmmoPopup.label = Common.GetText("need.to.buy.ammo.popup.desc");
            needToBuyAmmoPopup.labelButtonGreen = Common.GetText("need.to.buy.ammo.popup.btn");
            needToBuyAmmoPopup.onPressGreen = gotoBuyAmmoWindow;

            pushState<StateDisplayPopup>(needToBuyAmmoPopup);
        }

        /// <summary>
        /// The next button is discouraged unless the weapon is both owned and meets the
        /// requirements; an owned weapon missing one requirement gives isDiscouraged = true. The
        /// unmet requirement found here is what the upgrade window is later asked to satisfy.
        /// </summary>
        private void updateStateButtons()
        {
            bool predictedWeaponMetRequirements = QuestHelper.testIfWeaponMetRequirements(m_questToStart.requirements, m_currentWeapon);
            m_viewStartQuest.nextBtn.isDiscouraged = !(m_currentWeapon.owned && predictedWeaponMetRequirements);
            m_requirementUnmet = StartNewQuest.Requirements.calculateUnmetRequirementForWeapon(m_questToStart.requirements, m_currentWeapon);
        }

        /// <summary>
        /// Actions are dropped while ShouldAcceptInput is false; an accepted one refreshes the
        /// input timestamp before it is handled.
        /// </summary>
        private void onUserAction(ViewStartCommon.UserAction action)
        {
            if (ShouldAcceptInput())
            {
                UpdateLastInputTimestamp();
                switch (action.action)
                {
                    case ViewStartCommon.UserAction.EAction.UPGRADE_WEAPON:
                        // A clicked requirement field replaces m_requirementUnmet with a
                        // requirement holding only that field; with no field the upgrade window
                        // gets no target. updateStateButtons overwrites this value again later.
                        if (action.requiredField != null)
                        {
                            m_requirementUnmet = new StartNewQuest.ReqItem();
                            m_requirementUnmet.weaponRequirements = new System.Collections.Generic.List<StartNewQuest.ReqField>() { action.requiredField };
                        }
                        else
                        {
                            m_requirementUnmet = null;
                        }
                        gotoWeaponUpgradeWindow();

                        break;
                    case ViewStartCommon.UserAction.EAction.WEAPON_CHANGED_INTERNALLY:
                        if (action.newWeapon != null)
                        {
                            onWeaponSet(action.newWeapon);
                        }
                        break;
                    case ViewStartCommon.UserAction.EAction.BUY_BUFF:
                        StartParameterDisplayBuyShopItem paramerers = new StartParameterDisplayBuyShopItem();
                        paramerers.shopItem = action.buff;
                        paramerers.region = m_startParameter.mission.location.Region;
                        paramerers.title = action.buff.Name;
                        pushState<DisplayBuyShopItem>(paramerers);
                        break;

                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// The upgrade window gets the quest's candidate weapons plus the current one and reports a
        /// chosen weapon back through onWeaponSet. A null current weapon is only logged.
        /// </summary>
        private void gotoWeaponUpgradeWindow()
        {
            Weapon weaponToSet = m_currentWeapon;
            if (null == weaponToSet)
            {
                Log.Warning("somehow weaponToSet == null?");
            }

            StartParameterDisplayWeaponUpgrade param = new StartParameterDisplayWeaponUpgrade();
            param.region = m_startParameter.mission.location.Region;
            param.weaponsToChooseFrom = QuestHelper.findWeaponsForRequirements(m_questToStart.requirements, m_questToStart.Xmlid);
            param.weaponToShow = weaponToSet;
            param.equipToSlot = true;
            param.tryToMeetRequirement = m_requirementUnmet;
            param.onWeaponSet = onWeaponSet;
            param.suggestBuyingUpgrades = m_startParameter.mission.location.suggestBuyingUpgrades;

            pushState<DisplayWeaponUpgrades>(param);
        }

        private void gotoRecommendationsWindow()
        {
            ParameterDisplayQuestRecommendations questRecommendationsParameters = new ParameterDisplayQuestRecommendations();
            questRecommendationsParameters.mission = m_startParameter.mission;
            questRecommendationsParameters.weaponForQuest = m_currentWeapon;
            questRecommendationsParameters.ammoForQuest = currentAmmo;
            questRecommendationsParameters.updateWeapon = onWeaponSet;
            pushState<StateDisplayQuestRecommendations>(questRecommendationsParameters);
        }

        private void tryGoingToLocation()
        {
            // Checks run in a fixed order and act on the first failure only: not owned, then
            // requirements, then zero ammo; energy is checked only when the button is not
            // discouraged. Example: an unowned weapon on a quest the player lacks energy for shows
            // only the missing-weapon popup.
            if (m_viewStartQuest.nextBtn.isDiscouraged)
            {
                if (!m_currentWeapon.owned)
                {
                    showNeedToBuyWeaponPopup();
                }

                else if (!QuestHelper.testIfWeaponMetRequirements(m_questToStart.requirements, m_currentWeapon))
                {
                    showNeedToUpgradePopup();
                }
                else if (currentAmmo != null && PlayerInfo.Get.ownedCount(currentAmmo) == 0)
                {
                    showNeedToBuyAmmoPopup();
                }
            }
            else if (!PlayerInfo.Get.hasEnergy(m_questToStart.energyNeededToEnter))
            {
                showBuyEnergyPopup();
            }
            else
            {
                gotoLocation();
            }
        }

        #region popups
        private void showNeedToUpgradePopup()
        {
            StartParameterDisplayPopup needToUpgradePopup = new StartParameterDisplayPopup();
            needToUpgradePopup.header = Common.GetText("popup.goto.upgrade.header");
            needToUpgradePopup.label = Common.GetText("popup.goto.upgrade.text");
            needToUpgradePopup.labelButtonGreen = Common.GetText("popup.goto.upgrade.button");
            needToUpgradePopup.onPressGreen = gotoWeaponUpgradeWindow;

            pushState<StateDisplayPopup>(needToUpgradePopup);
        }

        private void showNeedToBuyWeaponPopup()
        {
            StartParameterDisplayMissingWeaponPopup missingWeaponPopup = new StartParameterDisplayMissingWeaponPopup();
            missingWeaponPopup.gotoNext = gotoWeaponUpgradeWindow;

            pushState<StateDisplayMissingWeaponPopup>(missingWeaponPopup);
        }
        #endregion popups

        private void showBuyEnergyPopup()
        {
            m_startMissionImmediately = true;
            StartParameterDisplayBuyEnergy param = new StartParameterDisplayBuyEnergy(false);
            pushState<DisplayBuyEnergy>(param);
        }

        private void gotoLocation()
        {
            // This state is popped before LoadMiniGame is pushed, so the loader takes its place on
            // the stack.
            popCurrentState();
            LoadMiniGame.CustomStartParameters param = new LoadMiniGame.CustomStartParameters(
                location: m_startParameter.mission.location,
                gameMode: EnumTypes.GameMode.MISSION,
                weapon: m_currentWeapon,
                ammo: currentAmmo,
                freeHuntBuff: null,
                duelId: -1);
            // A restarted quest does not use a ticket; a fresh start does.
            param.useTicket = !m_startParameter.questRestart;
            pushState<LoadMiniGame>(param, true);
        }

        override protected void onClickContinue()
        {
            // Clicks are ignored until more than two updates have run.
            if (numUpdates <= 2) // hack sliiiiightly brutal
                return;
            tryGoingToLocation();
        }

        override protected void onClickReturn()
        {
            popCurrentState();
        }

        private void onGameEvent(GameEvent ev)
        {
            // New items may change weapon ownership or ammo, so button state and the view's owned
            // counts are refreshed.
            if (ev is GameEvent_OwnedItemsChanged)
            {
                updateStateButtons();
                m_viewStartQuest.refreshOwnedCount();
            }
        }

        private void checkIfPlayerHasAmmo()
        {
            // If the player holds none of the weapon's infinite ammo, one unit is added to the
            // local storehouse at once and the server is asked to replenish ammo for this weapon.
            if (PlayerInfo.Get.ownedCount(m_currentWeapon.infiniteAmmo) == 0)
            {
                PlayerInfo.Get.storehouse.m_storehouse.Add(new Items.ItemRef(m_currentWeapon.infiniteAmmo, 1));
                Network.AskQuery(new ClientConnection.MessageReplenishAmmo(m_currentWeapon.Id));
            }
        }
    }
}
