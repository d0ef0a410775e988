// The game server's stand-in: the social requests (issue 17): player profiles and albums, the chosen
// name, the chat's tokens and its JSON-RPC path (poll, post, report), gifts, friends and the mailbox
// (peek, accept, delete). The other players are the ones data.json names under "social"; one of them
// answers the player's chat line and returns his gift, each only in answer to what the player did.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;
using ClientConnection;
using ClientConnection.EnumTypes;

namespace GameServer
{
	// data.json "social": the other players, the chat's channels, the three gifts of the day.
	public class Social
	{
		public OtherPlayer[] players;
		public string[] chatChannels;
		public ItemRef[] gifts;
		public int giftsTimeLeft;
	}

	public class OtherPlayer
	{
		public string portalId, name, country, answer;
		public Level level;
		public ItemRef gift;
	}

	// A line of the chat as the stand-in keeps it.
	public class ChatLine
	{
		public int id, timestamp;
		public string channel, clientId, payload;
	}

	static partial class Handlers
	{
		static OtherPlayer other(string portalId)
		{
			return data.social.players.FirstOrDefault(p => p.portalId == portalId);
		}

		// The social profile (name, level) of the player or of another player of the data; null for an unknown one.
		static SocialProfileResponse.SocialProfile socialProfile(string portalId)
		{
			if (portalId == player.login)
				return new SocialProfileResponse.SocialProfile { portalId = portalId, name = player.name, level = (int)player.level.num };
			var o = other(portalId);
			return o == null ? null : new SocialProfileResponse.SocialProfile { portalId = o.portalId, name = o.name, level = (int)o.level.num };
		}

		static Profile profile(string portalId, uint level, string country)
		{
			return new Profile { @short = new Profile.Short { portalId = portalId, level = level, country = country } };
		}

		static PlayerProfileResponse playerProfile(string portalId)
		{
			var o = other(portalId);
			var level = o == null ? player.level : o.level;
			return new PlayerProfileResponse
			{
				portalId = portalId,
				playerCountry = o == null ? data.newPlayer.country : o.country,
				playerLevel = (int)level.num,
				playerExp = o == null && player.wallet.ContainsKey(3) ? (int)player.wallet[3] : 0,
				levelMaxExp = (int)level.neededExp,
				favWeaponId = o == null ? player.storehouse.Keys.First() : 0,
				playerRank = data.model.ranks.First(r => r.maxLevel >= level.num).xmlId,
				currentRegionId = regionOf(player.locationId)
			};
		}

		// The chat's JSON-RPC: poll answers each channel's lines after its iterator, newest first; post keeps the
		// player's line, and the first other player answers it on the same channel.
		static byte[] chat(string json)
		{
			var request = JsonDocument.Parse(json).RootElement;
			var parameters = request.GetProperty("params");
			string method = request.GetProperty("method").GetString();
			object result = null;
			if (method == "poll")
				result = parameters.GetProperty("chs").EnumerateArray().Select(ch =>
				{
					string channel = ch.GetProperty("token").GetString().Substring("token.".Length);
					int.TryParse(ch.TryGetProperty("iterator", out var it) ? it.GetString() : null, out int after);
					var lines = player.chat.Where(l => l.channel == channel && l.id > after).Reverse().ToList();
					return new
					{
						iterator = (lines.Count > 0 ? lines[0].id : after).ToString(),
						posts = lines.Select(l => new { id = l.id.ToString(), clientId = l.clientId, payload = l.payload, timestamp = l.timestamp })
					};
				}).ToList();
			else if (method == "post")
			{
				string channel = parameters.GetProperty("token").GetString().Substring("token.".Length);
				say(channel, player.login, parameters.GetProperty("payload").GetString());
				var answerer = data.social.players[0];
				say(channel, answerer.portalId, answerer.answer.Replace("{name}", player.name));
			}
			else if (method == "report")
				player.chat.RemoveAll(l => l.id.ToString() == parameters.GetProperty("post").GetString());
			return System.Text.Encoding.UTF8.GetBytes(JsonSerializer.Serialize(new { id = request.GetProperty("id").GetInt32(), result = result }));
		}

		static void say(string channel, string clientId, string payload)
		{
			player.chat.Add(new ChatLine { id = player.chat.Count + 1, channel = channel, clientId = clientId, payload = payload, timestamp = (int)DateTimeOffset.UtcNow.ToUnixTimeSeconds() });
		}

		static RefreshGiftsResponse gifts()
		{
			return new RefreshGiftsResponse
			{
				timeLeft = data.social.giftsTimeLeft,
				gifts = data.social.gifts.Select((g, i) => new RefreshGiftsResponse.Gift { item = g, alreadyGiven = player.giftsGiven.TryGetValue(i, out var to) ? to : null }).ToArray()
			};
		}

		// An item the player gets: a currency (or energy) into his wallet, anything else into his storehouse.
		static void give(ItemRef item)
		{
			var into = player.wallet.ContainsKey(item.idItem) ? player.wallet : player.storehouse;
			into[item.idItem] = (into.TryGetValue(item.idItem, out var had) ? had : 0) + (item.amount ?? 1);
		}

