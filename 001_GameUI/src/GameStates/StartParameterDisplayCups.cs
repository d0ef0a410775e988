/*
 * Holds the settings for the cup display screen: which cups to list, whether to show the list and
 * profile, and the player's level and experience values.
 */
using UnityEngine;
using System.Collections.Generic;
using Model;
using PlayerProfile;
using ClientConnection;

namespace GameStates
{
	public class StartParameterDisplayCups : SimpleStateMachine.StartParameter
	{
		public bool showListAndProfile;
		public Model.Profile player;
		public int playerLevel;
		public int levelMaxExp;
		public int playerExp;
		public List<ClientSideOwnedCup> cupsToDisplay= new List<ClientSideOwnedCup>();
	}
}
