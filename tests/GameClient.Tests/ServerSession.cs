using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace GameClient.Tests
{
	// A game as its user plays it against the game server's stand-in: the stand-in and the start, each
	// its own process (the game's statics stay apart from the other tests'), the start pointed at the
	// stand-in by its --server setting, the lines typed into it and the screen read from its print.
	sealed class ServerSession : IDisposable
	{
		readonly Process m_server;
		Process m_start;
		string m_startArguments, m_dataFolder;
		readonly Task<string> m_serverLog;
		readonly StringBuilder m_output = new StringBuilder();

		static Process run(string dll, string arguments, string dataFolder = null)
		{
			var info = new ProcessStartInfo("dotnet", "\"" + dll + "\" " + arguments) { RedirectStandardInput = true, RedirectStandardOutput = true, RedirectStandardError = true };
			if (dataFolder != null)
				info.Environment["GAMECLIENT_DATA"] = dataFolder;
			return Process.Start(info);
		}

		// The stand-in on a free pair of ports of this machine (HTTP, then the game connection), then the
		// start with a data folder of its own.
		public ServerSession(string serverArguments = "")
		{
			var random = new Random();
			for (int attempt = 1; ; attempt++)
			{
				int port = random.Next(20000, 60000);
				m_server = run(typeof(GameServer.Game).Assembly.Location, "--port " + port + " " + serverArguments);
				string line = m_server.StandardOutput.ReadLine();
				if (line != null && line.Contains("web root"))
				{
					m_serverLog = m_server.StandardOutput.ReadToEndAsync();
					m_startArguments = "--server localhost:" + port;
					m_dataFolder = Path.Combine(Path.GetTempPath(), "gameclient-test-" + Guid.NewGuid().ToString("N"));
					start();
					return;
				}
				string error = m_server.StandardError.ReadToEnd();
				m_server.WaitForExit();
				if (attempt == 5)
					throw new InvalidOperationException("the game server's stand-in did not start: " + error);
			}
		}

		void start()
		{
			m_start = run(typeof(Program).Assembly.Location, m_startArguments, m_dataFolder);
			m_start.OutputDataReceived += (sender, e) => { lock (m_output) m_output.AppendLine(e.Data); };
			m_start.ErrorDataReceived += (sender, e) => { lock (m_output) m_output.AppendLine(e.Data); };
			m_start.BeginOutputReadLine();
			m_start.BeginErrorReadLine();
		}

		// The player quits the start and starts it again, with his data kept, against the same stand-in;
		// the output starts anew.
		public void restart()
		{
			quit();
			lock (m_output) m_output.Clear();
			start();
		}

		// Whether the start has ended, waiting up to the seconds given.
		public bool ended(int seconds)
		{
			return m_start.WaitForExit(seconds * 1000);
		}

		// A line typed into the stand-in's console (drop, silent).
		public void server(string line)
		{
			m_server.StandardInput.WriteLine(line);
		}

		// All that the start printed so far.
		public string output { get { lock (m_output) return m_output.ToString(); } }

		public void type(string line)
		{
			m_start.StandardInput.WriteLine(line);
		}

		// Types `screen` each second until the last print shows what is awaited (or the time is up), and
		// answers that print.
		public string screenWhen(Func<string, bool> shown, int seconds = 60)
		{
			var clock = Stopwatch.StartNew();
			string screen = "";
			while (!shown(screen) && clock.Elapsed.TotalSeconds < seconds)
			{
				type("screen");
				Thread.Sleep(1000);
				string all = output;
				int last = all.LastIndexOf("--- screen ---");
				screen = last < 0 ? "" : all.Substring(last);
			}
			return screen;
		}

		// The world map with the player's name, once his profile has come.
		public string worldMap()
		{
			return screenWhen(screen => screen.Contains("states: House > ChooseRegion") && screen.Contains("usernameText: \"Jack"), 90);
		}

		// What the stand-in logged; it ends the session.
		public string serverLog
		{
			get
			{
				Dispose();
				return m_serverLog.Result;
			}
		}

		void quit()
		{
			if (!m_start.HasExited)
			{
				type("quit");
				if (!m_start.WaitForExit(10000))
					m_start.Kill();
			}
			m_start.WaitForExit();
		}

		public void Dispose()
		{
			quit();
			if (!m_server.HasExited)
			{
				m_server.Kill();
				m_server.WaitForExit();
			}
		}
	}
}