		static void mail(ResponsePeekMessagesFromMailbox.Message message)
		{
			message.id = player.nextMessageId++;
			player.mailbox.Add(message);
		}

		static void addSocial()
		{
			Http.paths["/chat"] = fields => chat(fields["json"]);

			on<PlayerProfileRequest, PlayerProfileResponse>(EMessageCode.PlayerProfileRequest, EMessageCode.PlayerProfileResponse, request => playerProfile(request.portalId));
			// One score for each species asked, in its order: the player's best of it (none yet: the stand-in keeps no hunts).
			on<PlayerAlbumRequest, PlayerAlbumResponse>(EMessageCode.PlayerAlbumRequest, EMessageCode.PlayerAlbumResponse, request =>
				new PlayerAlbumResponse { scores = (request.species ?? new int[0]).Select(s => new PositionScore { profile = profile(request.portalId, player.level.num, null) }).ToArray() });
			on<SetCustomNameRequest, OkayResponse>(EMessageCode.SetCustomNameRequest, EMessageCode.OkayResponse, request =>
			{
				player.name = request.newCustomName;
				return new OkayResponse();
			});

			on<ChatTokenRequest, ChatTokenResponse>(EMessageCode.ChatTokenRequest, EMessageCode.ChatTokenResponse, request => new ChatTokenResponse
			{
				url = Http.root + "/chat",
				tokens = data.social.chatChannels.Select(c => new ChatTokenResponse.ChatToken { channel = c, token = "token." + c }).ToArray()
			});

			// The sign-in stand-ins know no friends: the player's friends are the other players of the data.
			on<RegisterFriendsRequest, ProfilesResponse>(EMessageCode.RegisterFriendsRequest, EMessageCode.ProfilesResponse, request =>
				new ProfilesResponse { profiles = data.social.players.Select(p => profile(p.portalId, p.level.num, p.country)).ToArray() });
			on<SiftPlayersRequest, SiftPlayersResponse>(EMessageCode.SiftPlayersRequest, EMessageCode.SiftPlayersResponse, request =>
				new SiftPlayersResponse { portalIds = (request.portalIds ?? new string[0]).Where(id => other(id) != null).ToArray() });

			on<RefreshGiftsRequest, RefreshGiftsResponse>(EMessageCode.RefreshGiftsRequest, EMessageCode.RefreshGiftsResponse, request => gifts());
			// A gift given: the slot is taken, and the other player gives his gift back by mail.
			on<GiveGiftRequest, OkayResponse>(EMessageCode.GiveGiftRequest, EMessageCode.OkayResponse, request =>
			{
				player.giftsGiven[(int)request.giftIndex] = request.recipientPortalId;
				var o = other(request.recipientPortalId);
				if (o != null)
					mail(new ResponsePeekMessagesFromMailbox.Message { sender = o.portalId, giftGiven = new ResponsePeekMessagesFromMailbox.Message.GiftGiven { item = o.gift } });
				// Gifts go to friends who play: the player is reminded to invite more.
				Game.push(EMessageCode.InviteReminderNotification, new InviteReminderNotification { remind = true });
				// The day's givers, ranked by the gifts given: the player, with his gifts, is told his place.
				Game.push(EMessageCode.RankingNotification, new RankingNotification { msg = new NotificationMsg { title = "ranking.gifts.title", msg = "ranking.gifts.msg", popup = true }, position = 1, score = player.giftsGiven.Count });
				return new OkayResponse();
			});

			// New gifts for the day's gold price: the slots are free again.
			on<NewGiftsRequest, OkayResponse>(EMessageCode.NewGiftsRequest, EMessageCode.OkayResponse, request =>
			{
				player.wallet[1] -= (uint)data.model.settings.intSettings.First(i => i.id == "newGiftsGoldPrice").value;
				player.giftsGiven.Clear();
				return new OkayResponse();
			});

			on<RequestPeekMessagesFromMailbox, ResponsePeekMessagesFromMailbox>(EMessageCode.RequestPeekMessagesFromMailbox, EMessageCode.ResponsePeekMessagesFromMailbox, request =>
				new ResponsePeekMessagesFromMailbox { messages = player.mailbox.Count > 0 ? player.mailbox.ToArray() : null });
			// Accepted messages leave the mailbox and what they carry goes to the player.
			on<RequestAcceptMessagesFromMailbox, PlayerResponse>(EMessageCode.RequestAcceptMessagesFromMailbox, EMessageCode.PlayerResponse, request =>
			{
				foreach (var message in player.mailbox.Where(m => request.messages.Contains(m.id)).ToList())
				{
					if (message.giftGiven != null)
						give(message.giftGiven.item);
					player.mailbox.Remove(message);
				}
				return playerResponse();
			});
			on<RequestDeleteMessagesFromMailbox, OkayResponse>(EMessageCode.RequestDeleteMessagesFromMailbox, EMessageCode.OkayResponse, request =>
			{
				player.mailbox.RemoveAll(m => request.messages.Contains(m.id));
				return new OkayResponse();
			});
		}
	}
}
