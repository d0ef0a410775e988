using System.Collections.Generic;
using Gui;
using Model;
using Rankings;
using SimpleStateMachine;

namespace GameStates
{
	/// <summary>
	/// The main ranking: best hunters, the animals and locations overviews and the duel ranking,
	/// filtered by rank, time and country. Without a parameter it opens on the best hunters of
	/// all time at the player's rank. A player's row opens their profile.
	/// </summary>
	public class StateMainRanking : BaseStateRanking
	{
		private ViewRanking.ETab m_tab = ViewRanking.ETab.BEST_HUNTER;

		public StateMainRanking()
		{
			name = "main_ranking";
		}

		public override void start(StartParameter parameter)
		{
			if (parameter == null)
			{
				parameter = new StartParameterBaseStateRanking
				{
					eTab = ViewRanking.ETab.BEST_HUNTER,
					filterRank = PlayerInfo.Get.rank,
					filterTime = RankingUtils.ALL_TIME_RANKING
				};
			}
			base.start(parameter);
			initializeFilters(m_startParameter);
			m_tab = m_startParameter.eTab;

			createUI();
			applyFilters();
			m_scheduleQueryScores = true;
		}

		/// <summary>
		/// The server's ranking for the tab and the time and country filters.
		/// </summary>
		private ClientConnection.EnumTypes.RankingType rankingType()
		{
			bool allTime = m_filterTime == RankingUtils.ALL_TIME_RANKING;
			switch (m_tab)
			{
				case ViewRanking.ETab.ELO:
					return RankingUtils.calculateEloRankingTypeServer(m_filterTime, m_filterCountry);
				case ViewRanking.ETab.MAIN_ANIMALS:
					return allTime ? ClientConnection.EnumTypes.RankingType.AnimalsAllTimeRanking : ClientConnection.EnumTypes.RankingType.AnimalsRanking;
				case ViewRanking.ETab.MAIN_LOCATION:
					return allTime ? ClientConnection.EnumTypes.RankingType.LocationsAllTimeRanking : ClientConnection.EnumTypes.RankingType.LocationsRanking;
				default:
					if (allTime)
					{
						return m_filterCountry ? ClientConnection.EnumTypes.RankingType.COUNTRY : ClientConnection.EnumTypes.RankingType.ALLTIME;
					}
					return m_filterCountry ? ClientConnection.EnumTypes.RankingType.COUNTRY_MONTHLY : ClientConnection.EnumTypes.RankingType.MONTHLY;
			}
		}

		protected override void queryScores()
		{
			int numberOfRecordsToQuery = ModelSettings.get.getInt("animalRankingNumberOfRecordsToQuery", 100);
			int? howOld = m_filterTime == RankingUtils.ALL_TIME_RANKING ? null : (int?)m_filterTime;

			var request = new ClientConnection.RankingScoresRequest
			{
				rank = m_filterRank,
				type = (uint)rankingType(),
				howOld = howOld,
				start = 0,
				length = (uint)numberOfRecordsToQuery
			};

			// The wait state is popped before the reply is handed on.
			pushState<StateWait>(null, false);
			Network.AskQuery(new ClientConnection.MessageRankingScoresRequest(request, (ClientConnection.RankingScoresResponse ranking) =>
			{
				popCurrentState(false);
				onReceiveRanking(ranking);
			}));
		}

		protected override void onUserAction(ViewRanking.UserAction action)
		{
			if (!ShouldAcceptInput())
			{
				return;
			}
			UpdateLastInputTimestamp();
			switch (action.action)
			{
				case ViewRanking.UserAction.EAction.CHANGE_FILTER:
					m_tab = action.eTab;
					m_filterRank = action.filterRank;
					m_filterCountry = action.filterCountry;
					m_filterTime = action.filterTime;
					m_regionToShow = action.regionToShow;
					applyFilters();
					m_scheduleQueryScores = true;
					break;

				case ViewRanking.UserAction.EAction.CLICK_MORE:
				case ViewRanking.UserAction.EAction.CLICK_PLAYER:
					if (!string.IsNullOrEmpty(action.playerId))
					{
						// The wait state holds the screen until the profile arrives.
						pushState<StateWait>(null, false);
						Network.AskQuery(new ClientConnection.MessageRequestPlayerProfile(action.playerId, onReceivePlayerProfile));
					}
					break;
			}
		}

		private void onReceiveRanking(ClientConnection.RankingScoresResponse ranking)
		{
			m_awaitingScoresResponse = false;

			var records = new List<ViewRanking.Record>();
			// The player's own score heads the list when present and above zero.
			if (ranking.plrScore != null && ranking.plrScore.score > 0.0f)
			{
				records.Add(buildRecord(ranking.plrScore, true));
			}
			if (ranking.scores != null)
			{
				for (int n = 0; n < ranking.scores.Length; n++)
				{
					bool isPlayer = ranking.plrScore != null && ranking.plrScore.profile.@short.portalId == ranking.scores[n].profile.@short.portalId;
					records.Add(buildRecord(ranking.scores[n], isPlayer));
				}
			}

			// The view may be gone when the reply arrives; the records are then dropped.
			if (view != null)
			{
				view.records = records;
			}
		}
	}
}
