/*
 * Carries the inputs for a ranking screen: the starting tab (main animals by default), the region,
 * species and location to show, an optional continue action and a return callback.
 */
using Tournaments;
using SimpleStateMachine;
using Locations;
using Animals;

namespace GameStates
{
	public class StartParameterRanking : StartParameter
	{
		public Gui.ViewRanking.ETab eTab = Gui.ViewRanking.ETab.MAIN_ANIMALS;
        public Locations.Region regionToShow;
        public Animals.Species species;
        public Locations.Location location;
        public bool showContinue = false;
        public UnityEngine.Events.UnityAction onContinue = null;

        public OnReturn onReturn;
        public delegate void OnReturn();
	}
}
