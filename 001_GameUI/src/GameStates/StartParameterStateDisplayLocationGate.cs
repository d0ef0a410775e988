/*
 * Start parameter that carries the location a location gate state shows.
 */
using Locations;

namespace GameStates
{
	public class StartParameterStateDisplayLocationGate : SimpleStateMachine.StartParameter
	{
		public Location location;
	}
}
