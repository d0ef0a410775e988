// The start: the engine's part and no more. It lays the objects that the scene held, runs the frames in
// real time and hands the player's input lines to the engine's stand-in (UnityEngine.InputLines).
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using SimpleStateMachine;
using UnityEngine;
using UnityEngine.EventSystems;

public static class Program
{
	const float FrameSeconds = 1f / 30f;

	// The scene: "Camera Parent" with its five cameras (and what the code takes from them), "Canvas",
	// the event system, "MAT" (attribution, told of each login), "StartGame" and, for the hunt without a
	// server, "Start Local Game".
	public static void LayScene(bool local, string locationXmlid = null, string weaponXmlid = null)
	{
		if (local)
		{
			var startLocal = new GameObject("Start Local Game").AddComponent<StartLocalGame>();
			startLocal.LocationXmlid = locationXmlid ?? "location.na03";
			startLocal.WeaponXmlid = weaponXmlid ?? startLocal.WeaponXmlid;
		}
		var cameras = new GameObject("Camera Parent");
		foreach (var name in new[] { "Equip Camera", "Under Animals Camera", "Main Camera", "Ammo Camera", "UI Camera" })
		{
			var camera = new GameObject(name);
			camera.SetActive(false);
			camera.AddComponent<Camera>();
			camera.AddComponent<BlurEffectSelective>().animator = camera.AddComponent<Animator>();
			camera.transform.SetParent(cameras.transform);
		}
		cameras.transform.Find("Under Animals Camera").gameObject.AddComponent<Grayscale>();
		var main = cameras.transform.Find("Main Camera").gameObject;
		main.tag = "MainCamera";
		main.AddComponent<AudioSource>();
		main.AddComponent<CharacterController>();
		main.AddComponent<CharacterMotor>();
		main.AddComponent<FPSInputController>();
		main.AddComponent<Player>();
		foreach (Transform camera in cameras.transform)
			camera.gameObject.SetActive(true);
		new GameObject("Canvas", typeof(RectTransform), typeof(Canvas)).GetComponent<Canvas>().worldCamera = cameras.transform.Find("UI Camera").GetComponent<Camera>();
		new GameObject("EventSystem", typeof(EventSystem));
		new GameObject("MAT").AddComponent<MAT>();
		new GameObject("StartGame", typeof(StartGame), typeof(TouchToInputMapperBehaviour));
	}

	// The game's states, which the engine cannot see: each change is printed, and the screen's print starts with the stack.
	static List<State> s_states;
	static string s_shown = "(none)";
	public static void ShowStates()
	{
		StateMachine.Get.m_callbackDebug = (command, from, states, commands) => { s_states = states; ReportStates(); };
		ScreenText.caption = () => "states: " + s_shown;
	}
	// Before the first command the stack holds only what was set straight away.
	static void ReportStates()
	{
		var states = s_states ?? new List<State> { StateMachine.Get.getCurrentState() };
		string now = string.Join(" > ", states.Where(s => s != null).Select(s => s.GetType().Name));
		if (now == "") now = "(none)";
		if (now != s_shown) Console.Out.WriteLine("state: " + s_shown + "  ->  " + now);
		s_shown = now;
	}

	static int Main(string[] args)
	{
		bool local = false, editor = false;
		string location = null, weapon = null;
		for (int i = 0; i < args.Length; i++)
		{
			if (args[i] == "--local") local = true;
			else if (args[i] == "--location" && i + 1 < args.Length) location = args[++i];
			else if (args[i] == "--weapon" && i + 1 < args.Length) weapon = args[++i];
			else if (args[i] == "--server" && i + 1 < args.Length) SocialConnection.Android.SocialApiMobile.serverAddress = args[++i];
			else if (args[i] == "--editor") editor = true;
			else
			{
				Console.Error.WriteLine("usage: Start [--local [--location <xmlid>] [--weapon <xmlid>]] [--server <host:port>] [--editor]");
				return 2;
			}
		}

		ShowStates();
		// The GUI editor's scene held one object, with StartEditor.
		if (editor) new GameObject("Editor").AddComponent<StartEditor>();
		else LayScene(local, location, weapon);
		Console.Out.WriteLine(InputLines.Help);
		var reader = new Thread(() =>
		{
			string line;
			while ((line = Console.In.ReadLine()) != null) InputLines.Post(line);
			InputLines.Post("quit");
		}) { IsBackground = true };
		reader.Start();

		var clock = Stopwatch.StartNew();
		double last = 0;
		while (!InputLines.quitting)
		{
			double now = clock.Elapsed.TotalSeconds;
			EngineLoop.RunFrame((float)(now - last));
			ReportStates();
			last = now;
			int rest = (int)((last + FrameSeconds - clock.Elapsed.TotalSeconds) * 1000);
			if (rest > 0) Thread.Sleep(rest);
		}
		return 0;
	}
}
