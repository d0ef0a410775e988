// The game server's stand-in: the one player's state, kept in memory while it runs: the account
// (login, password, session), the wallet (currencies and energy, by item id), the items and the
// location he is in. A handler changes it only as its request plainly says.
using System.Collections.Generic;
using System.Linq;
using ClientConnection;

namespace GameServer
{
	public class Player
	{
		public const int id = 1;
		public string login, password, sessionId;
		public int sessionNo;
		public string name;
		public Level level;
		public int locationId;
		public readonly Dictionary<int, uint> wallet = new Dictionary<int, uint>();
		public readonly Dictionary<int, uint> storehouse = new Dictionary<int, uint>();
		// The mailbox: what the client peeks, until it accepts or deletes a message.
		public readonly List<ResponsePeekMessagesFromMailbox.Message> mail = new List<ResponsePeekMessagesFromMailbox.Message>();
		public int lastMailId;
		public ResponseDuelInfo duel;
		public float elo;
		public readonly Dictionary<int, ExtEventState> extEvents = new Dictionary<int, ExtEventState>();
		// The adventures by their id, the challenges by their location's id.
		public readonly Dictionary<int, AdventureStateMessage> adventures = new Dictionary<int, AdventureStateMessage>();
		public readonly Dictionary<int, ChallengeState> challenges = new Dictionary<int, ChallengeState>();

		public Player(Data data)
		{
			name = data.newPlayer.name;
			level = data.newPlayer.level;
			elo = data.newPlayer.elo;
			foreach (var state in data.newPlayer.extEvents)
				extEvents[state.eventId] = state;
			foreach (var adventure in data.newPlayer.adventures)
				adventures[adventure.idAdventure] = adventure;
			foreach (var challenge in data.newPlayer.challenges)
				challenges[challenge.locationId] = challenge;
			locationId = data.newPlayer.locationId;
			foreach (var item in data.newPlayer.wallet)
				wallet[item.idItem] = item.amount ?? 0;
			foreach (var item in data.newPlayer.storehouse)
				storehouse[item.idItem] = item.amount ?? 1;
		}

		public static ItemRef[] refs(Dictionary<int, uint> items)
		{
			return items.Select(i => new ItemRef { idItem = i.Key, amount = i.Value }).ToArray();
		}
	}
}
