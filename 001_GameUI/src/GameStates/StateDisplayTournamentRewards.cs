/*
 * Screen state that shows the rewards of the tournament handed in through its start parameter.
 * start keeps the parameter, creates a ViewTournamentRewards wired to onUserAction and gives it
 * the tournament. update forwards each frame to the view, hide and unhide switch its visibility,
 * and finish disposes it. The info action opens a generic info state, and return pops this state.
 */
using System;
using UnityEngine;
using Gui;

namespace GameStates
{
    public class StateDisplayTournamentRewards : LetsHuntState
    {
        /// <summary>
        /// convertPositionToString returns this text for a position of 0.
        /// </summary>
        string m_positionAboveLimit = "1000+";

        public class StartParameterRewards : SimpleStateMachine.StartParameter
        {
            public Tournaments.ModelActiveTournament tournament;
        }

        private ViewTournamentRewards view = null;

        StartParameterRewards m_startParameters;

        public StateDisplayTournamentRewards()
            : base()
        {
            background = EGuiBackground.FALLBACK;
        }

        public override void start(SimpleStateMachine.StartParameter parameter)
        {
            base.start(parameter);
            // The parameter must be a StartParameterRewards, because the as-cast yields null
            // otherwise and createView reads its tournament right away.
            m_startParameters = parameter as StartParameterRewards;
            createView();
        }

        public override void finish()
        {
            disposeUI();
            base.finish();
        }

        public override void update()
        {
            base.update();
            if (view != null)
            {
                view.update();
            }
        }

        private void createView()
        {
            view = new ViewTournamentRewards(onUserAction);
            buildRewardsLines(m_startParameters.tournament);
        }

        private void disposeUI()
        {
            if (view != null)
            {
                view.dispose();
                view = null;
            }
        }

        public override void hide()
        {
            // hide and unhide use the view without a null check, so they rely on start having
            // created it and finish not having run yet.
            base.hide();
            view.visible = false;
        }

        public override void unhide()
        {
            view.visible = true;
            base.unhide();
        }

        protected override void onClickReturn()
        {
            base.onClickReturn();

            popCurrentState(false);
        }

        private void onUserAction(ViewTournamentRewards.UserAction action)
        {
            // Actions arriving while ShouldAcceptInput refuses are dropped; accepted ones refresh
            // the input timestamp before they are handled.
            if (ShouldAcceptInput()) 
            {
                UpdateLastInputTimestamp();

                switch (action.action)
                {
                case ViewTournamentRewards.UserAction.EAction.CLICK_INFO:
                    {
                        // The info state is pushed on top of this one, so returning from it comes
                        // back to this rewards screen.
                        pushState<StateGenericInfo>(new GenericInfoParameters {buttonName = Model.Common.GetText("info.window.button"), scrollValue = 1, buttonID = "Tournaments"}, false);
                    }
                    break;
                }
            }
        }

        void buildRewardsLines(Tournaments.ModelActiveTournament tournament)
        {
            view.tournament = tournament;
        }

        /// <summary>
        /// For example, 5 gives "5" and 0 gives "1000+".
        /// </summary>
        String convertPositionToString(uint position)
        {
            if (position > 0) 
            {
                return position.ToString();
            }
            else 
            {
                return m_positionAboveLimit;
            }
        }
    }
}
