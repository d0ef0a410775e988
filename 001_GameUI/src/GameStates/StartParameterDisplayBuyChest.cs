/*
 * Holds the region handed to a state through the state machine's start parameter.
 */
using ClientConnection;
using Gui;
using GameInput;
using Items;
using LHNetwork.DownloadBundlesOnDemand;
using Locations;
using UnityEngine;
using Model;

namespace GameStates
{
	public class StartParameterDisplayBuyChest : SimpleStateMachine.StartParameter
	{
		public Region region;
	}
}
