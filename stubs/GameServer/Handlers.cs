// The game server's stand-in: a handler per request, the HTTP paths that the client calls and the
// requests of the game connection, by the protocol's own codes (see Program.cs for adding one).
using System;
using System.Linq;
using ClientConnection;
using ClientConnection.EnumTypes;

namespace GameServer
{
	static partial class Handlers
	{
		static Player player { get { return Game.player; } }
		static Data data { get { return Game.data; } }

		static void on<TRequest, TResponse>(EMessageCode request, EMessageCode response, Func<TRequest, TResponse> handle)
		{
			Game.handlers[(int)request] = bytes => Game.message((int)response, handle(Serialization.Deserialize<TRequest>(bytes)));
		}

		static byte[] text(object value)
		{
			return System.Text.Encoding.UTF8.GetBytes(value.ToString());
		}

		// A QuickLZ block that stores the bytes as they are (the client's QuickLZ.decompress reads it).
		static byte[] storedBlock(byte[] bytes)
		{
			var block = new byte[9 + bytes.Length];
			block[0] = 0x46;
			BitConverter.GetBytes((uint)block.Length).CopyTo(block, 1);
			BitConverter.GetBytes((uint)bytes.Length).CopyTo(block, 5);
			bytes.CopyTo(block, 9);
			return block;
		}

		static TextsResponse texts()
		{
			return new TextsResponse { texts = data.texts.Select(t => new TextsResponse.Text { id = t.Key, value = t.Value }).ToArray() };
		}

		static int regionOf(int locationId)
		{
			return data.model.gameMap.regions.First(r => r.locations.Any(l => l.common.id == locationId)).common.id;
		}

		// A location or region is open when the player's level reaches what its requirements ask.
		static bool open(Requirements requirements)
		{
			return (requirements.level ?? 0) <= player.level.num;
		}

		// A region is open at the level its requirements ask, or once its licence is bought.
		static RegionStateResponse regionState(GameMap.Region region)
		{
			bool regionOpen = open(region.requirements) || player.licenceLevels.ContainsKey(region.licenceId);
			return new RegionStateResponse
			{
				regionId = region.common.id,
				airportLocked = true,
				freeHuntBackpack = new Backpack(),
				licenceState = new RegionStateResponse.LicenceState { id = region.licenceId, level = regionOpen ? 1 : 0 },
				attachedPerks = attachedPerksOf(region.common.id),
				locations = region.locations.Select(l => new RegionStateResponse.LocationStateMessage
				{
					idLocation = l.common.id,
					locked = !regionOpen || !open(l.mapInfo.requirements),
					freeHuntLocked = !regionOpen || !open(l.mapInfo.requirements),
					runHuntLocked = !regionOpen || !open(l.mapInfo.requirements),
					freeHuntIcon = "",
					validFreeHuntBuffs = data.model.items.Where(i => i.freeHuntBuff != null).Select(i => i.common.id).ToArray(),
					unlockedAnimalsIds = l.spawnPoints.SelectMany(sp => sp.animals).Select(a => a.animal.idAnimal).Distinct().ToArray(),
					adventureState = l.adventure == null ? null : player.adventures[l.adventure.common.id],
					challenge = player.challenges.ContainsKey(l.common.id) ? player.challenges[l.common.id] : null,
					locationMission = questState(l)
				}).ToArray()
			};
		}

		static PlayerResponse playerResponse()
		{
			return new PlayerResponse
			{
				wallet = Player.refs(player.wallet),
				storehouse = Player.refs(player.storehouse),
				level = player.level,
				customName = player.name,
				aiming = data.newPlayer.aiming,
				profile = new Profile { @short = new Profile.Short { portalId = player.login, level = player.level.num, country = data.newPlayer.country }, full = new Profile.Full { stats = new Profile.Full.GeneralStats() } },
				features = new FeaturesOnOff { rankings = true, missions = true },
				settings = player.settings,
				allowDebugging = data.newPlayer.allowDebugging,
				rank = data.model.ranks.First(r => r.maxLevel >= player.level.num).xmlId,
				lastPlayedInfoMessage = new LastPlayedInfoMessage { regionId = regionOf(player.locationId), locationId = player.locationId }
			};
		}

