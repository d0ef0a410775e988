/*
 * Tutorial operator that runs one special action named in the step's "action" parameter: choosing
 * a nickname, going to the world map or to a region, sending a select-id event, or showing the
 * offer pack. The first test call dispatches the action and, for most actions, sets actionStarted;
 * later calls only report actionFinished. Some actions finish at once, the nickname action
 * finishes through its callback, and the two navigation actions finish when player.state becomes
 * world or region. endStep clears all three fields for the next step.
 */
using ClientConnection;
using GameStates;
using Gui;
using Locations;
using Model;
using UnityEngine;
using EnumTypes = ClientConnection.EnumTypes;

namespace Tutorials
{
    public class ActionSpecial : TutorialActionOperator
    {
        private bool actionStarted;
        private bool actionFinished;
        private string specialAction = string.Empty;

        public ActionSpecial(bool verbose)
        {
        }

        /// <summary>
        /// An unrecognised action name sets nothing, so test keeps returning false and reads the
        /// parameter again on every call.
        /// </summary>
        public override bool test(TutorialAction action, TutorialContext context)
        {
            //ukrutne specialne actiony, da sa naimplementovat aj ako samostatna trieda :)
            if (!actionStarted)
            {
                specialAction = context.getActionParameter(action, "action", string.Empty);

                if (specialAction == "choose_nickname")
                {

                    GameContext.Get.gameStates.dispatchTransition(typeof(StateDisplayChooseName), SimpleStateMachine.StateMachine.ECommandMode.PUSH, new StateDisplayChooseName.ChooseNameStartParameters()
                    {
                        callbackOnFinish = onFinishChooseNick
                    }, true);
                    actionStarted = true;
                }
                else if (specialAction == "goto_world")
                {
                    actionStarted = true;
                    // If the player is already in the world state, no transition is dispatched and
                    // the check below finishes the step at once.
                    if (context.getAttributeValue("player.state") != "world")
                    {
                        GameContext.Get.gameStates.dispatchTransition(typeof(ChooseRegion), SimpleStateMachine.StateMachine.ECommandMode.POP, null, false);
                    }
                }
                else if (specialAction == "goto_region")
                {
                    actionStarted = true;
                    if (context.getAttributeValue("player.state") != "region")
                    {   
                        // The region is looked up after the pop transition has been dispatched. An
                        // unknown id logs a warning, and nothing then schedules the move to a
                        // region.
                        GameContext.Get.gameStates.dispatchTransition(typeof(ChooseRegion), SimpleStateMachine.StateMachine.ECommandMode.POP, null, true);
                        Region region = Region.findByXMLID(context.getActionParameter(action, "id", string.Empty));
                        if (region == null)
                        {
                            Debug.LogWarning("There is not such region: " + context.getActionParameter(action, "id", string.Empty));
                        }
                        else
                        {
                            // The move to the region is scheduled from the MessageRegionState
                            // callback, so it happens only after that query answers.
                            Network.AskQuery(new MessageRegionState(region, () =>
                            {
                                ChooseRegion.GoToRegAndLocParameters param = new ChooseRegion.GoToRegAndLocParameters();
                                param.region = region;
                                param.location = null;
                                param.mode = EnumTypes.GameMode.MISSION;
                                param.finalState = "region";
                                param.showUnlockedLocationBanner = true;
                                ChooseRegion.scheduleGoToRegionAndLocation(param);
                            }));
                        }
                    }
                }
                else if ( specialAction == "select_id" )
                {
                    // Finishes as soon as the event is dispatched; the event carries the raw id
                    // parameter.
                    GameContext.Get.localGameEvents.dispatchEvent(new TutorialSpecialSelectId() { id = context.getActionParameter(action, "id", string.Empty) });
                    actionFinished = true;
                }
                else if (specialAction == "show_starterpack")
                {
                    SimpleStateMachine.State state = GameContext.Get.gameStates.getCurrentState();
                    if ( state != null )
                    {
                        // Only states derived from AbstractStateWithWorldOverlays can show the
                        // offer pack. Other states get a logged warning, and the step finishes
                        // either way.
                        AbstractStateWithWorldOverlays overlays = state as AbstractStateWithWorldOverlays;
                        if (overlays != null)
                        {
                            overlays.showOfferpackWhenNecessary();
                        }
                        else
                        {
                            Debug.LogWarning("state is not derived from WorldOverlays: " + state.name);
                        }
                    }
                    actionFinished = true;
                }
            }
            //a teraz si vyhodnotime zdaleka nie tutorialem regulerny action
            if (specialAction == "goto_world")
            {
                actionFinished = context.getAttributeValue("player.state") == "world";
            }
            if (specialAction == "goto_region")
            {
                actionFinished = context.getAttributeValue("player.state") == "region";
            }

            return actionFinished;
        }

        /// <summary>
        /// Marks the step finished whether or not a name was chosen; ok and name are not read.
        /// </summary>
        private void onFinishChooseNick(bool ok, string name)
        {
            actionFinished = true;
        }

        public override void beginStep(TutorialContext context)
        {
        }

        public override void endStep(TutorialContext context)
        {
            actionStarted = false;
            actionFinished = false;
            specialAction = string.Empty;
        }

        public override void update(TutorialContext context)
        {
        }

    }

}
