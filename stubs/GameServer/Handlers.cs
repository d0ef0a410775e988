// The game server's stand-in: a handler per request, the HTTP paths that the client calls and the
// requests of the game connection, by the protocol's own codes (see Program.cs for adding one).
using System;
using System.Linq;
using ClientConnection;
using ClientConnection.EnumTypes;

namespace GameServer
{
	static class Handlers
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
				new SocialProfileResponse { socialProfiles = request.portalIds.Where(id => id == player.login).Select(id => new SocialProfileResponse.SocialProfile { portalId = id, name = player.name, level = (int)player.level.num }).ToArray() });
			on<ModelTimestampRequest, ModelTimestampResponse>(EMessageCode.ModelTimestampRequest, EMessageCode.ModelTimestampResponse, request =>
				new ModelTimestampResponse { timestamp = data.model.timestamp, version = 1 });
			on<TextsRequest, TextsResponse>(EMessageCode.TextsRequest, EMessageCode.TextsResponse, request => texts());
			on<CompressedTextsRequest, CompressedTextsResponse>(EMessageCode.CompressedTextsRequest, EMessageCode.CompressedTextsResponse, request =>
				new CompressedTextsResponse { data = storedBlock(Serialization.Serialize(texts())) });
		}
	}
}
