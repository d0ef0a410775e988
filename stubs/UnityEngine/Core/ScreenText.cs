// The engine's stand-in: a text form of what the screen would show, since nothing is drawn: the views
// shown on the root canvases (their texts, buttons and fields by name), bottom first.
using System;
using System.Collections.Generic;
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
				if (g.activeInHierarchy && g.transform.parent == null && g.GetComponent<Canvas>() != null)
					foreach (Transform view in g.transform)
						if (view.gameObject.activeInHierarchy) yield return view.gameObject;
		}

		// A shown object of that name: on the views first (the topmost first), then anywhere in the scene.
		internal static GameObject FindShown(string name)
		{
			foreach (var view in Views().Reverse())
				foreach (var g in view.Tree(false).Reverse())
					if (g.name == name) return g;
			return GameObject.Find(name);
		}

		public static string Print()
		{
			var sb = new StringBuilder("--- screen ---\n");
			if (caption != null) sb.Append(caption()).Append('\n');
			foreach (var view in Views())
			{
				sb.Append("view ").Append(view.name).Append('\n');
				foreach (var g in view.Tree(false))
					foreach (var line in Describe(g)) sb.Append("  ").Append(line).Append('\n');
			}
			return sb.Append("--- end of screen ---").ToString();
		}

		// What an object shows: a text that is not empty, a field, a toggle, a button or another object a tap reaches.
		static IEnumerable<string> Describe(GameObject g)
		{
			foreach (var c in g.m_Components)
			{
				if (c is Behaviour b && !b.enabled) continue;
				if (c is Text t && t.text != "") yield return "text " + g.name + ": " + Quote(t.text);
				else if (c is InputField f) yield return "field " + g.name + ": " + Quote(f.text);
				else if (c is Toggle tg) yield return "toggle " + g.name + ": " + (tg.isOn ? "on" : "off");
				else if (c is Button bt) yield return "button " + g.name + (bt.interactable ? "" : " (disabled)");
			}
			if (!g.m_Components.Any(c => c is Selectable) && g.m_Components.Any(c => c is IPointerDownHandler || c is IPointerClickHandler || c is IPointerUpHandler))
				yield return "button " + g.name;
		}
		static string Quote(string s) { return "\"" + s.Replace("\n", "\\n") + "\""; }
	}
}
