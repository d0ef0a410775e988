// The game server's stand-in, not the game's server rebuilt: a plain console program that lets the
// client's code run against this machine.
//     dotnet run --project stubs/GameServer [-- --port 8800] [--min-apk-version N]
// It answers the client's HTTP paths on http://localhost:PORT/ (Http.cs) and its game connection on
// PORT+1 (Connection.cs): TLS with the SDK's localhost development certificate (made and trusted once
// by `dotnet dev-certs https --trust`), packets of code, serial and protobuf data. Each request gets
// the response that the client's MessageQuery awaits, filled from the request, from the one player's
// state that it keeps in memory (Player.cs) and from data.json beside it (the game model in the
// protocol's own classes, the texts and the new player's start, see Data.cs). A line "drop" typed
// here drops the game connection; "silent" leaves it open but answers nothing more on it.
//
// Adding a handler: one line in Handlers.add, with the request's and the response's message class
// and code, as the client's MessageQuery names them:
//     on<FooRequest, FooResponse>(EMessageCode.FooRequest, EMessageCode.FooResponse, request => new FooResponse { ... });
// It reads and changes Game.player and Game.data. Game.push(code, message) sends a server
// notification on the connection; push only in answer to what the client did. An HTTP path is one
// line too: Http.paths["/path"] = fields => bytes (null answers 400).
using System;
using System.Collections.Generic;
using ClientConnection;
using ClientConnection.EnumTypes;

namespace GameServer
{
	public static class Game
	{
		public static Data data;
		public static Player player;
		internal static readonly Dictionary<int, Func<byte[], Packet>> handlers = new Dictionary<int, Func<byte[], Packet>>();
		static Http s_http;
		static Connection s_connection;

		// Serves on port (HTTP) and port + 1 (the game connection) until stop.
		public static void start(int port, int? minimalApkVersion = null)
		{
			data = Data.load();
			if (minimalApkVersion.HasValue)
				data.minimalApkVersion = minimalApkVersion.Value;
			player = new Player(data);
			Handlers.add();
			s_http = new Http(port);
			s_connection = new Connection(port + 1);
		}

		public static void stop()
		{
			s_http.stop();
			s_connection.stop();
		}

		// Answers a packet from the client: the handler of its code, with the response's code under the
		// request's serial; a request without a handler gets an error of level WARNING that names it.
		internal static Packet answer(Packet request)
		{
			Func<byte[], Packet> handler;
			Packet response;
			if (request.code == MessagePing.CODE_)
				response = new Packet(MessagePing.CODE_, 0, new byte[0]);
			else if (handlers.TryGetValue(request.code, out handler))
				lock (player)
					response = handler(request.data);
			else
			{
				log("no handler for " + (EMessageCode)request.code);
				response = warning("the game server's stand-in has no handler for " + (EMessageCode)request.code);
			}
			return new Packet(response.code, -request.serial, response.data);
		}

		internal static Packet message<T>(int code, T message)
		{
			return new Packet(code, 0, Serialization.Serialize(message));
		}

		// A refusal the client logs as a warning: an error of level WARNING that says why.
		internal static Packet warning(string why)
		{
			return message(1, new ErrorResponse { code = 0, level = (uint)ErrorLevel.WARNING, message = why });
		}

		public static void push<T>(EMessageCode code, T notification)
		{
			s_connection.send(message((int)code, notification));
		}

		internal static void log(string line)
		{
			Console.Out.WriteLine("[server] " + line);
		}

		static int Main(string[] args)
		{
			int port = 8800;
			int? minimalApkVersion = null;
			for (int i = 0; i < args.Length; i++)
			{
				if (args[i] == "--port" && i + 1 < args.Length) port = int.Parse(args[++i]);
				else if (args[i] == "--min-apk-version" && i + 1 < args.Length) minimalApkVersion = int.Parse(args[++i]);
				else
				{
					Console.Error.WriteLine("usage: GameServer [--port <port>] [--min-apk-version <version code>]");
					return 2;
				}
			}
			start(port, minimalApkVersion);
			log("the game server's stand-in: web root http://localhost:" + port + ", game connection localhost:" + (port + 1) + "; start the client with --server localhost:" + port + "; type drop to drop the game connection, silent to stop answering on it");
			string line;
			while ((line = Console.In.ReadLine()) != null)
				if (line.Trim() == "drop")
					s_connection.drop();
				else if (line.Trim() == "silent")
					s_connection.silence();
			// Without a console (started in the background) it serves until it is ended.
			System.Threading.Thread.Sleep(System.Threading.Timeout.Infinite);
			return 0;
		}
	}
}