		public static void add()
		{
			// The account: SocialApiMobile's apk version check, register ("login password") and login (the session id).
			Http.paths["/game/apkVersions"] = fields => text(data.minimalApkVersion);
			Http.paths["/game/register"] = fields =>
			{
				player.login = "hunter" + Environment.TickCount64 % 100000;
				player.password = Guid.NewGuid().ToString("N").Substring(0, 12);
				return text(player.login + " " + player.password);
			};
			Http.paths["/game/login"] = fields =>
			{
				if (player.login == null || fields["portalId"] != player.login || fields["password"] != player.password)
					return null;
				player.sessionId = Guid.NewGuid().ToString("N");
				return text(player.sessionId);
			};
			// The game model (MessageModelRequest), plain or in a QuickLZ block.
			Http.paths["/modelResponse/get"] = fields => Serialization.Serialize(data.model);
			Http.paths["/compressedModelResponse/get"] = fields => storedBlock(Serialization.Serialize(data.model));

			on<InitRequest, InitResponse>(EMessageCode.InitRequest, EMessageCode.InitResponse, request =>
				new InitResponse { timestamp = (uint)DateTimeOffset.UtcNow.ToUnixTimeSeconds(), sessionNo = ++player.sessionNo, playerId = Player.id });
			on<SocialProfileRequest, SocialProfileResponse>(EMessageCode.SocialProfileRequest, EMessageCode.SocialProfileResponse, request =>
				new SocialProfileResponse { socialProfiles = request.portalIds.Where(id => id == player.login).Select(id => new SocialProfileResponse.SocialProfile { portalId = id, name = player.name, level = (int)player.level.num }).Concat(data.hunters.Where(h => request.portalIds.Contains(h.portalId))).ToArray() });
			on<ModelTimestampRequest, ModelTimestampResponse>(EMessageCode.ModelTimestampRequest, EMessageCode.ModelTimestampResponse, request =>
				new ModelTimestampResponse { timestamp = data.model.timestamp, version = 1 });
			on<TextsRequest, TextsResponse>(EMessageCode.TextsRequest, EMessageCode.TextsResponse, request => texts());
			on<CompressedTextsRequest, CompressedTextsResponse>(EMessageCode.CompressedTextsRequest, EMessageCode.CompressedTextsResponse, request =>
				new CompressedTextsResponse { data = storedBlock(Serialization.Serialize(texts())) });
			on<PlayerRequest, PlayerResponse>(EMessageCode.PlayerRequest, EMessageCode.PlayerResponse, request => playerResponse());
			on<ShopRequest, ShopResponse>(EMessageCode.ShopRequest, EMessageCode.ShopResponse, request => data.shop);
			on<MapStateRequest, MapStateResponse>(EMessageCode.MapStateRequest, EMessageCode.MapStateResponse, request =>
				new MapStateResponse { regions = data.model.gameMap.regions.Select(regionState).ToArray() });
			on<RegionStateRequest, RegionStateResponse>(EMessageCode.RegionStateRequest, EMessageCode.RegionStateResponse, request =>
				regionState(data.model.gameMap.regions.First(r => r.common.id == request.id)));
			on<RequestPeekMessagesFromMailbox, ResponsePeekMessagesFromMailbox>(EMessageCode.RequestPeekMessagesFromMailbox, EMessageCode.ResponsePeekMessagesFromMailbox, request => new ResponsePeekMessagesFromMailbox { messages = player.mailbox.ToArray() });
			on<PeekMessagesFromInboxRequest, MessagesFromInboxResponse>(EMessageCode.PeekMessagesFromInboxRequest, EMessageCode.MessagesFromInboxResponse, request => new MessagesFromInboxResponse());
			on<RefreshDailyQuestRequest, RefreshDailyQuestResponse>(EMessageCode.RefreshDailyQuestRequest, EMessageCode.RefreshDailyQuestResponse, request => dailyQuest());
			on<CurrentSubRequest, CurrentSubResponse>(EMessageCode.CurrentSubRequest, EMessageCode.CurrentSubResponse, request => subscription());
			on<SlowConnectionStats, OkayResponse>(EMessageCode.SlowConnectionStats, EMessageCode.OkayResponse, request => new OkayResponse());
			addSettings();
			addCompetitions();
			addSocial();
			addDuels();
			addExtEvents();
			addMissions();
			addHunt();
			addShop();
		}
	}
}
