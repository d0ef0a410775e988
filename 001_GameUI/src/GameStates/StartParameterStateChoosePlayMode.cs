/*
 * Carries the start options for the play-mode chooser: a location, an optional mode, a weapon and
 * ammo, and an immediate-play flag.
 */
using Locations;
using Items;

namespace GameStates
{
    public class StartParameterStateChoosePlayMode : SimpleStateMachine.StartParameter
    {
        public Location location;
        public bool immediatelyPlay;
        public ClientConnection.EnumTypes.GameMode? mode;
        public Items.Weapon weapon;
        public Items.Ammo ammo;
        public string finalState;
    }
}
