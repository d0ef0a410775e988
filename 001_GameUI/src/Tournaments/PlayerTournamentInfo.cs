/*
 * Holds a player's active tournament, last received timestamp and a list of regions, each paired
 * with a boolean.
 */
using System.Collections.Generic;
using BasicTypes;
using Locations;

namespace Tournaments
{
	public class PlayerTournamentInfo
	{
		public ModelActiveTournament activeTournament;
		public int lastReceivedTimestamp;
		public List<Pair<Region, bool>> regionsToPlay = new List<Pair<Region, bool>>();
	}
}
