// The game server's stand-in: the one player's state, kept in memory while it runs: the account
// (login, password, session), the wallet (currencies and energy, by item id), the items and the
// location he is in; his mail, the store transactions opened, his offerpacks, the licences bought
// and the perks attached to his weapons. A handler changes it only as its request plainly says.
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
		public readonly List<ResponsePeekMessagesFromMailbox.Message> mailbox = new List<ResponsePeekMessagesFromMailbox.Message>();
		public int messageIds;
		public readonly Dictionary<string, string> transactions = new Dictionary<string, string>();
		public OfferpackState[] offerpacks;
		public readonly Dictionary<int, int> licenceLevels = new Dictionary<int, int>();
		public readonly Dictionary<int, int[]> attachedPerks = new Dictionary<int, int[]>();

		public Player(Data data)
		{
			name = data.newPlayer.name;
			level = data.newPlayer.level;
			locationId = data.newPlayer.locationId;
			offerpacks = data.offerpackStates;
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
