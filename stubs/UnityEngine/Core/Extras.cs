// The engine's stand-in: RectTransformUtility, JsonUtility, StackTraceUtility, TextEditor, Terrain, CharacterController, TextMesh, MissingComponentException.
using System;
using System.Collections;
using System.Globalization;
using System.Linq;
using System.Text;

namespace UnityEngine
{
	public static class RectTransformUtility
	{
		// Without a camera (an overlay canvas) screen pixels are world units, seen along +z.
		static Ray ScreenRay(Camera cam, Vector2 p) { return cam != null ? cam.ScreenPointToRay(p) : new Ray(new Vector3(p.x, p.y, -1e5f), Vector3.forward); }
		public static Vector2 WorldToScreenPoint(Camera cam, Vector3 worldPoint) { return cam != null ? (Vector2)cam.WorldToScreenPoint(worldPoint) : new Vector2(worldPoint.x, worldPoint.y); }
		// Where the ray through the screen point meets the rect's plane.
		public static bool ScreenPointToWorldPointInRectangle(RectTransform rect, Vector2 screenPoint, Camera cam, out Vector3 worldPoint)
		{
			worldPoint = Vector2.zero;
			var ray = ScreenRay(cam, screenPoint);
			var normal = rect.rotation * Vector3.back;
			float den = Vector3.Dot(normal, ray.direction);
			if (Math.Abs(den) < 1e-9f) return false;
			float t = Vector3.Dot(normal, rect.position - ray.origin) / den;
			if (t < 0f) return false;
			worldPoint = ray.origin + ray.direction * t;
			return true;
		}
		public static bool ScreenPointToLocalPointInRectangle(RectTransform rect, Vector2 screenPoint, Camera cam, out Vector2 localPoint)
		{
			localPoint = Vector2.zero;
			if (!ScreenPointToWorldPointInRectangle(rect, screenPoint, cam, out var world)) return false;
			localPoint = rect.InverseTransformPoint(world);
			return true;
		}
	}

	// The serialized fields (public or [SerializeField]) of an object, written as JSON.
	public static class JsonUtility
	{
		public static string ToJson(object obj) { var sb = new StringBuilder(); if (obj != null) Write(sb, obj, 0); return sb.ToString(); }
		static void Write(StringBuilder sb, object v, int depth)
		{
			if (v == null) { sb.Append(depth > 0 ? "{}" : ""); return; }
			switch (v)
			{
				case string s:
					sb.Append('"');
					foreach (char c in s)
						if (c == '"' || c == '\\') sb.Append('\\').Append(c);
						else if (c < ' ') sb.Append("\\u").Append(((int)c).ToString("x4"));
						else sb.Append(c);
					sb.Append('"');
					return;
				case bool b: sb.Append(b ? "true" : "false"); return;
				case Enum e: sb.Append(Convert.ToInt64(e).ToString(CultureInfo.InvariantCulture)); return;
				case IFormattable f when v.GetType().IsPrimitive: sb.Append(f.ToString(null, CultureInfo.InvariantCulture)); return;
				case Object o: sb.Append("{\"instanceID\":").Append(o.GetInstanceID()).Append('}'); return;
				case IList l:
					sb.Append('[');
					for (int i = 0; i < l.Count; i++) { if (i > 0) sb.Append(','); Write(sb, l[i], depth + 1); }
					sb.Append(']');
					return;
			}
			sb.Append('{');
			bool first = true;
			foreach (var fld in Cloner.SerializedFields(v.GetType()).GroupBy(f => f.DeclaringType).Reverse().SelectMany(g => g))
			{
				if (!first) sb.Append(',');
				first = false;
				sb.Append('"').Append(fld.Name).Append("\":");
				Write(sb, fld.GetValue(v), depth + 1);
			}
			sb.Append('}');
		}
	}

	public class StackTraceUtility
	{
		public static string ExtractStackTrace() { return Environment.StackTrace; }
	}

	// Text editing on the system clipboard (GUIUtility.systemCopyBuffer).
	public class TextEditor
	{
		int m_SelectStart, m_SelectEnd;
		public string text { get; set; } = "";
		public void SelectAll() { m_SelectStart = 0; m_SelectEnd = text.Length; }
		public void Copy() { if (m_SelectEnd > m_SelectStart) GUIUtility.systemCopyBuffer = text.Substring(m_SelectStart, m_SelectEnd - m_SelectStart); }
		public bool Paste()
		{
			var clip = GUIUtility.systemCopyBuffer ?? "";
			if (clip.Length == 0) return false;
			int a = Math.Min(m_SelectStart, text.Length), b = Math.Min(Math.Max(m_SelectEnd, a), text.Length);
			text = text.Substring(0, a) + clip + text.Substring(b);
			m_SelectStart = m_SelectEnd = a + clip.Length;
			return true;
		}
	}

	public sealed class TerrainData : Object { public Vector3 size { get; set; } = new Vector3(1000f, 600f, 1000f); }
	// A terrain comes with its collider, as the engine's terrain object does.
	[RequireComponent(typeof(TerrainCollider))]
	public sealed class Terrain : Behaviour
	{
		public TerrainData terrainData { get; set; } = new TerrainData();
		public float heightmapPixelError { get; set; } = 5f;
	}

	[Flags] public enum CollisionFlags { None = 0, Sides = 1, Above = 2, Below = 4 }
	// Nothing is simulated, so a move meets nothing: the object goes the whole way.
	public sealed class CharacterController : Collider
	{
		public CollisionFlags Move(Vector3 motion) { transform.position += motion; return CollisionFlags.None; }
	}

	public sealed class TextMesh : Component { public string text { get; set; } = ""; }

	public class MissingComponentException : SystemException { public MissingComponentException(string message) : base(message) { } }
}
