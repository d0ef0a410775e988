/*
 * Checks whether the weapon chosen for the mission's current quest meets that quest's
 * requirements. It opens the weapon upgrade screen at most once. The flow runs on a dirty flag:
 * start and unfreeze set it, and update clears it and calls refreshUI. If nothing is missing, or
 * the upgrade screen has already been shown, refreshUI closes the state and hands back the weapon
 * through updateWeapon. Otherwise it pushes DisplayWeaponUpgrades, whose onWeaponSet callback can
 * swap the weapon before the state closes.
 */
using Gui;
using Model;
using Missions;
using Items;

namespace GameStates
{
    public class ParameterDisplayQuestRecommendations : SimpleStateMachine.StartParameter
    {
        public Mission mission;
        public Weapon weaponForQuest;
        public Ammo ammoForQuest;
        public UpdateWeapon updateWeapon;

        /// <summary>
        /// Called on close with the final weapon, which may have been replaced by the upgrade
        /// screen.
        /// </summary>
        public delegate void UpdateWeapon(Weapon weapon);
    }

    public class StateDisplayQuestRecommendations : LetsHuntState
    {
        ParameterDisplayQuestRecommendations m_startParameter = null;

        Quest m_questToStart = null;
        Weapon m_weaponForQuest = null;
        Ammo m_ammoForQuest = null;

        /// <summary>
        /// When true, the next update clears it and runs refreshUI again.
        /// </summary>
        bool m_dirtyQuestParameters;
        bool m_tryStratingMissionImmediately = false;

        StartNewQuest.ReqItem m_requirementUnmet;
        /// <summary>
        /// Set once the upgrade window was opened, so the player's return closes this state.
        /// </summary>
        bool m_upgradeWindowShown;

        public StateDisplayQuestRecommendations()
            : base()
        {
        }

        public override void start(SimpleStateMachine.StartParameter parameter)
        {
            base.start(parameter);

            m_startParameter = parameter as ParameterDisplayQuestRecommendations;
            // The quest is fixed at start as the mission's current one; later changes to the
            // mission are not picked up.
            m_questToStart = m_startParameter.mission.current();
            m_weaponForQuest = m_startParameter.weaponForQuest;
            m_ammoForQuest = m_startParameter.ammoForQuest;

            // refreshUI also runs straight away through createUI; this flag makes the first update
            // run it once more.
            m_dirtyQuestParameters = true;
            m_tryStratingMissionImmediately = false;
            m_upgradeWindowShown = false;

            createUI();
            showUI();
        }

        public override void finish()
        {
            hideUI();
            destroyUI();
            base.finish();
        }

        public override void unfreeze()
        {
            base.unfreeze();

            // Returning from a pushed state, such as the upgrade screen, marks the quest data for
            // a fresh check on the next update.
            m_dirtyQuestParameters = true;

            if (m_tryStratingMissionImmediately && PlayerInfo.Get.hasEnergy(m_questToStart.energyNeededToEnter))
            {
                gotoLocation();
            }
        }

        public override void update()
        {
            base.update();
            if (m_dirtyQuestParameters) { 
                m_dirtyQuestParameters = false;
                refreshUI();
            }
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

        #region CREATE HIDE DESTROY

        private void createUI()
        {
            refreshUI();
        }

        private void destroyUI()
        {
        }

        private void showUI()
        {
            return;
        }

        private void hideUI()
        {
            return;
        }

        private void refreshUI()
        {
            // Null means the current weapon meets every requirement; otherwise it is the
            // requirement still missing.
            m_requirementUnmet = StartNewQuest.Requirements.calculateUnmetRequirementForWeapon(m_questToStart.requirements, m_weaponForQuest);
            // No unmet requirement means nothing to recommend, and a return from the upgrade window
            // means the player is done with it: the state reports the weapon and closes.
            if (m_requirementUnmet == null || m_upgradeWindowShown)
            {
                onClickReturn();
            }
            else
            {
                // The flag is set before the push, so the next refresh closes the state instead of
                // opening the upgrade screen again.
                m_upgradeWindowShown = true;
                gotoWeaponUpgradeWindow(m_requirementUnmet);
            }
                
        }
        #endregion

        private void gotoLocation()
        {
            if (!PlayerInfo.Get.hasEnergy(m_questToStart.energyNeededToEnter))
            {
                m_tryStratingMissionImmediately = true;
                pushState<DisplayBuyEnergy>(new StartParameterDisplayBuyEnergy(false), false);
            }
            else
            {
                popStatesUntil<ChooseLocation>();
                pushState<LoadMiniGame>(new LoadMiniGame.CustomStartParameters(m_startParameter.mission.location, ClientConnection.EnumTypes.GameMode.MISSION, m_weaponForQuest, m_ammoForQuest, null, -1), false);
            }
        }
        #region CALLBACKS
        private void gotoWeaponUpgradeWindow(StartNewQuest.ReqItem requirementUnmet)
        {
            // Candidate weapons come from the quest's requirements and id, and onWeaponSet brings
            // back the player's choice.
            StartParameterDisplayWeaponUpgrade parameters = new StartParameterDisplayWeaponUpgrade()
            {
                region = m_startParameter.mission.location.Region,
                weaponsToChooseFrom = QuestHelper.findWeaponsForRequirements(m_questToStart.requirements, m_questToStart.Xmlid),
                weaponToShow = m_weaponForQuest,
                equipToSlot = true, //we need to set the weapon if they upgrade it
                tryToMeetRequirement = requirementUnmet,
                suggestBuyingUpgrades = m_startParameter.mission.location.suggestBuyingUpgrades,
                onWeaponSet = onWeaponSet
            };

            pushState<DisplayWeaponUpgrades>(parameters, false);
        }
        
        //This is called when we return from the weapon upgrade. It should hold the new weapon. 
        private void onWeaponSet(Weapon weapon)
        {
            // A null weapon leaves the earlier choice and the dirty flag as they were.
            if (weapon != null)
            {
                m_weaponForQuest = weapon;
                m_dirtyQuestParameters = true;
            }
        }

        protected override void onClickReturn()
        {
            // updateWeapon is optional; when it is set, it gets the weapon before the state pops.
            if (this.m_startParameter.updateWeapon != null) { 
                m_startParameter.updateWeapon(m_weaponForQuest);
            }
            base.onClickReturn();
            popCurrentState();
        }
        #endregion
    }
}
