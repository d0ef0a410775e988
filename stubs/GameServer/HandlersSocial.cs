// The game server's stand-in: the social requests: the player's album, the chosen name, the
// chat's tokens and its JSON-RPC path (poll, post, report), gifts, friends and the mailbox's delete.
// The other players are data.json's hunters; one of them answers the player's chat line, and a hunter
// given a gift gives one back by mail, each only in answer to what the player did.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;
using ClientConnection;
using ClientConnection.EnumTypes;

namespace GameServer
{
	// data.json "social": the chat's channels and the hunter who answers there, the three gifts of the
	// day and what a hunter gives back.
	public class Social
	{
		public string[] chatChannels;
		public string answerer, answer;
		public ItemRef[] gifts;
		public int giftsTimeLeft;
		public ItemRef giftBack;
	}

	// A line of the chat as the stand-in keeps it.
	public class ChatLine
	{
		public int id, timestamp;
		public string channel, clientId, payload;
	}

	static partial class Handlers
	{
		// The chat's JSON-RPC: poll answers each channel's lines after its iterator, newest first; post keeps the
		// player's line, and the data's answerer answers it on the same channel.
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
				say(channel, data.social.answerer, data.social.answer.Replace("{name}", player.name));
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

		static void mail(ResponsePeekMessagesFromMailbox.Message message)
		{
			message.id = player.nextMessageId++;
			player.mailbox.Add(message);
		}

		static void addSocial()
		{
			Http.paths["/chat"] = fields => chat(fields["json"]);

			// One score for each species asked, in its order: the player's best of it (none yet: the stand-in keeps no hunts).
			on<PlayerAlbumRequest, PlayerAlbumResponse>(EMessageCode.PlayerAlbumRequest, EMessageCode.PlayerAlbumResponse, request =>
				new PlayerAlbumResponse { scores = (request.species ?? new int[0]).Select(s => new PositionScore { profile = new Profile { @short = new Profile.Short { portalId = request.portalId, level = player.level.num } } }).ToArray() });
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

			// The sign-in stand-ins know no friends: the player's friends are the other hunters of the data.
			on<RegisterFriendsRequest, ProfilesResponse>(EMessageCode.RegisterFriendsRequest, EMessageCode.ProfilesResponse, request =>
				new ProfilesResponse { profiles = data.hunters.Select(h => new Profile { @short = new Profile.Short { portalId = h.portalId, level = (uint)(h.level ?? 1) } }).ToArray() });
			on<SiftPlayersRequest, SiftPlayersResponse>(EMessageCode.SiftPlayersRequest, EMessageCode.SiftPlayersResponse, request =>
				new SiftPlayersResponse { portalIds = (request.portalIds ?? new string[0]).Where(id => data.hunters.Any(h => h.portalId == id)).ToArray() });

			on<RefreshGiftsRequest, RefreshGiftsResponse>(EMessageCode.RefreshGiftsRequest, EMessageCode.RefreshGiftsResponse, request => gifts());
			// A gift given: the slot is taken, and the hunter gives a gift back by mail.
			on<GiveGiftRequest, OkayResponse>(EMessageCode.GiveGiftRequest, EMessageCode.OkayResponse, request =>
			{
				player.giftsGiven[(int)request.giftIndex] = request.recipientPortalId;
				mail(new ResponsePeekMessagesFromMailbox.Message { sender = request.recipientPortalId, giftGiven = new ResponsePeekMessagesFromMailbox.Message.GiftGiven { item = data.social.giftBack } });
				// Gifts go to friends who play: the player is reminded to invite more.
				Game.push(EMessageCode.InviteReminderNotification, new InviteReminderNotification { remind = true });
				// The day's givers, ranked by the gifts given: the player, with his gifts, is told his place.
				Game.push(EMessageCode.RankingNotification, new RankingNotification { msg = new NotificationMsg { title = "ranking.gifts.title", msg = "ranking.gifts.msg", popup = true }, position = 1, score = player.giftsGiven.Count });
				return new OkayResponse();
			});

			// New gifts for the day's gold price: the slots are free again.
			on<NewGiftsRequest, OkayResponse>(EMessageCode.NewGiftsRequest, EMessageCode.OkayResponse, request =>
			{
				player.wallet[data.model.special.gold.idItem] -= (uint)setting("newGiftsGoldPrice");
				player.giftsGiven.Clear();
				return new OkayResponse();
			});

			on<RequestDeleteMessagesFromMailbox, OkayResponse>(EMessageCode.RequestDeleteMessagesFromMailbox, EMessageCode.OkayResponse, request =>
			{
				player.mailbox.RemoveAll(m => request.messages.Contains(m.id));
				return new OkayResponse();
			});
		}
	}
}
