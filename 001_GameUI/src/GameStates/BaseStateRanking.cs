/*
 * Provides the parameter type carrying ranking filters and an abstract base for ranking screens,
 * which subclasses complete with onUserAction and queryScores. The base owns the ranking view and
 * an optional continue button, shows and hides them with the state, and copies filter values into
 * the view. update starts a score query only when one is scheduled and no earlier one is still
 * awaited. Return and continue call the start parameter's callbacks, or pop this state when they
 * are absent.
 */
using Gui;
using GameInput;
using Mailbox;
using Model;

using ClientConnection;
using Rankings;
using PlayerProfile;
using Locations;
using UnityEngine.Events;
using SimpleStateMachine;

namespace GameStates
{
	public class StartParameterBaseStateRanking : StartParameterRanking
    {
		public bool filterCountry;
		public string filterRank;
		public int filterTime;
	}

    public abstract class BaseStateRanking : LetsHuntState
    {
		protected ViewRanking view = null;
		public bool m_filterCountry;
		public string m_filterRank;
		public Locations.Region m_regionToShow;
		/// <summary>
		/// Starts at the all-time ranking until initializeFilters copies a value from the start
		/// parameter.
		/// </summary>
		public int m_filterTime = RankingUtils.ALL_TIME_RANKING;
		protected StartParameterBaseStateRanking m_startParameter;
		protected ViewNextButton m_buttonContinue;

		/// <summary>
		/// Setting the schedule flag makes update call queryScores on its next pass. The awaiting
		/// flag stays true until something clears it, so a newer schedule waits until then.
		/// </summary>
		protected bool m_scheduleQueryScores;
		protected bool m_awaitingScoresResponse;
		
        protected abstract void onUserAction(ViewRanking.UserAction action);
        protected abstract void queryScores();

        public BaseStateRanking()
            : base()
        {
            background = EGuiBackground.FALLBACK;
        }

        public override void start(StartParameter parameter)
        {
            base.start(parameter);
            
            // The as-cast yields null for other parameter types; createUI copes with that, while
            // onClickReturn and onClickContinue read it directly.
            m_startParameter = parameter as StartParameterBaseStateRanking;
        }

        protected void createUI()
		{
            view = new ViewRanking(onUserAction, m_startParameter);

			// The continue button exists only when the start parameter asks for it; the other
			// members check it for null.
			if (m_startParameter != null && m_startParameter.showContinue)
			{
				m_buttonContinue = new ViewNextButton(GuiUtils.SortLayer.POPUP);
				m_buttonContinue.addListener(onClickContinue);
			}
		}

        /// <summary>
        /// Copies the four filters from the start parameter and can be overridden. applyFilters
        /// then pushes them into the view.
        /// </summary>
        protected virtual void initializeFilters(StartParameterBaseStateRanking startParameter)
        {
			m_regionToShow = startParameter.regionToShow;
			m_filterCountry = startParameter.filterCountry;
			m_filterRank = startParameter.filterRank;
			m_filterTime = startParameter.filterTime;
        }

        protected void applyFilters()
        {
            // Before createUI has run there is no view, and this is a no-op.
            if (view != null)
            {
                view.filterRank = m_filterRank;
                view.filterCountry = m_filterCountry;
                view.filterTime = m_filterTime;
                view.regionToShow = m_regionToShow;
            }
        }

        protected override bool doesStatePausesTheGame() { return false; }
        protected override bool usesMouseLook() { return false; }

        public override void update()
        {
            base.update();

            // The debug ranking button acts the same as return.
            if (InputManager.instance.getButtonDown(Inputs.Buttons.DEBUG_RANKING))
            {
                onClickReturn();
            }

			if (m_scheduleQueryScores && !m_awaitingScoresResponse)
			{
				m_scheduleQueryScores = false;
				m_awaitingScoresResponse = true;
				queryScores();
			}
        }

        protected override void onClickReturn()
        {
            // Ignored while state-machine commands are queued, so repeated clicks do not trigger
            // several pops or callbacks.
            if (isStateMachineCommandEmpty())
            {
				if (m_startParameter.onReturn != null)
				{
					m_startParameter.onReturn();
				}
				else
				{
					popCurrentState();
				}
            }
        }

		public override void finish()
		{
			if (view != null)
			{
				view.dispose();
				view = null;
			}

			if (m_buttonContinue != null)
			{
				m_buttonContinue.dispose();
				m_buttonContinue = null;
			}

			base.finish();
		}

        public override void hide()
        {
            if (view != null)
            {
                view.visible = false;
            }

            base.hide();

			if (m_buttonContinue != null)
			{
				m_buttonContinue.visible = false;
			}
        }

        public override void unhide()
        {
            if (view != null)
            {
                view.visible = true;
            }

            base.unhide();

			if (m_buttonContinue != null)
			{
				m_buttonContinue.visible = true;
			}
        }

		protected override void onClickContinue()
		{
			if (isStateMachineCommandEmpty())
			{
				if (m_startParameter.onContinue != null)
				{
					m_startParameter.onContinue();
				}
				else
				{
					popCurrentState();
				}
			}
		}

		protected void onReceivePlayerProfile(PlayerProfile.ClientSidePlayerProfileResponse response)
		{
			// Pops the current state before pushing the profile, opened on its PROFILE tab.
			popCurrentState();

			StateShowPlayerProfile.StateStartParameter stateParameters = new StateShowPlayerProfile.StateStartParameter();
			stateParameters.profileParameters = response;
			stateParameters.activeTab = ViewPlayerProfileWindow.EActiveTab.PROFILE;

			pushState<StateShowPlayerProfile>(stateParameters);
		}

        protected ViewRanking.Record buildRecord(ClientConnection.PositionScore score, bool isCurrentPlayer)
		{
			// Converts the server score into a client score. subjectId and name stay at their
			// defaults unless the score names a location found in Location.Dictionary.
			ViewRanking.Record record = new ViewRanking.Record();
			record.score = new Rankings.PositionScore();
			record.score.fromServer(score);
			record.isCurrentPlayer = isCurrentPlayer;
			// A location's score (a row of the locations' overview) is of its location: the row shows its name and
			// looks up its icon by subjectId.
			Location location;
			if (score.location != null && Location.Dictionary.TryGetValue(score.location.locationId, out location))
			{
				record.subjectId = location.Id;
				record.name = location.Name;
			}

			return record;
		}
    }
}
