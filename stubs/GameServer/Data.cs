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
		public Dictionary<string, string> texts;
		public NewPlayer newPlayer;
		public ShopResponse shop;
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
		}

		public static Data load()
		{
			string path = Path.Combine(System.AppContext.BaseDirectory, "data.json");
			var options = new JsonSerializerOptions { IncludeFields = true, ReadCommentHandling = JsonCommentHandling.Skip, AllowTrailingCommas = true };
			return JsonSerializer.Deserialize<Data>(File.ReadAllText(path), options);
		}
	}
}
