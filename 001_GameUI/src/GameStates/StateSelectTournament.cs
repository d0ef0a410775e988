using System.Collections.Generic;
using Gui;
using Model;

namespace GameStates
{
	/// <summary>
	/// Choice of the region to join a tournament in: the regions in their order, the unlocked ones
	/// joinable, starting at the player's current region. Joining waits for the server and then
	/// shows the tournament's ranking in place of this state.
	/// </summary>
	public class StateSelectTournament : LetsHuntState
	{
		private StateParameterSelectTournament m_startParameter;
		private ViewSelectTournament m_view;

		public StateSelectTournament()
		{
			name = "select_tournament";
			background = EGuiBackground.FALLBACK;
		}

		public override void start(SimpleStateMachine.StartParameter parameter)
		{
			base.start(parameter);
			m_startParameter = parameter as StateParameterSelectTournament;

			m_view = new ViewSelectTournament(onUserAction);
			var regions = new List<ViewSelectTournament.RegionDescription>();
			foreach (Locations.Region region in Locations.Region.Dictionary.Values)
			{
				bool unlocked;
				m_startParameter.mngr.info.regionsUnlocks.TryGetValue(region, out unlocked);
				regions.Add(new ViewSelectTournament.RegionDescription { region = region, unlocked = unlocked });
			}
			regions.Sort((a, b) => a.region.order - b.region.order);
			m_view.setRegions(regions);

			int current = regions.FindIndex(r => r.region == PlayerInfo.Get.mapNavigation.currentPath.region);
			if (current > 0)
			{
				m_view.selectRegion(current);
			}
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

		private void onUserAction(ViewSelectTournament.UserAction action)
		{
			if (action.action != ViewSelectTournament.UserAction.EAction.JOIN || isFrozen() || !ShouldAcceptInput())
			{
				return;
			}
			UpdateLastInputTimestamp();
			if (!m_view.isSelectedRegionUnlocked() || m_startParameter.mngr.isAwaitingResponse())
			{
				return;
			}
			pushState<StateWait>();
			m_startParameter.mngr.join(m_view.getSelectedRegion(), onJoined);
		}

		private void onJoined(Tournaments.TournamentManager mngr)
		{
			// Drops the wait state, then replaces this one with the ranking.
			popStatesUntil<StateSelectTournament>();
			setState<StateDisplayTournamentRanking>(new StateParameterDisplayTournament { mngr = mngr });
		}

		protected override void onClickReturn()
		{
			popCurrentState();
		}
	}
}
