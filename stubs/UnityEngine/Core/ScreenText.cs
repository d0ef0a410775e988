// The engine's stand-in: a text form of what the screen would show, since nothing is drawn: the views
// shown on the root canvases (their texts, buttons and fields by name), bottom first, then what the main camera sees.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace UnityEngine
{
	public static class ScreenText
	{
		// Lines the program puts at the head of the print (the game's own state, which the engine cannot see).
		public static Func<string> caption;

		// The shown views: the active children of each root canvas, in drawing order (the last is on top).
		internal static IEnumerable<GameObject> Views()
		{
			foreach (var g in GameObject.s_All.ToArray())
				if (g.activeInHierarchy && g.transform.parent == null && Has<Canvas>(g))
					foreach (Transform view in g.transform)
						if (view.gameObject.activeInHierarchy) yield return view.gameObject;
		}

		// A shown object of that name: on the views first (the topmost first), then anywhere in the scene.
		// A name met more than once on the shown views is told apart by the object it sits in, "owner/name", and
		// where that too repeats, by its place among them, "owner/name#2" (see Labels); "name n" is the n-th shown
		// object of that name in the order the screen prints them (a list's slots share their names).
		internal static GameObject FindShown(string name)
		{
			foreach (var view in Views().Reverse())
				foreach (var g in view.Tree(false).Reverse())
					if (g.name == name) return g;
			foreach (var shown in Enumerable.Reverse(Labels()))
				if (shown.Value == name) return shown.Key;
			int n = Nth(name, out var of);
			if (n > 0)
			{
				var named = Views().SelectMany(view => view.Tree(false)).Where(g => g.name == of).ToList();
				if (n <= named.Count) return named[n - 1];
			}
			return GameObject.Find(name);
		}

		// "name n", the n-th of a name: n, and the name without it (0 where the line ends in no number above 0).
		internal static int Nth(string line, out string name)
		{
			int at = line.LastIndexOf(' ');
			name = at > 0 ? line.Substring(0, at) : line;
			return at > 0 && int.TryParse(line.Substring(at + 1), out var n) && n > 0 ? n : 0;
		}

		// Each shown object that a line describes, view by view, with the name that the line gives it.
		static List<KeyValuePair<GameObject, string>> Labels()
		{
			var shown = Views().SelectMany(view => view.Tree(false)).Where(g => Describe(g).Any()).ToList();
			var labels = shown.Select(g => shown.Count(o => o.name == g.name) > 1 ? Owner(g) + "/" + g.name : g.name).ToList();
			return shown.Select((g, i) => new KeyValuePair<GameObject, string>(g, labels.Count(l => l == labels[i]) > 1 ? labels[i] + "#" + (labels.Take(i).Count(l => l == labels[i]) + 1) : labels[i])).ToList();
		}

		// The nearest object above that is not a placeholder field's holder.
		static string Owner(GameObject g)
		{
			var owner = g.transform.parent;
			while (owner != null && owner.name.EndsWith(" holder")) owner = owner.parent;
			return owner == null ? "" : owner.name;
		}

		public static string Print()
		{
			var sb = new StringBuilder("--- screen ---\n");
			if (caption != null) sb.Append(caption()).Append('\n');
			var labels = Labels();
			foreach (var view in Views())
			{
				sb.Append("view ").Append(view.name).Append('\n');
				var mine = new HashSet<GameObject>(view.Tree(false));
				foreach (var shown in labels.Where(l => mine.Contains(l.Key)))
					foreach (var line in Describe(shown.Key, shown.Value)) sb.Append("  ").Append(line).Append('\n');
			}
			Drawn(sb);
			World(sb);
			return sb.Append("--- end of screen ---").ToString();
		}

		// What the immediate-mode GUI drew at the last repaint, bottom first: its texts, fields and pictures by name, each
		// where its middle is on the screen (pixels, (0, 0) at the bottom left).
		static void Drawn(StringBuilder sb)
		{
			if (GUI.s_Drawn.Count == 0) return;
			sb.Append("drawn by the immediate-mode GUI\n");
			foreach (var d in GUI.s_Drawn)
				sb.Append("  ").Append(d.kind).Append(' ').Append(d.kind == "text" ? Quote(d.name) : d.name).Append(d.kind == "field" ? ": " + Quote(d.text) : "")
					.Append(" at ").Append(Mathf.RoundToInt(d.rect.center.x)).Append(", ").Append(Mathf.RoundToInt(Screen.height - d.rect.center.y)).Append('\n');
		}

		// The world as the main camera would draw it: each object of the program's own that holds something drawn (the
		// topmost such around a renderer), where it would be on the screen (pixels, (0, 0) at the bottom left) and how far.
		// What hangs on a camera (the player's own gun) is left out.
		static void World(StringBuilder sb)
		{
			var camera = Camera.main;
			if (camera == null || !camera.isActiveAndEnabled) return;
			var at = camera.transform.position;
			sb.Append("seen from ").Append(camera.name).Append(" at ").Append(Format(at)).Append(", turned ").Append(Format(camera.transform.eulerAngles)).Append('\n');
			var shown = new HashSet<GameObject>();
			foreach (var g in GameObject.s_All.ToArray())
			{
				if (!g.activeInHierarchy || !g.m_Components.Any(c => c is Renderer r && r.enabled)) continue;
				GameObject top = g;
				bool onCamera = false;
				for (var t = g.transform; t != null; t = t.parent)
				{
					onCamera |= Has<Camera>(t.gameObject) || Has<Canvas>(t.gameObject);
					if (t.gameObject.m_Components.Any(c => c is MonoBehaviour && c.GetType().Assembly != typeof(Object).Assembly)) top = t.gameObject;
				}
				if (onCamera || !shown.Add(top)) continue;
				var p = camera.WorldToScreenPoint(top.transform.position);
				bool inView = p.z > 0f && p.x >= 0f && p.y >= 0f && p.x <= Screen.width && p.y <= Screen.height;
				sb.Append("  ").Append(top.name).Append(inView ? " at screen " + Mathf.RoundToInt(p.x) + ", " + Mathf.RoundToInt(p.y) : " off the screen")
					.Append(", ").Append((top.transform.position - at).magnitude.ToString("0.0", CultureInfo.InvariantCulture)).Append(" m\n");
			}
		}
		// Looks without making: a placeholder would make the component it is asked for.
		internal static bool Has<T>(GameObject g) { return g.m_Components.Any(c => c is T); }
		static string Format(Vector3 v) { return string.Format(CultureInfo.InvariantCulture, "({0:0.0}, {1:0.0}, {2:0.0})", v.x, v.y, v.z); }

		// What an object shows: a text that is not empty, a field, a toggle, a button or another object a tap reaches.
		static IEnumerable<string> Describe(GameObject g, string name = null)
		{
			name = name ?? g.name;
			foreach (var c in g.m_Components)
			{
				if (c is Behaviour b && !b.enabled) continue;
				if (c is Text t && t.text != "") yield return "text " + name + ": " + Quote(t.text);
				else if (c is InputField f) yield return "field " + name + ": " + Quote(f.text);
				else if (c is Toggle tg) yield return "toggle " + name + ": " + (tg.isOn ? "on" : "off");
				else if (c is Button bt) yield return "button " + name + (bt.interactable ? "" : " (disabled)");
			}
			if (!g.m_Components.Any(c => c is Selectable) && g.m_Components.Any(c => c is IPointerDownHandler || c is IPointerClickHandler || c is IPointerUpHandler))
				yield return "button " + name;
		}
		static string Quote(string s) { return "\"" + s.Replace("\n", "\\n") + "\""; }
	}
}
