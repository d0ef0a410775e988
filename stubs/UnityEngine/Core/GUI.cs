// The engine's stand-in: the immediate-mode GUI (GUI, GUILayout, GUIStyle, Event), Gizmos, GL, Graphics: they keep their state and draw nothing;
// the GUI keeps what its last repaint would have drawn, for the screen's text form.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public enum EventType { MouseDown = 0, MouseUp = 1, MouseMove = 2, MouseDrag = 3, KeyDown = 4, KeyUp = 5, ScrollWheel = 6, Repaint = 7, Layout = 8, Ignore = 11, Used = 12, mouseDown = 0, mouseUp = 1, mouseDrag = 3 }
	[Flags] public enum EventModifiers { None = 0, Shift = 1, Control = 2, Alt = 4, Command = 8, Numeric = 16, CapsLock = 32, FunctionKey = 64 }

	public sealed class Event
	{
		public static Event current { get; set; } = new Event { type = EventType.Repaint };
		public EventType type { get; set; }
		public Vector2 mousePosition { get; set; }
		public Vector2 delta { get; set; }
		public int button { get; set; }
		public KeyCode keyCode { get; set; }
		public EventModifiers modifiers { get; set; }
	}

	public enum ScaleMode { StretchToFill, ScaleAndCrop, ScaleToFit }

	public class GUIContent
	{
		public string text { get; set; } = "";
		public GUIContent() { }
		public GUIContent(string text) { this.text = text; }
	}

	[Serializable]
	public class GUIStyleState
	{
		public Color textColor { get; set; } = Color.black;
	}

	[Serializable]
	public class GUIStyle
	{
		public GUIStyle() { }
		public GUIStyle(GUIStyle other)
		{
			font = other.font; fontSize = other.fontSize; fontStyle = other.fontStyle; alignment = other.alignment; wordWrap = other.wordWrap; richText = other.richText;
			normal = new GUIStyleState { textColor = other.normal.textColor }; active = new GUIStyleState { textColor = other.active.textColor }; focused = new GUIStyleState { textColor = other.focused.textColor };
		}
		public Font font { get; set; }
		public int fontSize { get; set; }
		public FontStyle fontStyle { get; set; }
		public TextAnchor alignment { get; set; }
		public bool wordWrap { get; set; }
		public bool richText { get; set; } = true;
		public GUIStyleState normal { get; set; } = new GUIStyleState();
		public GUIStyleState active { get; set; } = new GUIStyleState();
		public GUIStyleState focused { get; set; } = new GUIStyleState();
		// A style named from the skin: the skin here holds no named styles, so the style is a plain one.
		public static implicit operator GUIStyle(string styleName) { return new GUIStyle(); }
		int FontSize { get { return fontSize > 0 ? fontSize : font != null ? font.fontSize : 13; } }
		// A plain measure: each character half the font size wide, lines of the font size and 2 pixels more.
		public Vector2 CalcSize(GUIContent content)
		{
			var lines = (content.text ?? "").Split('\n'); int w = 0;
			foreach (var l in lines) w = Math.Max(w, l.Length);
			return new Vector2(w * FontSize * 0.5f, lines.Length * (FontSize + 2));
		}
		public float CalcHeight(GUIContent content, float width)
		{
			var size = CalcSize(content);
			return wordWrap && width > 0f ? Mathf.Max(1f, Mathf.Ceil(size.x / width)) * (FontSize + 2) : size.y;
		}
	}


	public sealed class GUISettings { public Color cursorColor { get; set; } = Color.white; }

	public sealed class GUISkin : ScriptableObject
	{
		public GUIStyle label { get; set; } = new GUIStyle();
		public GUIStyle textField { get; set; } = new GUIStyle();
		public GUISettings settings { get; } = new GUISettings();
	}

	// Immediate-mode controls: nothing is drawn. What a repaint would draw (a text, a field, a picture, and where) is kept for
	// the screen's text form; a tap reaches it as a mouse click, and a field answers once with what the player typed into it.
	public class GUI
	{
		internal struct Drawn { public string kind, name, text; public Rect rect; }
		internal static List<Drawn> s_Drawn = new List<Drawn>(), s_Drawing;
		internal static readonly Dictionary<string, string> s_Typed = new Dictionary<string, string>();
		internal static string s_Focused = "";
		static readonly Stack<Vector2> s_Groups = new Stack<Vector2>();
		static string s_NextName;
		static void Drew(string kind, string name, string text, Rect r)
		{
			if (s_Drawing == null || Event.current.type != EventType.Repaint || string.IsNullOrEmpty(name)) return;
			var at = matrix.MultiplyPoint(new Vector3(r.x, r.y, 0f)) + (Vector3)(s_Groups.Count > 0 ? s_Groups.Peek() : Vector2.zero);
			var rect = new Rect(at.x, at.y, r.width, r.height);
			// The pieces of one picture (a frame's nine) and a text over its own shadow are one thing on the screen.
			int last = s_Drawing.Count - 1;
			if (last >= 0 && s_Drawing[last].kind == kind && s_Drawing[last].name == name && kind != "field")
			{
				var was = s_Drawing[last].rect;
				float x = Math.Min(was.xMin, rect.xMin), y = Math.Min(was.yMin, rect.yMin);
				rect = new Rect(x, y, Math.Max(was.xMax, rect.xMax) - x, Math.Max(was.yMax, rect.yMax) - y);
				s_Drawing.RemoveAt(last);
			}
			s_Drawing.Add(new Drawn { kind = kind, name = name, text = text, rect = rect });
		}
		static string Field(Rect r, string text)
		{
			string name = s_NextName ?? "";
			s_NextName = null;
			Drew("field", name, text, r);
			if (name != "" && s_Typed.TryGetValue(name, out var typed)) { s_Typed.Remove(name); return typed; }
			return text;
		}
		static GUISkin s_Skin;
		public static GUISkin skin { get { return s_Skin ?? (s_Skin = ScriptableObject.CreateInstance<GUISkin>()); } set { s_Skin = value; } }
		public static Matrix4x4 matrix { get; set; } = Matrix4x4.identity;
		public static Color color { get; set; } = Color.white;
		public static Color contentColor { get; set; } = Color.white;
		public static Color backgroundColor { get; set; } = Color.white;
		public static void Label(Rect position, string text) { Drew("text", text, null, position); }
		public static void Label(Rect position, string text, GUIStyle style) { Drew("text", text, null, position); }
		public static void Label(Rect position, Texture image) { Drew("image", image ? image.name : null, null, position); }
		public static void Label(Rect position, GUIContent content) { Drew("text", content.text, null, position); }
		public static void Label(Rect position, GUIContent content, GUIStyle style) { Drew("text", content.text, null, position); }
		public static void Box(Rect position, string text) { Drew("text", text, null, position); }
		public static void Box(Rect position, string text, GUIStyle style) { Drew("text", text, null, position); }
		public static void Box(Rect position, Texture image) { Drew("image", image ? image.name : null, null, position); }
		public static void Box(Rect position, GUIContent content, GUIStyle style) { Drew("text", content.text, null, position); }
		public static bool Button(Rect position, string text) { return false; }
		public static bool Button(Rect position, string text, GUIStyle style) { return false; }
		public static bool Button(Rect position, Texture image) { return false; }
		public static bool Button(Rect position, Texture image, GUIStyle style) { return false; }
		public static bool Button(Rect position, GUIContent content, GUIStyle style) { return false; }
		public static bool Toggle(Rect position, bool value, string text) { return value; }
		public static bool Toggle(Rect position, bool value, string text, GUIStyle style) { return value; }
		public static bool Toggle(Rect position, bool value, GUIContent content) { return value; }
		public static bool Toggle(Rect position, bool value, GUIContent content, GUIStyle style) { return value; }
		public static string TextField(Rect position, string text) { return Field(position, text); }
		public static string TextField(Rect position, string text, int maxLength) { return Field(position, text); }
		public static string TextField(Rect position, string text, GUIStyle style) { return Field(position, text); }
		public static string TextField(Rect position, string text, int maxLength, GUIStyle style) { return Field(position, text); }
		public static string TextArea(Rect position, string text) { return Field(position, text); }
		public static string TextArea(Rect position, string text, GUIStyle style) { return Field(position, text); }
		public static string TextArea(Rect position, string text, int maxLength, GUIStyle style) { return Field(position, text); }
		public static float HorizontalSlider(Rect position, float value, float leftValue, float rightValue) { return value; }
		public static float HorizontalSlider(Rect position, float value, float leftValue, float rightValue, GUIStyle slider, GUIStyle thumb) { return value; }
		public static void BeginGroup(Rect position) { s_Groups.Push((s_Groups.Count > 0 ? s_Groups.Peek() : Vector2.zero) + new Vector2(position.x, position.y)); }
		public static void BeginGroup(Rect position, GUIStyle style) { BeginGroup(position); }
		public static void BeginGroup(Rect position, string text, GUIStyle style) { BeginGroup(position); }
		public static void EndGroup() { if (s_Groups.Count > 0) s_Groups.Pop(); }
		public static void DrawTexture(Rect position, Texture image) { Drew("image", image ? image.name : null, null, position); }
		public static void DrawTexture(Rect position, Texture image, ScaleMode scaleMode, bool alphaBlend = true, float imageAspect = 0f) { Drew("image", image ? image.name : null, null, position); }
		public static void DrawTextureWithTexCoords(Rect position, Texture image, Rect texCoords) { Drew("image", image ? image.name : null, null, position); }
		public static void DrawTextureWithTexCoords(Rect position, Texture image, Rect texCoords, bool alphaBlend) { Drew("image", image ? image.name : null, null, position); }
		public static void SetNextControlName(string name) { s_NextName = name; }
		// The field the player last typed into has the focus.
		public static string GetNameOfFocusedControl() { return s_Focused; }
	}

	public sealed class GUILayoutOption { internal GUILayoutOption() { } }

	public class GUILayout
	{
		public static GUILayoutOption MinWidth(float w) { return new GUILayoutOption(); }
		public static void Label(string text, params GUILayoutOption[] options) { }
		public static void Label(string text, GUIStyle style, params GUILayoutOption[] options) { }
		public static void Label(Texture image, params GUILayoutOption[] options) { }
		public static float HorizontalSlider(float value, float leftValue, float rightValue, params GUILayoutOption[] options) { return value; }
		public static void BeginVertical(params GUILayoutOption[] options) { }
		public static void BeginVertical(GUIStyle style, params GUILayoutOption[] options) { }
		public static void EndVertical() { }
	}

	public class GUIUtility
	{
		public static string systemCopyBuffer { get; set; } = "";
		public static void RotateAroundPivot(float angle, Vector2 pivotPoint)
		{
			var p = new Vector3(pivotPoint.x, pivotPoint.y, 0);
			GUI.matrix = Matrix4x4.Translate(p) * Matrix4x4.Rotate(Quaternion.Euler(0, 0, angle)) * Matrix4x4.Translate(-p) * GUI.matrix;
		}
	}

	public sealed class Gizmos
	{
		public static Color color { get; set; } = Color.white;
		public static void DrawLine(Vector3 from, Vector3 to) { }
		public static void DrawRay(Vector3 from, Vector3 direction) { }
		public static void DrawRay(Ray r) { }
		public static void DrawSphere(Vector3 center, float radius) { }
		public static void DrawWireSphere(Vector3 center, float radius) { }
		public static void DrawCube(Vector3 center, Vector3 size) { }
		public static void DrawWireCube(Vector3 center, Vector3 size) { }
	}

	public sealed class GL
	{
		public const int LINES = 1;
		public static void Begin(int mode) { }
		public static void End() { }
		public static void Vertex(Vector3 v) { }
	}

	public sealed class Graphics
	{
		public static void Blit(Texture source, RenderTexture dest) { }
		public static void Blit(Texture source, RenderTexture dest, Material mat, int pass = -1) { }
		public static void BlitMultiTap(Texture source, RenderTexture dest, Material mat, params Vector2[] offsets) { }
		public static void DrawTexture(Rect screenRect, Texture texture, Material mat = null, int pass = -1) { }
		public static void DrawTexture(Rect screenRect, Texture texture, Rect sourceRect, int leftBorder, int rightBorder, int topBorder, int bottomBorder, Material mat = null, int pass = -1) { }
	}

	public sealed class QualitySettings
	{
		public static int level { get; private set; } = 3;
		public static void SetQualityLevel(int index, bool applyExpensiveChanges = true) { level = Mathf.Clamp(index, 0, 5); }
		public static int masterTextureLimit { get; set; }
	}
	public sealed class RenderSettings { public static bool fog { get; set; } }
	public sealed class Handheld { public static void Vibrate() { } }
}
