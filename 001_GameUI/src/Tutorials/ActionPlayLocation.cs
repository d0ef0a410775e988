/*
 * Tutorial operator that sends the player into a location chosen by the step's "location" and
 * "mode" parameters, then waits until the player state matches the optional "state" parameter. The
 * first successful test call looks up the location and its quest, pops back to the region chooser,
 * selects the region and mode, picks the best weapon for the quest and starts the move to the
 * location. Later calls only compare the player.state attribute with the wanted final state.
 * endStep shows the maps again and lets the next step start a new transition.
 */
using ClientConnection;
using GameStates;
using Gui;
using Items;
using Locations;
using Missions;
using Model;
using UnityEngine;
using EnumTypes = ClientConnection.EnumTypes;
using Quest = Missions.Quest;

namespace Tutorials
{
    class ActionPlayLocation : TutorialActionOperator
    {
        private bool transitionStarted = false;
        private string finalState = string.Empty;
        
        public ActionPlayLocation()
        {
        }

        public override bool test(TutorialAction action, TutorialContext context)
        {
            // The transition starts only once per step; transitionStarted stays set from the first
            // successful start until endStep.
            if (!transitionStarted)
            {
                string modeString = context.getActionParameter(action, "mode", string.Empty);
                EnumTypes.GameMode mode = findMode(modeString);
                string locString = context.getActionParameter(action, "location", string.Empty);
                Location location = Location.findByXMLID(locString, true);
                // A missing location or quest returns false before transitionStarted is set, so
                // the lookups run again on the next test call.
                if (location == null)
                {
                    Log.Error("Tutorial: Can not find location: " + locString);
                    return false;
                }
                finalState = context.getActionParameter(action, "state", string.Empty);
                
                Quest quest = findQuest(location, mode);

                if (quest == null)
                {
                    Log.Error("Tutorial: Can not find quest on location: " + locString + " with mode: " + mode.ToString());
                    return false;
                }

                transitionStarted = true;

                // Maps are hidden only for an empty or "play" final state; endStep clears the
                // variable again.
                if (string.IsNullOrEmpty(finalState) || finalState == "play")
                {
                    GameContext.Get.verboseVariables.setBool("VARIABLE_HIDE_MAPS", true);
                }

                //z maps musime nechat vyletiet transition, aby mali hraci spravny rezim. Tato transition vsak nesmie byt nazerom, lebo
                //by nas tam zmraznila.
                GameContext.Get.gameStates.dispatchTransition(typeof(ChooseRegion), SimpleStateMachine.StateMachine.ECommandMode.POP, null, true);

                //tu sa uz nemusime trapit ziadnymi tutorial zalezitostami
                PlayerInfo.Get.mapNavigation.selectRegion(location.Region);
                PlayerInfo.Get.mapNavigation.selectMode(mode);

                //najlepsi weapon
				Weapon weapon = QuestHelper.findBestWeaponForRequirements(quest.requirements, QuestHelper.findWeaponsForRequirements(quest.requirements, quest.Xmlid));
                // The weapon's infinite ammo is passed as the ammo for the location.
                Ammo bestAmmo = weapon.infiniteAmmo;

                ChooseRegion.gotoRegionAndLocation(location.Region, location, mode, weapon, bestAmmo, finalState, false);
            }
            
            // With no final state, the step passes on the same call that started the transition.
            if ( !string.IsNullOrEmpty(finalState ) )
            {
                if ( context.getAttributeValue("player.state") != finalState )
                {
                    return false;
                }
            }
            return true;
        }

        public override void beginStep(TutorialContext context)
        {
        }

        public override void endStep(TutorialContext context)
        {
            GameContext.Get.verboseVariables.setBool("VARIABLE_HIDE_MAPS", false);
            transitionStarted = false;
        }

        public override void update(TutorialContext context)
        {
        }


        /// <summary>
        /// Any string other than freehunt or runhunt, including an empty one, falls back to
        /// MISSION.
        /// </summary>
        private EnumTypes.GameMode findMode(string mode)
        {
            if (mode == "freehunt")
            {
                return EnumTypes.GameMode.FREEHUNT;
            }
            if (mode == "runhunt")
            {
                return EnumTypes.GameMode.RUNHUNT;
            }
            return EnumTypes.GameMode.MISSION;
        }

        /// <summary>
        /// Only MISSION mode yields a quest, the location mission's current one. In the other modes
        /// test fails with the quest error.
        /// </summary>
        private Quest findQuest(Location location, EnumTypes.GameMode gameMode)
        {
        	switch (gameMode)
        	{
                case EnumTypes.GameMode.MISSION:
                    return location.mission.current();
                case EnumTypes.GameMode.FREEHUNT:
                    return null;
                case EnumTypes.GameMode.RUNHUNT:
                    return null;
                default :
                    return null;
            }  
        }        
    }

}
