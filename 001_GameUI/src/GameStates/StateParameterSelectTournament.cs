/*
 * Start parameter that hands a tournament manager to a state.
 */
using Tournaments;
using SimpleStateMachine;

namespace GameStates
{
	public class StateParameterSelectTournament : StartParameter
	{
		public TournamentManager mngr;
	}
}
