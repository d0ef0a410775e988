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
		public int huntQuestId;
		public int lastSpawnedAnimalId;
		// The hunt's weapon, the animals spawned in it by their id, and those hunted, which its summary lists.
		public int huntWeaponId;
		public readonly Dictionary<int, SpawnedAnimal> spawnedAnimals = new Dictionary<int, SpawnedAnimal>();
		public readonly List<HuntedAnimalForSummary> huntedAnimals = new List<HuntedAnimalForSummary>();
		public string name;
		public Level level;
		public int locationId;
		public Settings settings = new Settings();
		public readonly Dictionary<string, ResponseStateOfTutorials.TutorialState> tutorials = new Dictionary<string, ResponseStateOfTutorials.TutorialState>();
		public readonly Dictionary<int, uint> wallet = new Dictionary<int, uint>();
		public readonly Dictionary<int, uint> storehouse = new Dictionary<int, uint>();
		public readonly List<ResponsePeekMessagesFromMailbox.Message> mailbox = new List<ResponsePeekMessagesFromMailbox.Message>();
		public AchievementCategoryStateMessage[] achievements;
		// The tournament he joined and when it ends (unix seconds).
		public ActiveTournament tournament;
		public long tournamentEnd;
		public bool championshipRewarded;
		public readonly List<ChatLine> chat = new List<ChatLine>();
		public readonly Dictionary<int, string> giftsGiven = new Dictionary<int, string>();
		public int nextMessageId = 1800;
		public ResponseDuelInfo duel;
		public float elo;
		public readonly Dictionary<int, ExtEventState> extEvents = new Dictionary<int, ExtEventState>();
		// The adventures by their id, the challenges by their location's id.
		public readonly Dictionary<int, AdventureStateMessage> adventures = new Dictionary<int, AdventureStateMessage>();
		public readonly Dictionary<int, ChallengeState> challenges = new Dictionary<int, ChallengeState>();
		public readonly Dictionary<string, string> transactions = new Dictionary<string, string>();
		// His subscription (none unless data.json's new player has one), its times in unix seconds.
		public CurrentSubResponse subscription = new CurrentSubResponse();
		public OfferpackState[] offerpacks;
		public readonly Dictionary<int, int> licenceLevels = new Dictionary<int, int>();
		public readonly Dictionary<int, int[]> attachedPerks = new Dictionary<int, int[]>();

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
			achievements = data.newPlayer.achievements;
			offerpacks = data.offerpackStates;
			if (data.newPlayer.subscriptionStart.HasValue)
				subscription = new CurrentSubResponse { sub = data.model.activeSub, startTS = (int)System.DateTimeOffset.UtcNow.ToUnixTimeSeconds() + data.newPlayer.subscriptionStart, lastCollectTS = 0 };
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
