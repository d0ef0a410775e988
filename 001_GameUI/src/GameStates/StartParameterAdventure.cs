/*
 * Start parameter that hands a single location to the state it starts.
 */
using SimpleStateMachine;
using Locations;

namespace GameStates
{
	public class StartParameterAdventure : StartParameter
	{
		public Location location;
	}
}
