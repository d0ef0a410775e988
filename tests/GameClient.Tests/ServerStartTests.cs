using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Threading;
using Xunit;

namespace GameClient.Tests
{
	// The start against the game server's stand-in, both as their user runs them: each its own
	// process (the game's statics stay apart from the other tests'), the start pointed at the
	// stand-in by its --server setting, the screen read from its print.
	[Collection("one game")]
	public class ServerStartTests
	{
		static Process run(string dll, string arguments, string dataFolder = null)
		{
			var info = new ProcessStartInfo("dotnet", "\"" + dll + "\" " + arguments) { RedirectStandardInput = true, RedirectStandardOutput = true, RedirectStandardError = true };
			if (dataFolder != null)
				info.Environment["GAMECLIENT_DATA"] = dataFolder;
			return Process.Start(info);
		}

		// On a free pair of ports of this machine (HTTP, then the game connection).
		static Process startServer(out int port, out System.Threading.Tasks.Task<string> log)
		{
			var random = new System.Random();
			for (int attempt = 1; ; attempt++)
			{
				port = random.Next(20000, 60000);
				var server = run(typeof(GameServer.Game).Assembly.Location, "--port " + port);
				string line = server.StandardOutput.ReadLine();
				if (line != null && line.Contains("web root"))
				{
					log = server.StandardOutput.ReadToEndAsync();
					return server;
				}
				string error = server.StandardError.ReadToEnd();
				server.WaitForExit();
				if (attempt == 5)
					throw new InvalidOperationException("the game server's stand-in did not start: " + error);
			}
		}

		[Fact]
		public void AFirstStartRegistersAndReachesTheWorldMapWithThePlayerFromTheServer()
		{
			int port;
			System.Threading.Tasks.Task<string> serverLog;
			var server = startServer(out port, out serverLog);
			var output = new StringBuilder();
			Process start = null;
			try
			{
				start = run(typeof(Program).Assembly.Location, "--server localhost:" + port, Path.Combine(Path.GetTempPath(), "gameclient-test-" + Guid.NewGuid().ToString("N")));
				start.OutputDataReceived += (sender, e) => { lock (output) output.AppendLine(e.Data); };
				start.ErrorDataReceived += (sender, e) => { lock (output) output.AppendLine(e.Data); };
				start.BeginOutputReadLine();
				start.BeginErrorReadLine();

				var clock = Stopwatch.StartNew();
				string screen = "";
				// The world map is up once its states are, and the player's name once his profile has come.
				while (!(screen.Contains("states: House > ChooseRegion") && screen.Contains("usernameText: \"Jack")) && clock.Elapsed.TotalSeconds < 90)
				{
					start.StandardInput.WriteLine("screen");
					Thread.Sleep(1000);
					lock (output)
					{
						string all = output.ToString();
						int last = all.LastIndexOf("--- screen ---");
						screen = last < 0 ? "" : all.Substring(last);
					}
				}
				start.StandardInput.WriteLine("quit");
				start.WaitForExit(10000);

				Assert.Contains("states: House > ChooseRegion", screen);
				Assert.Contains("view WorldMap(Clone)", screen);
				Assert.Contains("text usernameText: \"Jack Hunter\"", screen);
				Assert.Contains("text goldText: \"50\"", screen);
				Assert.Contains("text silverText: \"1000\"", screen);
				Assert.Contains("text energyText: \"20/20\"", screen);
				Assert.DoesNotContain("Exception", output.ToString());
			}
			finally
			{
				if (start != null && !start.HasExited)
					start.Kill();
				server.Kill();
				server.WaitForExit();
			}
			Assert.Contains("http /game/register", serverLog.Result);
		}
	}
}
