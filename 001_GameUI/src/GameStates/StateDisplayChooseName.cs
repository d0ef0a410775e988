/*
 * Shows a name-entry view, stores a non-empty entered name on the player, sends it to the server,
 * then leaves the state and passes the name to an optional callback. start keeps the parameter,
 * runs base.start, then builds the view, and finish disposes the view before base.finish.
 */
using UnityEngine;
using GameStates;
using Gui;
using ClientConnection;
using Model;

namespace GameStates
{
    // -------------------------------------------------------------
    public class StateDisplayChooseName : LetsHuntState
    {
        Gui.ViewChooseName mView;
        ChooseNameStartParameters startParameters;
        public StateDisplayChooseName() { background = Gui.EGuiBackground.FALLBACK; }

        public override void start(SimpleStateMachine.StartParameter parameter)
        {
            // The as cast gives null for other parameter types, which onClickOk checks before
            // calling back.
            startParameters = parameter as ChooseNameStartParameters;
            base.start(parameter);
            createUI();
        }

        public override void finish()
        {
            destroyUI();
            base.finish();
        }

        public class ChooseNameStartParameters : SimpleStateMachine.StartParameter
        {
            public delegate void OnFinish(bool ok, string name);
            public OnFinish callbackOnFinish;
        }


        void createUI()
        {
            mView = new Gui.ViewChooseName();
           
            mView.onAnswer = onClickOk;
        }

        void destroyUI()
        {
            mView.dispose();
        }





        private void onClickOk(string name)
        {
            // A null or empty name does nothing, so the view stays open.
            if (!string.IsNullOrEmpty(name))
            {
                Model.PlayerInfo.Get.customName = name;

                Network.AskQuery(new MessageSetCustomName(name, 
                    () => {
                        Model.PlayerInfo.Get.profile.refreshSocialProfile();
                    }
                ));

                // The state is popped before the callback runs.
                popCurrentState(false);

                if (startParameters != null && startParameters.callbackOnFinish != null)
                {
                    startParameters.callbackOnFinish(true, name);
                }
            }
            
        }



        /// <summary>
        /// Empty, so a return click has no effect in this state.
        /// </summary>
        protected override void onClickReturn()
        { 
        }

        void onClose()
        {
            popCurrentState(false);
        }

        

        
    }

}
