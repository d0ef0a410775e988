/*
 * Shows a score ranking for one location and lets the player change its filters or open another
 * player's profile. start reads the location from the start parameter and backs out through
 * onClickReturn when rankings are disabled. Otherwise it builds the UI, applies the filters and
 * raises m_scheduleQueryScores. queryScores builds a request from the current filters and shows a
 * wait state, and onReceiveRanking turns the response into view records.
 */
using SimpleStateMachine;
using UnityEngine.Events;
using static Gui.ViewRanking;
using System.Collections.Generic;

using ClientConnection;
using SocialConnection;
using Locations;
using Animals;

namespace GameStates
{
    //a state que muestra el ranking para moverse
    public class StateLocationRanking : BaseStateRanking
	{
        /// <summary>
        /// Location whose ranking is shown; initializeFilters sets it, and its Id is sent in the
        /// score request.
        /// </summary>
        public Location m_location;

        public StateLocationRanking() : base() {
        }

        public override void start(StartParameter parameter) {
            base.start(parameter);
            initializeFilters(m_startParameter);

            // This check runs after the filters are read but before createUI, so the disabled case
            // returns without building any UI.
            if (!Model.Features.enabled(Model.Feature.RANKINGS)) {
                onClickReturn();
                return;
            }

            createUI();
            applyFilters();
            // Scores are not fetched here; the flag only marks that a query is due.
            m_scheduleQueryScores = true;
        }

        protected override void initializeFilters(StartParameterBaseStateRanking startParameter) {
            m_location = startParameter.location;
        }

        protected override void queryScores() {
            // The record count comes from model settings, with 100 passed in as the default.
            int numberOfRecordsToQuery = Model.ModelSettings.get.getInt("animalRankingNumberOfRecordsToQuery", 100);

            ClientConnection.EnumTypes.RankingType type = Rankings.RankingUtils.calculateLocationRankingTypeServer(this.m_filterTime, this.m_filterCountry);

            // All-time rankings send no age limit (null); any other time filter is sent as is, so
            // a filter of 7 becomes howOld = 7.
            int? howOld = this.m_filterTime == Rankings.RankingUtils.ALL_TIME_RANKING ? null : (int?)this.m_filterTime;

            ClientConnection.RankingScoresRequest request = new ClientConnection.RankingScoresRequest {
                rank = this.m_filterRank,
                type = (uint)type,
                idSpecies = this.m_location.Id,
                howOld = howOld,
                start = 0,                
                length = (uint)numberOfRecordsToQuery
            };

            Network.AskQuery( new ClientConnection.MessageRankingScoresRequest( request, onReceiveRanking ) );
            pushState<StateWait>(null, false);

            // This callback pops the wait state before handing the response to onReceiveRanking,
            // so the wait screen stays up until the scores arrive.
            Network.AskQuery(new ClientConnection.MessageRankingScoresRequest(request, (ClientConnection.RankingScoresResponse ranking) => {
                popCurrentState(false);
                onReceiveRanking(ranking);
            }));

            
        }

		protected override void onUserAction(Gui.ViewRanking.UserAction action) {
            // Input is ignored unless ShouldAcceptInput allows it, and accepted input refreshes
            // the last-input timestamp.
            if (ShouldAcceptInput()) {
                UpdateLastInputTimestamp();
                switch (action.action) {
                    // A filter change copies rank, country, time and region from the action,
                    // reapplies them and schedules a fresh score query rather than querying at
                    // once.
                    case UserAction.EAction.CHANGE_FILTER:
                        m_filterRank = action.filterRank;
                        m_filterCountry = action.filterCountry;
                        m_filterTime = action.filterTime;
                        m_regionToShow = action.regionToShow;
                        applyFilters();
                        m_scheduleQueryScores = true;
                        break;

                    case UserAction.EAction.CLICK_WEAPON:                        
                        break;

                    case UserAction.EAction.CLICK_POINTS:                       
                        break;

                    case UserAction.EAction.CLICK_MORE:
                        break;

                    case UserAction.EAction.CLICK_PLAYER:
                        // A wait state covers the profile request, and the reply goes to
                        // onReceivePlayerProfile.
                        pushState<StateWait>(null, false);
                        Network.AskQuery(new ClientConnection.MessageRequestPlayerProfile( action.playerId, onReceivePlayerProfile));
                        break;
                }
            }
        }

        private void onReceiveRanking(ClientConnection.RankingScoresResponse ranking) {
            // The awaiting flag is cleared first, so it is reset even when the response holds no
            // scores.
            m_awaitingScoresResponse = false;

            List<Record> records = new List<Record>();

            // The player's own score goes first only when it is present and above zero; a score of
            // 0 adds no top row.
            if( ranking.plrScore != null && ranking.plrScore.score > 0.0f ) {
                records.Add( buildRecord(ranking.plrScore, true) );
            }
            
            if (ranking.scores != null) {
                for (int n = 0; n < ranking.scores.Length; n++) {
                    // An entry is flagged when its portalId equals the player's, so the player can
                    // appear both in the top row and within the list. With no plrScore, no entry
                    // is flagged.
                    var foundPlayer = ranking.plrScore != null ? ranking.plrScore.profile.@short.portalId == ranking.scores[n].profile.@short.portalId : false;
                    
                    records.Add( buildRecord(ranking.scores[n], foundPlayer) );
                }
            }

            // When there is no view, the built records are dropped.
            if(view != null) {
                view.records = records;
            }
        }

    }
}
