// The game server's stand-in: the shape of data.json beside it, read once at its start. The game model
// is in the protocol's own classes (ClientConnection.ModelResponse and the rest, their public fields by
// name), as the client's model parsing reads it; the texts by id; what a newly registered player has.
using System.Collections.Generic;
using System.IO;
using System.Text.Json;
using ClientConnection;

namespace GameServer
{
	public class Data
	{
		// Below this installed version code the client is asked to update (answer of /game/apkVersions).
		public int minimalApkVersion;
		public ModelResponse model;
		// The silver and experience that a hunted animal of each species brings, by the species' id.
		public Dictionary<int, ItemRef[]> speciesRewards;
		public Dictionary<string, string> texts;
		public NewPlayer newPlayer;
		public ShopResponse shop;
		// The other hunters' scores that the rankings show.
		public PositionScore[] ranking;
		// The other hunters' names.
		public SocialProfileResponse.SocialProfile[] hunters;
		// The tournament that a join opens in the region asked, and the regions open to tournaments.
		public ActiveTournament tournament;
		public ResponseTournamentInfo.RegionInfo[] tournamentRegions;
		// The current and previous championships, their times counted from the stand-in's start, and
		// the hunters' records in them.
		public ResponseChampionshipsInfo championships;
		public ChampionshipRecord[] championshipRecords;
		public Social social;
		// The duel's elo rewards and its opponent (players[0]), one of the hunters.
		public ResponseDuelInfo duel;
		public GoldPacks.PC_Model_Reply goldPacks;
		public OfferpackState[] offerpackStates;

		public class NewPlayer
		{
			public string name;
			public string country;
			public ItemRef[] wallet;
			public ItemRef[] storehouse;
			public Level level;
			public Aiming aiming;
			public int locationId;
			// The player may use the debug tools (PlayerResponse.allowDebugging).
			public bool allowDebugging;
			// Since when (seconds from the stand-in's start) he holds the model's subscription (activeSub).
			public int? subscriptionStart;
			public AchievementCategoryStateMessage[] achievements;
			public OwnedCup[] cups;
			public float elo;
			public ExtEventState[] extEvents;
			public AdventureStateMessage[] adventures;
			public ChallengeState[] challenges;
		}

		public static Data load()
		{
			string path = Path.Combine(System.AppContext.BaseDirectory, "data.json");
			var options = new JsonSerializerOptions { IncludeFields = true, ReadCommentHandling = JsonCommentHandling.Skip, AllowTrailingCommas = true };
			return JsonSerializer.Deserialize<Data>(File.ReadAllText(path), options);
		}
	}
}
