/*
 * Shows the ranking for one species. On start it reads the filters and species, leaves at once if
 * rankings are disabled, and otherwise builds the UI and schedules a score query. A query shows a
 * wait state, sends a ranking request and, in the callback, pops the wait state and turns the
 * response into view records. User actions can change the filters, which schedules a new query, or
 * open a hunted-animal detail with a badge, weapon upgrades or a player profile.
 */
using System.Collections.Generic;
using Animals;
using ClientConnection;
using Items;
using UnityEngine;
using Gui;
using Rankings;
using Item = Items.Item;
using Species = Animals.Species;


namespace GameStates
{


    public class StateAnimalRanking : BaseStateRanking
    {
        public Species m_species;

        public StateAnimalRanking()
        {
        }

        public override void start(SimpleStateMachine.StartParameter parameter)
        {
            base.start(parameter);
            initializeFilters(m_startParameter);

            // Filters are initialized before this check, but the UI is never built when rankings
            // are disabled.
            if (!Model.Features.enabled(Model.Feature.RANKINGS))
            {
                onClickReturn();
                return;
            }


            createUI();
            applyFilters();

            // Only sets the flag here. The query itself is not started from this method.
            m_scheduleQueryScores = true;
        }

        protected override void initializeFilters(StartParameterBaseStateRanking startParameter)
        {
            base.initializeFilters(startParameter);
            m_species = startParameter.species;
        }

        protected override void queryScores()
        {
            // Reads the record count from model settings, with 100 used as the default.
            int rankLength = Model.ModelSettings.get.getInt("animalRankingNumberOfRecordsToQuery", 100);

            ClientConnection.EnumTypes.RankingType rankingType = RankingUtils.calculateAnimalRankingTypeServer(m_filterTime, m_filterCountry);

            // All-time rankings send a null age. Any other filter value is sent as it is.
            int? howOld = m_filterTime == RankingUtils.ALL_TIME_RANKING ? null : (int?)m_filterTime;

            var request = new ClientConnection.RankingScoresRequest
            {
                rank = m_filterRank,
                type = (uint)rankingType,
                idSpecies = m_species.Id,
                howOld = howOld,
                start = 0,
                length = (uint)rankLength
            };

            // The wait state must be popped in the callback before the records are applied.
            // Otherwise it would stay on top of the ranking.
            pushState<StateWait>();

            Network.AskQuery(new ClientConnection.MessageRankingScoresRequest(request, (ranking) =>
                {
                    popCurrentState();

                    onReceiveRankings(ranking);
                }));
        }

        protected override void onUserAction(ViewRanking.UserAction action)
        {
            // Input inside the accept window is dropped, and each accepted action restarts the
            // timestamp.
            if (ShouldAcceptInput())
            {
                UpdateLastInputTimestamp();

                switch (action.action)
                {
                    case ViewRanking.UserAction.EAction.CHANGE_FILTER:
                        m_filterRank = action.filterRank;
                        m_filterCountry = action.filterCountry;
                        m_filterTime = action.filterTime;
                        m_regionToShow = action.regionToShow;
                        applyFilters();
                        m_scheduleQueryScores = true;
                        break;

                    case ViewRanking.UserAction.EAction.CLICK_MORE:
                        // A badge is set only for the current player's own entry. First place gets
                        // the badge computed from the ranking type. Other positions get a
                        // personal-best badge: ever for ALLTIME or COUNTRY, monthly for MONTHLY or
                        // COUNTRY_MONTHLY. Any other ranking type leaves it null.
                        EBadge? badge = null;
                        if (action.isCurrentPlayer) 
                        {
                            var currentRankingType = RankingUtils.calculateAnimalRankingTypeServer(m_filterTime, m_filterCountry);

                            if (action.clickedPositionScore.position == 1) 
                            {
                                badge = AnimalsUtils.calculateBadge(currentRankingType);
                            }
                            else 
                            {
                                switch (currentRankingType) 
                                {
                                    case ClientConnection.EnumTypes.RankingType.ALLTIME:
                                        badge = EBadge.BEST_PERSONAL_EVER;
                                        break;
                                    case ClientConnection.EnumTypes.RankingType.COUNTRY:
                                        badge = EBadge.BEST_PERSONAL_EVER;
                                        break;
                                    case ClientConnection.EnumTypes.RankingType.MONTHLY:
                                        badge = EBadge.BEST_PERSONAL_MONTHLY;
                                        break;
                                    case ClientConnection.EnumTypes.RankingType.COUNTRY_MONTHLY:
                                        badge = EBadge.BEST_PERSONAL_MONTHLY;
                                        break;
                                }
                            }
                        }

                        pushState<StateShowHuntedAnimal>(new StartParameterStateShowHuntedAnimal
                        {
                            hunted = action.clickedPositionScore.hunted,
                            badge = badge,
                            recordMonth = m_filterTime == RankingUtils.ALL_TIME_RANKING ? 0 : RankingUtils.getNumForMonth(m_filterTime),
                            scoreValue = action.clickedPositionScore.ScoreValue,
                            isBoss = m_startParameter.eTab == Gui.ViewRanking.ETab.BOSS,
                            showShare = false
                        });

                        break;
                    case ViewRanking.UserAction.EAction.CLICK_WEAPON:
                        // A weapon id of 0 opens nothing.
                        if (action.clickedWeaponID != 0)
                        {
                            Item item = Item.Dictionary[action.clickedWeaponID];
                            Weapon weapon = item as Weapon;

                            pushState<DisplayWeaponUpgrades>(new StartParameterDisplayWeaponUpgrade
                            {
                                region = weapon.region,
                                weaponToShow = weapon,
                                allowChangingRegions = true
                            });
                        }
                        break;
                    case ViewRanking.UserAction.EAction.CLICK_PLAYER:
                        // The wait state is pushed before the profile request, and
                        // onReceivePlayerProfile handles the response.
                        pushState<StateWait>();

                        Network.AskQuery(
                            new ClientConnection.MessageRequestPlayerProfile(action.playerId, onReceivePlayerProfile));

                        break;
                }

            }
        }

        void onReceiveRankings(ClientConnection.RankingScoresResponse ranking)
        {
            m_awaitingScoresResponse = false;

            List<ViewRanking.Record> records = new List<ViewRanking.Record>();

            // The player's own score goes first, and only when it is greater than zero.
            if (ranking.plrScore != null && ranking.plrScore.score > 0)
            {
                records.Add(buildRecord(ranking.plrScore, true));
            }

            if (ranking.scores != null)
            {
                for (int i=0; i < ranking.scores.Length; ++i)
                {
                    // An entry is marked as the current player when its portalId matches the
                    // player's own score profile. When there is no player score, no entry is
                    // marked.
                    bool currentPlayer = (ranking.plrScore != null && ranking.plrScore.profile.@short.portalId == ranking.scores[i].profile.@short.portalId);

                    records.Add(buildRecord(ranking.scores[i], currentPlayer));
                }
            }

            // Skips the update when the view does not exist, for example after the feature check
            // returned early.
            if (view != null)
            {
                view.records = records;
            }
        }
    }
}
