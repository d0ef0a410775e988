// The engine's stand-in: Input, whose state the caller sets (no device is read), Touch and KeyCode.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public enum KeyCode
	{
		None = 0, Backspace = 8, Tab = 9, Return = 13, Escape = 27, Space = 32,
		Alpha0 = 48, Alpha1, Alpha2, Alpha3, Alpha4, Alpha5, Alpha6, Alpha7, Alpha8, Alpha9,
		A = 97, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z,
		Delete = 127, UpArrow = 273, DownArrow, RightArrow, LeftArrow,
		RightShift = 303, LeftShift, RightControl, LeftControl, RightAlt, LeftAlt,
		Mouse0 = 323, Mouse1, Mouse2
	}
	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch
	{
		public int fingerId { get; set; }
		public Vector2 position { get; set; }
		public TouchPhase phase { get; set; }
	}

	// Nothing reads a device here: a caller (the start, a test) sets what is held, pressed or touched.
	public static class Input
	{
		static readonly HashSet<KeyCode> s_Held = new HashSet<KeyCode>(), s_Down = new HashSet<KeyCode>(), s_Up = new HashSet<KeyCode>();
		static readonly HashSet<string> s_Buttons = new HashSet<string>();
		static readonly Dictionary<string, float> s_Axes = new Dictionary<string, float>();
		public static Vector3 mousePosition { get; set; }
		public static Touch[] touches { get; set; } = new Touch[0];
		public static int touchCount { get { return touches.Length; } }
		public static bool multiTouchEnabled { get; set; } = true;
		public static bool simulateMouseWithTouches { get; set; } = true;
		public static bool anyKeyDown { get { return s_Down.Count > 0; } }

		// A key (or mouse button, as KeyCode.Mouse0..2) goes down or up; GetKeyDown/GetMouseButtonUp see it during the next frame.
		public static void SetKey(KeyCode key, bool held)
		{
			if (held && s_Held.Add(key)) s_Down.Add(key);
			if (!held && s_Held.Remove(key)) s_Up.Add(key);
		}
		public static void SetButton(string name, bool held) { if (held) s_Buttons.Add(name); else s_Buttons.Remove(name); }
		public static void SetAxis(string name, float value) { s_Axes[name] = value; }
		// At the end of a frame: keys went down or up, the mouse's move and a lifted finger are over; a finger that began or moved stays still.
		internal static void EndFrame()
		{
			s_Down.Clear(); s_Up.Clear();
			s_Axes.Remove("Mouse X"); s_Axes.Remove("Mouse Y");
			touches = Array.FindAll(touches, t => t.phase != TouchPhase.Ended && t.phase != TouchPhase.Canceled);
			for (int i = 0; i < touches.Length; i++) touches[i].phase = TouchPhase.Stationary;
		}

		public static bool GetKey(KeyCode key) { return s_Held.Contains(key); }
		public static bool GetKeyDown(KeyCode key) { return s_Down.Contains(key); }
		public static bool GetMouseButton(int button) { return GetKey(KeyCode.Mouse0 + button); }
		public static bool GetMouseButtonDown(int button) { return GetKeyDown(KeyCode.Mouse0 + button); }
		public static bool GetMouseButtonUp(int button) { return s_Up.Contains(KeyCode.Mouse0 + button); }
		public static bool GetButton(string name) { return s_Buttons.Contains(name); }
		public static float GetAxis(string name) { return s_Axes.TryGetValue(name, out var v) ? v : 0f; }
	}
}
