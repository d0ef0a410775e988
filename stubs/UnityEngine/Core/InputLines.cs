// The engine's stand-in: the player's input, given as lines of text (no device is read). Each frame runs
// at most one line, at its start; a tap, a key or a drag spans the frames a real one would.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace UnityEngine
{
	public static class InputLines
	{
		public const string Help =
			"Input lines:\n" +
			"  tap <name> [n]      tap a shown object (its button's onClick, its pointer handlers); a repeated name as the screen prints it\n" +
			"                      (owner/name, owner/name#n), or n: the n-th of that name\n" +
			"  key <KeyCode>       press and release a key (Escape, Space, Return, A..Z, Alpha0..9, Mouse0...)\n" +
			"  type <field> <text> type text into a shown field and end the edit\n" +
			"  move <x> <y>        move the pointer to screen pixel (x, y), (0, 0) at the bottom left\n" +
			"  drag <x> <y>        drag a finger (the pointer, its button held) from where it is to (x, y): aims\n" +
			"  wait <seconds>      let the game run before the next line\n" +
			"  screen              print what the screen shows\n" +
			"  quit                end the game";

		const string Commands = "tap, key, type, move, drag, wait, screen, quit";
		static readonly ConcurrentQueue<string> s_Lines = new ConcurrentQueue<string>();
		// The later frames of an action under way (a tap's release, a drag's move and lift), one a frame.
		static readonly Queue<Action> s_Steps = new Queue<Action>();
		static float s_Wait;

		public static bool quitting { get; internal set; }
		// No line is waiting and none is under way.
		public static bool idle { get { return s_Lines.IsEmpty && s_Steps.Count == 0 && s_Wait <= 0f; } }

		// May be called from any thread (the start reads the lines on a thread of their own).
		public static void Post(string line) { s_Lines.Enqueue(line ?? ""); }

		// Called by the frame loop at the start of each frame.
		internal static void Step()
		{
			if (s_Steps.Count > 0) { s_Steps.Dequeue()(); return; }
			if (s_Wait > 0f) { s_Wait -= Time.unscaledDeltaTime; return; }
			if (!quitting && s_Lines.TryDequeue(out var line))
			{
				Console.Out.WriteLine("> " + line);
				Console.Out.WriteLine(Run(line.Trim()));
			}
		}

		// Runs one line; answers what was done, or why the line is refused.
		static string Run(string line)
		{
			if (line == "") return "refused: an empty line (" + Commands + ")";
			var parts = line.Split(new[] { ' ' }, 2, StringSplitOptions.RemoveEmptyEntries);
			string arg = parts.Length > 1 ? parts[1].Trim() : "";
			switch (parts[0])
			{
				case "tap": return Tap(arg);
				case "key": return Key(arg);
				case "type": return Type(arg);
				case "move": return Pointer(arg, false);
				case "drag": return Pointer(arg, true);
				case "wait":
					if (!float.TryParse(arg, NumberStyles.Float, CultureInfo.InvariantCulture, out var seconds) || seconds < 0f) return "refused: wait <seconds>";
					s_Wait = seconds;
					return "waiting " + seconds.ToString(CultureInfo.InvariantCulture) + " s";
				case "screen": return ScreenText.Print();
				case "quit":
					quitting = true;
					Application.Quit();
					return "quitting";
				default: return "refused: unknown command '" + parts[0] + "' (" + Commands + ")";
			}
		}

		static string Tap(string name)
		{
			if (name == "") return "refused: tap <name>";
			var target = ScreenText.FindShown(name);
			if (target == null) return TapDrawn(name);
			var data = new PointerEventData(EventSystem.current) { position = Input.mousePosition };
			// The press goes to the first object up from the target that takes it (or a click); the release and the click come a frame later.
			var at = target;
			var press = ExecuteEvents.ExecuteHierarchy(at, data, ExecuteEvents.pointerDownHandler) ?? ExecuteEvents.GetEventHandler<IPointerClickHandler>(at);
			// Where none takes it, the tap lands on what is drawn on top at the target's place: the last shown object in it that takes it.
			if (press == null)
				foreach (var g in target.Tree(false).Reverse())
					if ((press = ExecuteEvents.ExecuteHierarchy(at = g, data, ExecuteEvents.pointerDownHandler) ?? ExecuteEvents.GetEventHandler<IPointerClickHandler>(g)) != null) break;
			s_Steps.Enqueue(() =>
			{
				if (press == null) return;
				ExecuteEvents.Execute(press, data, ExecuteEvents.pointerUpHandler);
				if (press == ExecuteEvents.GetEventHandler<IPointerClickHandler>(at)) ExecuteEvents.Execute(press, data, ExecuteEvents.pointerClickHandler);
			});
			return press == null ? "tapped " + target.name + ": nothing there takes a tap" : "tapped " + target.name;
		}

		// A tap on what the immediate-mode GUI drew (the topmost of that name, or "name n": the n-th of that name as the screen
		// prints them): a mouse press and, a frame later, its release at its middle.
		static string TapDrawn(string name)
		{
			var drawn = GUI.s_Drawn.LastOrDefault(d => d.name == name);
			int n = ScreenText.Nth(name, out var of);
			if (drawn.name == null && n > 0) drawn = GUI.s_Drawn.Where(d => d.name == of).ElementAtOrDefault(n - 1);
			if (drawn.name == null) return "refused: no shown object named '" + name + "'";
			var at = drawn.rect.center;
			Input.mousePosition = new Vector3(at.x, Screen.height - at.y, 0f);
			EngineLoop.PostEvent(new Event { type = EventType.MouseDown, mousePosition = at });
			s_Steps.Enqueue(() => EngineLoop.PostEvent(new Event { type = EventType.MouseUp, mousePosition = at }));
			return "tapped " + name;
		}

		static string Key(string name)
		{
			if (!Enum.TryParse(name, true, out KeyCode key) || !Enum.IsDefined(typeof(KeyCode), key) || key == KeyCode.None) return "refused: key <KeyCode>, e.g. key Escape";
			Input.SetKey(key, true);
			EngineLoop.PostEvent(new Event { type = EventType.KeyDown, keyCode = key, mousePosition = GuiMouse() });
			s_Steps.Enqueue(() => { Input.SetKey(key, false); EngineLoop.PostEvent(new Event { type = EventType.KeyUp, keyCode = key, mousePosition = GuiMouse() }); });
			return "pressed " + key;
		}

		static string Type(string arg)
		{
			var parts = arg.Split(new[] { ' ' }, 2);
			if (parts[0] == "") return "refused: type <field> <text>";
			var shown = ScreenText.FindShown(parts[0]);
			var field = shown != null && ScreenText.Has<InputField>(shown) ? shown.GetComponent<InputField>() : null;
			if ((field == null || !field.isActiveAndEnabled) && GUI.s_Drawn.Any(d => d.kind == "field" && d.name == parts[0]))
			{
				// A field the immediate-mode GUI drew takes the text at its next drawing, and the focus.
				GUI.s_Typed[parts[0]] = parts.Length > 1 ? parts[1] : "";
				GUI.s_Focused = parts[0];
				return "typed into " + parts[0];
			}
			if (field == null || !field.isActiveAndEnabled) return "refused: no shown field named '" + parts[0] + "'";
			field.text = parts.Length > 1 ? parts[1] : "";
			field.DeactivateInputField();
			return "typed into " + parts[0];
		}

		// The pointer moves (the mouse, and with a drag a finger, its button held) from where it is to (x, y).
		static string Pointer(string arg, bool drag)
		{
			var xy = arg.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
			if (xy.Length != 2 || !float.TryParse(xy[0], NumberStyles.Float, CultureInfo.InvariantCulture, out var x) || !float.TryParse(xy[1], NumberStyles.Float, CultureInfo.InvariantCulture, out var y))
				return "refused: " + (drag ? "drag" : "move") + " <x> <y>";
			var from = (Vector2)Input.mousePosition;
			var to = new Vector2(x, y);
			if (!drag) { MoveTo(from, to, false); return "pointer at " + x + ", " + y; }
			Input.SetKey(KeyCode.Mouse0, true);
			Input.touches = new[] { new Touch { fingerId = 0, position = from, phase = TouchPhase.Began } };
			EngineLoop.PostEvent(new Event { type = EventType.MouseDown, mousePosition = GuiMouse() });
			s_Steps.Enqueue(() => MoveTo(from, to, true));
			s_Steps.Enqueue(() =>
			{
				Input.SetKey(KeyCode.Mouse0, false);
				Input.touches = new[] { new Touch { fingerId = 0, position = to, phase = TouchPhase.Ended } };
				EngineLoop.PostEvent(new Event { type = EventType.MouseUp, mousePosition = GuiMouse() });
			});
			return "dragging from " + from.x + ", " + from.y + " to " + x + ", " + y;
		}
		static void MoveTo(Vector2 from, Vector2 to, bool held)
		{
			Input.mousePosition = to;
			// The engine's mouse axes are the move in pixels times its default sensitivity, 0.1.
			Input.SetAxis("Mouse X", (to.x - from.x) * 0.1f);
			Input.SetAxis("Mouse Y", (to.y - from.y) * 0.1f);
			if (held) Input.touches = new[] { new Touch { fingerId = 0, position = to, phase = TouchPhase.Moved } };
			EngineLoop.PostEvent(new Event { type = held ? EventType.MouseDrag : EventType.MouseMove, mousePosition = GuiMouse(), delta = to - from });
		}
		// The immediate-mode GUI counts y from the top.
		static Vector2 GuiMouse() { return new Vector2(Input.mousePosition.x, Screen.height - Input.mousePosition.y); }
	}
}
