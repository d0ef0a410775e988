// The engine's stand-in: Application, PlayerPrefs (kept in a file), Screen, SystemInfo.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public enum RuntimePlatform { OSXEditor = 0, OSXPlayer = 1, WindowsPlayer = 2, WindowsEditor = 7, IPhonePlayer = 8, Android = 11, LinuxPlayer = 13, LinuxEditor = 16, WebGLPlayer = 17 }
	public enum NetworkReachability { NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork }
	public enum SystemLanguage { Afrikaans, Arabic, Basque, Belarusian, Bulgarian, Catalan, Chinese, Czech, Danish, Dutch, English, Estonian, Faroese, Finnish, French, German, Greek, Hebrew, Hugarian, Icelandic, Indonesian, Italian, Japanese, Korean, Latvian, Lithuanian, Norwegian, Polish, Portuguese, Romanian, Russian, SerboCroatian, Slovak, Slovenian, Spanish, Swedish, Thai, Turkish, Ukrainian, Vietnamese, ChineseSimplified, ChineseTraditional, Unknown }

	public static class Application
	{
		public delegate void LogCallback(string condition, string stackTrace, LogType type);
		public static event LogCallback logMessageReceived;
		// A handler's own exception does not reach the code that logged: the engine writes it to its console.
		internal static void RaiseLog(string text, LogType type, Exception e)
		{
			try { logMessageReceived?.Invoke(text, e != null ? e.StackTrace ?? "" : Environment.StackTrace, type); }
			catch (Exception inHandler) { Console.Error.WriteLine("Exception in a log handler: " + inHandler); }
		}
		public static bool isPlaying { get { return true; } }
		public static RuntimePlatform platform { get; set; } = RuntimePlatform.LinuxPlayer;
		public static SystemLanguage systemLanguage { get; set; } = SystemLanguage.English;
		public static NetworkReachability internetReachability { get; set; } = NetworkReachability.ReachableViaLocalAreaNetwork;
		public static string version { get; set; } = "1.0";
		public static string unityVersion { get { return "5.6.0f1"; } }
		public static string bundleIdentifier { get; set; } = "game.client";
		public static int targetFrameRate { get; set; } = -1;
		static string s_PersistentDataPath;
		// May be set (by the start or a test) before first use; else $GAMECLIENT_DATA, else a folder under the user's local data.
		public static string persistentDataPath
		{
			get
			{
				if (s_PersistentDataPath == null)
					s_PersistentDataPath = Environment.GetEnvironmentVariable("GAMECLIENT_DATA") ?? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.Create), "GameClient");
				Directory.CreateDirectory(s_PersistentDataPath);
				return s_PersistentDataPath;
			}
			set { s_PersistentDataPath = value; PlayerPrefs.s_Values = null; }
		}
		static bool s_Quitting;
		// The player ends after the frame: the start's frame loop stops.
		public static void Quit() { if (s_Quitting) return; s_Quitting = true; InputLines.quitting = true; EngineLoop.Broadcast("OnApplicationQuit"); }
		// There is no browser and no web page around this host: these reach nothing.
		public static void OpenURL(string url) { Debug.Log("OpenURL: " + url); }
		public static void ExternalCall(string functionName, params object[] args) { }
		public static void ExternalEval(string script) { }
	}

	// Key/value preferences, kept in a plain file (playerprefs.txt) under Application.persistentDataPath.
	public static class PlayerPrefs
	{
		internal static Dictionary<string, string> s_Values;
		static string FilePath { get { return Path.Combine(Application.persistentDataPath, "playerprefs.txt"); } }
		static Dictionary<string, string> Values
		{
			get
			{
				if (s_Values != null) return s_Values;
				s_Values = new Dictionary<string, string>();
				if (File.Exists(FilePath))
					foreach (var line in File.ReadAllLines(FilePath))
					{
						int i = line.IndexOf('=');
						if (i > 0) s_Values[Uri.UnescapeDataString(line.Substring(0, i))] = Uri.UnescapeDataString(line.Substring(i + 1));
					}
				return s_Values;
			}
		}
		static void Set(string key, string v) { Values[key] = v; Save(); }
		public static void SetInt(string key, int value) { Set(key, value.ToString(CultureInfo.InvariantCulture)); }
		public static void SetString(string key, string value) { Set(key, value ?? ""); }
		public static int GetInt(string key, int defaultValue = 0) { return Values.TryGetValue(key, out var v) && int.TryParse(v, NumberStyles.Integer, CultureInfo.InvariantCulture, out var r) ? r : defaultValue; }
		public static string GetString(string key, string defaultValue = "") { return Values.TryGetValue(key, out var v) ? v : defaultValue; }
		public static bool HasKey(string key) { return Values.ContainsKey(key); }
		public static void DeleteKey(string key) { if (Values.Remove(key)) Save(); }
		public static void Save() { File.WriteAllLines(FilePath, Values.Select(kv => Uri.EscapeDataString(kv.Key) + "=" + Uri.EscapeDataString(kv.Value))); }
	}

	public struct Resolution { public int width, height, refreshRate; }
	public sealed class SleepTimeout { public const int NeverSleep = -1, SystemSetting = -2; }

	// The screen's size can be set (SetResolution, or width/height by the start or a test); nothing is shown.
	public static class Screen
	{
		public static int width { get; set; } = 1280;
		public static int height { get; set; } = 720;
		public static float dpi { get; set; } = 96f;
		public static bool fullScreen { get; set; }
		public static int sleepTimeout { get; set; } = SleepTimeout.SystemSetting;
		public static Resolution currentResolution { get { return new Resolution { width = width, height = height, refreshRate = 60 }; } }
		public static Resolution[] resolutions { get { return new[] { currentResolution }; } }
		public static void SetResolution(int w, int h, bool full) { width = w; height = h; fullScreen = full; }
	}

	public static class SystemInfo
	{
		public static string operatingSystem { get { return Environment.OSVersion.ToString(); } }
		public static string deviceModel { get { return "PC"; } }
		public static bool supportsImageEffects { get { return false; } }
	}
}
