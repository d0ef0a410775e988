using System.Collections.Generic;
using Gui;
using Model;

namespace GameStates
{
	public class StateParameterDisplayTournament : SimpleStateMachine.StartParameter
	{
		/// <summary>
		/// Manager of the tournament the player has joined.
		/// </summary>
		public Tournaments.TournamentManager mngr;
	}

	/// <summary>
	/// Ranking of the tournament the player takes part in, with the time left. A player opens
	/// their profile, the rows open the rewards, and hunt goes to the tournament's location.
	/// </summary>
	public class StateDisplayTournamentRanking : LetsHuntState
	{
		private StateParameterDisplayTournament m_startParameter;
		private ViewTournament m_view;

		public StateDisplayTournamentRanking()
		{
			name = "tournament_ranking";
			background = EGuiBackground.FALLBACK;
		}

		public override void start(SimpleStateMachine.StartParameter parameter)
		{
			base.start(parameter);
			m_startParameter = parameter as StateParameterDisplayTournament;
			Tournaments.ModelActiveTournament tournament = m_startParameter.mngr.info.activeTournament;

			m_view = new ViewTournament(onUserAction);
			m_view.setSecondsToFinish(tournament.secondsToFinish);
			if (tournament.species != null)
			{
				m_view.setDescription(tournament.species.Name);
				m_view.setMainIcon(tournament.species.findRepresentative().getPathToIcon());
			}
			else if (tournament.location != null)
			{
				m_view.setDescription(tournament.location.Name);
				m_view.setMainIcon(tournament.location.getPathToMainIcon());
			}

			var records = new List<ViewTournament.TournamentRecord>();
			for (int i = 0; i < tournament.records.Count; i++)
			{
				Championships.ModelChampionshipRecord record = tournament.records[i];
				records.Add(new ViewTournament.TournamentRecord
				{
					index = i,
					playerProfile = new Profile(record.portalId),
					points = record.points.formatPts(),
					position = record.position.ToString(),
					isPlayer = record.portalId == PlayerInfo.Get.profile.PortalId,
					modelRecord = record
				});
				records[i].playerProfile.country = record.country;
			}
			m_view.setRecords(records);
		}

		public override void update()
		{
			base.update();
			if (m_view != null)
			{
				m_view.update();
			}
		}

		public override void finish()
		{
			if (m_view != null)
			{
				m_view.dispose();
				m_view = null;
			}
			base.finish();
		}

		public override void hide()
		{
			base.hide();
			m_view.visible = false;
		}

		public override void unhide()
		{
			m_view.visible = true;
			base.unhide();
		}

		private void onUserAction(ViewTournament.UserAction action)
		{
			if (isFrozen() || !ShouldAcceptInput())
			{
				return;
			}
			UpdateLastInputTimestamp();
			Tournaments.ModelActiveTournament tournament = m_startParameter.mngr.info.activeTournament;
			switch (action.action)
			{
				case ViewTournament.UserAction.EAction.CLICK_PLAYER:
					pushState<StateWait>();
					Network.AskQuery(new ClientConnection.MessageRequestPlayerProfile(action.playerId, delegate(PlayerProfile.ClientSidePlayerProfileResponse response)
					{
						popStatesUntil<StateDisplayTournamentRanking>();
						pushState<StateShowPlayerProfile>(new StateShowPlayerProfile.StateStartParameter { profileParameters = response });
					}));
					break;
				case ViewTournament.UserAction.EAction.CLICK_MORE:
					pushState<StateDisplayTournamentRewards>(new StateDisplayTournamentRewards.StartParameterRewards { tournament = tournament });
					break;
				case ViewTournament.UserAction.EAction.CLICK_HUNT:
					Locations.Location location = m_startParameter.mngr.findTournamentLocation();
					if (location != null)
					{
						pushState<ChooseLocation>(new StartParameterChooseLocation { region = location.Region, locationToOpen = location });
					}
					break;
			}
		}

		protected override void onClickReturn()
		{
			popCurrentState();
		}
	}
}
