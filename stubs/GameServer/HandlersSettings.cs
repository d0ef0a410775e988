// The game server's stand-in: the requests of the settings, the tutorials, the debug tools and the
// exception reports. The player's settings are kept as the client sends them and echoed in each
// PlayerResponse; his tutorials' states as their updates say, and the items their steps give; a debug
// command and a report are logged.
using System;
using System.Linq;
using ClientConnection;
using ClientConnection.EnumTypes;

namespace GameServer
{
	static partial class Handlers
	{
		static void addSettings()
		{
			// The client's exception report (Reports.Reporter): a protobuf ExceptionReport in base64, logged.
			Http.paths["/report/exception"] = fields =>
			{
				var report = Serialization.Deserialize<ExceptionReport>(Convert.FromBase64String(fields["report"]));
				Game.log("exception report of player " + report.playerId + ", session " + report.sessionNo + ": " + report.name + ": " + report.msg.Split('\n')[0]);
				return new byte[0];
			};
			on<SetPlayerSettingsRequest, PlayerResponse>(EMessageCode.SetPlayerSettingsRequest, EMessageCode.PlayerResponse, request =>
			{
				player.settings = request.settings;
				return playerResponse();
			});
			on<RequestStateOfTutorials, ResponseStateOfTutorials>(EMessageCode.RequestStateOfTutorials, EMessageCode.ResponseStateOfTutorials, request =>
				new ResponseStateOfTutorials { accomplished = player.tutorials.Values.ToArray() });
			on<RequestUpdateTutorial, OkayResponse>(EMessageCode.RequestUpdateTutorial, EMessageCode.OkayResponse, request =>
			{
				var update = (ETutorialUpdate)request.update;
				Game.log("tutorial " + request.name + ": " + update + (update == ETutorialUpdate.STEP ? " " + request.step : ""));
				ResponseStateOfTutorials.TutorialState state;
				if (!player.tutorials.TryGetValue(request.name, out state))
					player.tutorials[request.name] = state = new ResponseStateOfTutorials.TutorialState { name = request.name };
				state.recentChange = (int)DateTimeOffset.UtcNow.ToUnixTimeSeconds();
				if (update == ETutorialUpdate.ACCOMPLISH) state.accomplished = true;
				else if (update == ETutorialUpdate.SKIP) state.skipped++;
				else if (update == ETutorialUpdate.RESET) { state.accomplished = false; state.skipped = 0; }
				return new OkayResponse();
			});
			// A tutorial's step that gives an item (its GIVE action): the item given.
			on<GiveTutorialItem, PlayerResponse>(EMessageCode.GiveTutorialItem, EMessageCode.PlayerResponse, request =>
			{
				Game.log("tutorial " + request.name + " gives " + request.item.amount + " of item " + request.item.idItem);
				give(request.item.idItem, request.item.amount ?? 1);
				return playerResponse();
			});
			on<DebugCommand, OkayResponse>(EMessageCode.DebugCommand, EMessageCode.OkayResponse, request =>
			{
				Game.log("debug command " + request.command + " (" + request.param1 + ", " + request.param2 + ")");
				return new OkayResponse();
			});
		}
	}
}
