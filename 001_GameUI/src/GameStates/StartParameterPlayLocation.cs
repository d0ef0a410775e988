/*
 * Start parameter for play at a location, carrying the game mode, the location and its enter
 * response, weapon, ammo, free-hunt buff, quest and task source.
 */
using UnityEngine;
using Locations;
using GameStates;
using ClientConnection;
using Items;
using Missions;
using SimpleStateMachine;
using EnumTypes = ClientConnection.EnumTypes;
using Quest = Missions.Quest;

namespace GameStates
{
    public class StartParameterPlayLocation : StartParameter
    {
        public EnumTypes.GameMode gameMode;
        public Location location;
        public EnterLocationResponse enterLocationResponse;
        public Weapon weapon;
        public Ammo ammo;
        public FreeHuntBuff freeHuntBuff;
        public Quest quest;
        public EnumTypes.ETaskSource taskSource;
    }
}
