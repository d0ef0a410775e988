// The engine's stand-in: the immediate-mode GUI (GUI, GUILayout, GUIStyle, Event), Gizmos, GL, Graphics: they keep their state and draw nothing.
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
		public EventType rawType { get { return type; } }
		public Vector2 mousePosition { get; set; }
		public Vector2 delta { get; set; }
		public int button { get; set; }
		public int clickCount { get; set; }
		public KeyCode keyCode { get; set; }
		public char character { get; set; }
		public EventModifiers modifiers { get; set; }
		public bool shift { get { return (modifiers & EventModifiers.Shift) != 0; } }
		public bool control { get { return (modifiers & EventModifiers.Control) != 0; } }
		public bool alt { get { return (modifiers & EventModifiers.Alt) != 0; } }
		public bool command { get { return (modifiers & EventModifiers.Command) != 0; } }
		public bool isMouse { get { return type <= EventType.MouseDrag; } }
		public bool isKey { get { return type == EventType.KeyDown || type == EventType.KeyUp; } }
		public void Use() { type = EventType.Used; }
	}

	public enum ImagePosition { ImageLeft, ImageAbove, ImageOnly, TextOnly }
	public enum TextClipping { Overflow, Clip }
	public enum ScaleMode { StretchToFill, ScaleAndCrop, ScaleToFit }

	public class GUIContent
	{
		public string text { get; set; } = "";
		public Texture image { get; set; }
		public string tooltip { get; set; } = "";
		public static GUIContent none { get { return new GUIContent(""); } }
		public GUIContent() { }
		public GUIContent(string text) { this.text = text; }
		public GUIContent(Texture image) { this.image = image; }
		public GUIContent(string text, Texture image) { this.text = text; this.image = image; }
		public GUIContent(string text, string tooltip) { this.text = text; this.tooltip = tooltip; }
		public GUIContent(GUIContent src) { text = src.text; image = src.image; tooltip = src.tooltip; }
	}

	[Serializable]
	public class GUIStyleState
	{
		public Texture2D background { get; set; }
		public Color textColor { get; set; } = Color.black;
	}

	[Serializable]
	public class GUIStyle
	{
		public static GUIStyle none { get { return new GUIStyle(); } }
		public GUIStyle() { }
		public GUIStyle(GUIStyle other)
		{
			name = other.name; font = other.font; fontSize = other.fontSize; fontStyle = other.fontStyle; alignment = other.alignment; wordWrap = other.wordWrap; richText = other.richText;
			clipping = other.clipping; imagePosition = other.imagePosition; fixedWidth = other.fixedWidth; fixedHeight = other.fixedHeight; stretchWidth = other.stretchWidth; stretchHeight = other.stretchHeight;
			contentOffset = other.contentOffset; border = Copy(other.border); margin = Copy(other.margin); padding = Copy(other.padding); overflow = Copy(other.overflow);
			normal = Copy(other.normal); hover = Copy(other.hover); active = Copy(other.active); focused = Copy(other.focused);
			onNormal = Copy(other.onNormal); onHover = Copy(other.onHover); onActive = Copy(other.onActive); onFocused = Copy(other.onFocused);
		}
		static RectOffset Copy(RectOffset r) { return new RectOffset(r.left, r.right, r.top, r.bottom); }
		static GUIStyleState Copy(GUIStyleState s) { return new GUIStyleState { background = s.background, textColor = s.textColor }; }
		public string name { get; set; } = "";
		public Font font { get; set; }
		public int fontSize { get; set; }
		public FontStyle fontStyle { get; set; }
		public TextAnchor alignment { get; set; }
		public bool wordWrap { get; set; }
		public bool richText { get; set; } = true;
		public TextClipping clipping { get; set; }
		public ImagePosition imagePosition { get; set; }
		public float fixedWidth { get; set; }
		public float fixedHeight { get; set; }
		public bool stretchWidth { get; set; } = true;
		public bool stretchHeight { get; set; }
		public Vector2 contentOffset { get; set; }
		public RectOffset border { get; set; } = new RectOffset();
		public RectOffset margin { get; set; } = new RectOffset();
		public RectOffset padding { get; set; } = new RectOffset();
		public RectOffset overflow { get; set; } = new RectOffset();
		public GUIStyleState normal { get; set; } = new GUIStyleState();
		public GUIStyleState hover { get; set; } = new GUIStyleState();
		public GUIStyleState active { get; set; } = new GUIStyleState();
		public GUIStyleState focused { get; set; } = new GUIStyleState();
		public GUIStyleState onNormal { get; set; } = new GUIStyleState();
		public GUIStyleState onHover { get; set; } = new GUIStyleState();
		public GUIStyleState onActive { get; set; } = new GUIStyleState();
		public GUIStyleState onFocused { get; set; } = new GUIStyleState();
		public float lineHeight { get { return FontSize + 2; } }
		int FontSize { get { return fontSize > 0 ? fontSize : font != null ? font.fontSize : 13; } }
		// A plain measure: each character about half the font size wide, one line per '\n'.
		public Vector2 CalcSize(GUIContent content)
		{
			var lines = (content.text ?? "").Split('\n'); int w = 0;
			foreach (var l in lines) w = Math.Max(w, l.Length);
			return new Vector2(w * FontSize * 0.5f + padding.horizontal, lines.Length * lineHeight + padding.vertical);
		}
		public float CalcHeight(GUIContent content, float width)
		{
			var size = CalcSize(content);
			if (!wordWrap || width <= padding.horizontal) return size.y;
			return Mathf.Ceil((size.x - padding.horizontal) / (width - padding.horizontal)) * lineHeight + padding.vertical;
		}
		public void CalcMinMaxWidth(GUIContent content, out float minWidth, out float maxWidth) { minWidth = maxWidth = CalcSize(content).x; }
		public void Draw(Rect position, GUIContent content, bool isHover, bool isActive, bool on, bool hasKeyboardFocus) { }
		public void Draw(Rect position, bool isHover, bool isActive, bool on, bool hasKeyboardFocus) { }
		public static implicit operator GUIStyle(string str) { return new GUIStyle { name = str }; }
	}

	public sealed class GUISettings { public bool doubleClickSelectsWord { get; set; } = true; public Color cursorColor { get; set; } = Color.white; public float cursorFlashSpeed { get; set; } = -1f; }

	public sealed class GUISkin : ScriptableObject
	{
		readonly Dictionary<string, GUIStyle> m_Custom = new Dictionary<string, GUIStyle>();
		public Font font { get; set; }
		public GUIStyle box { get; set; } = new GUIStyle { name = "box" };
		public GUIStyle label { get; set; } = new GUIStyle { name = "label" };
		public GUIStyle button { get; set; } = new GUIStyle { name = "button" };
		public GUIStyle toggle { get; set; } = new GUIStyle { name = "toggle" };
		public GUIStyle textField { get; set; } = new GUIStyle { name = "textfield" };
		public GUIStyle textArea { get; set; } = new GUIStyle { name = "textarea" };
		public GUIStyle window { get; set; } = new GUIStyle { name = "window" };
		public GUIStyle horizontalSlider { get; set; } = new GUIStyle { name = "horizontalslider" };
		public GUIStyle horizontalSliderThumb { get; set; } = new GUIStyle { name = "horizontalsliderthumb" };
		public GUIStyle verticalSlider { get; set; } = new GUIStyle { name = "verticalslider" };
		public GUIStyle verticalSliderThumb { get; set; } = new GUIStyle { name = "verticalsliderthumb" };
		public GUIStyle horizontalScrollbar { get; set; } = new GUIStyle();
		public GUIStyle verticalScrollbar { get; set; } = new GUIStyle();
		public GUIStyle scrollView { get; set; } = new GUIStyle();
		public GUISettings settings { get; } = new GUISettings();
		public GUIStyle[] customStyles { get; set; } = new GUIStyle[0];
		public GUIStyle GetStyle(string styleName) { return FindStyle(styleName) ?? new GUIStyle { name = styleName }; }
		public GUIStyle FindStyle(string styleName)
		{
			foreach (var s in customStyles) if (s != null && s.name == styleName) return s;
			return m_Custom.TryGetValue(styleName, out var st) ? st : null;
		}
	}

	// Immediate-mode controls: nothing is drawn and no click reaches them, so each answers its value unchanged.
	public class GUI
	{
		static GUISkin s_Skin;
		static readonly Stack<Rect> s_Groups = new Stack<Rect>();
		static string s_NextControlName, s_Focused = "";
		public static GUISkin skin { get { return s_Skin ?? (s_Skin = ScriptableObject.CreateInstance<GUISkin>()); } set { s_Skin = value; } }
		public static Matrix4x4 matrix { get; set; } = Matrix4x4.identity;
		public static Color color { get; set; } = Color.white;
		public static Color contentColor { get; set; } = Color.white;
		public static Color backgroundColor { get; set; } = Color.white;
		public static bool enabled { get; set; } = true;
		public static bool changed { get; set; }
		public static int depth { get; set; }
		public static string tooltip { get; set; } = "";
		public static void Label(Rect position, string text) { }
		public static void Label(Rect position, string text, GUIStyle style) { }
		public static void Label(Rect position, Texture image) { }
		public static void Label(Rect position, GUIContent content) { }
		public static void Label(Rect position, GUIContent content, GUIStyle style) { }
		public static void Box(Rect position, string text) { }
		public static void Box(Rect position, string text, GUIStyle style) { }
		public static void Box(Rect position, Texture image) { }
		public static void Box(Rect position, GUIContent content, GUIStyle style) { }
		public static bool Button(Rect position, string text) { return false; }
		public static bool Button(Rect position, string text, GUIStyle style) { return false; }
		public static bool Button(Rect position, Texture image) { return false; }
		public static bool Button(Rect position, Texture image, GUIStyle style) { return false; }
		public static bool Button(Rect position, GUIContent content, GUIStyle style) { return false; }
		public static bool RepeatButton(Rect position, string text) { return false; }
		public static bool Toggle(Rect position, bool value, string text) { return value; }
		public static bool Toggle(Rect position, bool value, string text, GUIStyle style) { return value; }
		public static bool Toggle(Rect position, bool value, GUIContent content) { return value; }
		public static bool Toggle(Rect position, bool value, GUIContent content, GUIStyle style) { return value; }
		public static string TextField(Rect position, string text) { Control(); return text; }
		public static string TextField(Rect position, string text, int maxLength) { Control(); return text; }
		public static string TextField(Rect position, string text, GUIStyle style) { Control(); return text; }
		public static string TextField(Rect position, string text, int maxLength, GUIStyle style) { Control(); return text; }
		public static string TextArea(Rect position, string text) { Control(); return text; }
		public static string TextArea(Rect position, string text, GUIStyle style) { Control(); return text; }
		public static string TextArea(Rect position, string text, int maxLength, GUIStyle style) { Control(); return text; }
		public static string PasswordField(Rect position, string password, char maskChar) { Control(); return password; }
		public static float HorizontalSlider(Rect position, float value, float leftValue, float rightValue) { return value; }
		public static float HorizontalSlider(Rect position, float value, float leftValue, float rightValue, GUIStyle slider, GUIStyle thumb) { return value; }
		public static float VerticalSlider(Rect position, float value, float topValue, float bottomValue) { return value; }
		public static int Toolbar(Rect position, int selected, string[] texts) { return selected; }
		public static int SelectionGrid(Rect position, int selected, string[] texts, int xCount) { return selected; }
		public static Vector2 BeginScrollView(Rect position, Vector2 scrollPosition, Rect viewRect) { s_Groups.Push(position); return scrollPosition; }
		public static void EndScrollView() { if (s_Groups.Count > 0) s_Groups.Pop(); }
		public static void BeginGroup(Rect position) { s_Groups.Push(position); }
		public static void BeginGroup(Rect position, GUIStyle style) { s_Groups.Push(position); }
		public static void BeginGroup(Rect position, string text, GUIStyle style) { s_Groups.Push(position); }
		public static void EndGroup() { if (s_Groups.Count > 0) s_Groups.Pop(); }
		public static void DrawTexture(Rect position, Texture image) { }
		public static void DrawTexture(Rect position, Texture image, ScaleMode scaleMode, bool alphaBlend = true, float imageAspect = 0f) { }
		public static void DrawTextureWithTexCoords(Rect position, Texture image, Rect texCoords) { }
		public static void DrawTextureWithTexCoords(Rect position, Texture image, Rect texCoords, bool alphaBlend) { }
		public static Rect Window(int id, Rect clientRect, WindowFunction func, string text) { return clientRect; }
		public static void DragWindow() { }
		public static void FocusControl(string name) { s_Focused = name ?? ""; }
		public static void SetNextControlName(string name) { s_NextControlName = name; }
		public static string GetNameOfFocusedControl() { return s_Focused; }
		static void Control() { s_NextControlName = null; }
		public delegate void WindowFunction(int id);
	}

	public sealed class GUILayoutOption { internal readonly string m_Kind; internal readonly float m_Value; internal GUILayoutOption(string kind, float value) { m_Kind = kind; m_Value = value; } }

	public class GUILayout
	{
		public static GUILayoutOption Width(float w) { return new GUILayoutOption("Width", w); }
		public static GUILayoutOption Height(float h) { return new GUILayoutOption("Height", h); }
		public static GUILayoutOption MinWidth(float w) { return new GUILayoutOption("MinWidth", w); }
		public static GUILayoutOption MaxWidth(float w) { return new GUILayoutOption("MaxWidth", w); }
		public static GUILayoutOption MinHeight(float h) { return new GUILayoutOption("MinHeight", h); }
		public static GUILayoutOption MaxHeight(float h) { return new GUILayoutOption("MaxHeight", h); }
		public static GUILayoutOption ExpandWidth(bool e) { return new GUILayoutOption("ExpandWidth", e ? 1 : 0); }
		public static GUILayoutOption ExpandHeight(bool e) { return new GUILayoutOption("ExpandHeight", e ? 1 : 0); }
		public static void Label(string text, params GUILayoutOption[] options) { }
		public static void Label(string text, GUIStyle style, params GUILayoutOption[] options) { }
		public static void Label(Texture image, params GUILayoutOption[] options) { }
		public static void Box(string text, params GUILayoutOption[] options) { }
		public static bool Button(string text, params GUILayoutOption[] options) { return false; }
		public static bool Button(string text, GUIStyle style, params GUILayoutOption[] options) { return false; }
		public static bool Toggle(bool value, string text, params GUILayoutOption[] options) { return value; }
		public static string TextField(string text, params GUILayoutOption[] options) { return text; }
		public static string TextArea(string text, params GUILayoutOption[] options) { return text; }
		public static float HorizontalSlider(float value, float leftValue, float rightValue, params GUILayoutOption[] options) { return value; }
		public static void BeginHorizontal(params GUILayoutOption[] options) { }
		public static void BeginHorizontal(GUIStyle style, params GUILayoutOption[] options) { }
		public static void EndHorizontal() { }
		public static void BeginVertical(params GUILayoutOption[] options) { }
		public static void BeginVertical(GUIStyle style, params GUILayoutOption[] options) { }
		public static void EndVertical() { }
		public static void BeginArea(Rect screenRect) { }
		public static void EndArea() { }
		public static Vector2 BeginScrollView(Vector2 scrollPosition, params GUILayoutOption[] options) { return scrollPosition; }
		public static void EndScrollView() { }
		public static void Space(float pixels) { }
		public static void FlexibleSpace() { }
	}

	public class GUIUtility
	{
		public static string systemCopyBuffer { get; set; } = "";
		public static int hotControl { get; set; }
		public static int keyboardControl { get; set; }
		public static void RotateAroundPivot(float angle, Vector2 pivotPoint)
		{
			var p = new Vector3(pivotPoint.x, pivotPoint.y, 0);
			GUI.matrix = Matrix4x4.Translate(p) * Matrix4x4.Rotate(Quaternion.Euler(0, 0, angle)) * Matrix4x4.Translate(-p) * GUI.matrix;
		}
		public static void ScaleAroundPivot(Vector2 scale, Vector2 pivotPoint)
		{
			var p = new Vector3(pivotPoint.x, pivotPoint.y, 0);
			GUI.matrix = Matrix4x4.Translate(p) * Matrix4x4.Scale(new Vector3(scale.x, scale.y, 1)) * Matrix4x4.Translate(-p) * GUI.matrix;
		}
		public static Vector2 GUIToScreenPoint(Vector2 p) { return GUI.matrix.MultiplyPoint3x4(p); }
		public static Vector2 ScreenToGUIPoint(Vector2 p) { return GUI.matrix.inverse.MultiplyPoint3x4(p); }
		public static int GetControlID(FocusType focus) { return ++s_Id; }
		static int s_Id;
	}
	public enum FocusType { Native, Keyboard, Passive }

	public sealed class Gizmos
	{
		public static Color color { get; set; } = Color.white;
		public static Matrix4x4 matrix { get; set; } = Matrix4x4.identity;
		public static void DrawLine(Vector3 from, Vector3 to) { }
		public static void DrawRay(Vector3 from, Vector3 direction) { }
		public static void DrawRay(Ray r) { }
		public static void DrawSphere(Vector3 center, float radius) { }
		public static void DrawWireSphere(Vector3 center, float radius) { }
		public static void DrawCube(Vector3 center, Vector3 size) { }
		public static void DrawWireCube(Vector3 center, Vector3 size) { }
		public static void DrawIcon(Vector3 center, string name) { }
	}

	public sealed class GL
	{
		public const int TRIANGLES = 4, TRIANGLE_STRIP = 5, QUADS = 7, LINES = 1, LINE_STRIP = 2;
		public static void Begin(int mode) { }
		public static void End() { }
		public static void Vertex(Vector3 v) { }
		public static void Vertex3(float x, float y, float z) { }
		public static void Color(Color c) { }
		public static void TexCoord(Vector3 v) { }
		public static void TexCoord2(float x, float y) { }
		public static void PushMatrix() { }
		public static void PopMatrix() { }
		public static void LoadOrtho() { }
		public static void LoadIdentity() { }
		public static void LoadPixelMatrix() { }
		public static void MultMatrix(Matrix4x4 m) { }
		public static void Clear(bool clearDepth, bool clearColor, Color backgroundColor, float depth = 1f) { }
		public static void Flush() { }
		public static void Viewport(Rect pixelRect) { }
		public static Matrix4x4 modelview { get; set; } = Matrix4x4.identity;
		public static bool invertCulling { get; set; }
	}

	public sealed class Graphics
	{
		public static void Blit(Texture source, RenderTexture dest) { }
		public static void Blit(Texture source, RenderTexture dest, Material mat, int pass = -1) { }
		public static void Blit(Texture source, Material mat, int pass = -1) { }
		public static void BlitMultiTap(Texture source, RenderTexture dest, Material mat, params Vector2[] offsets) { }
		public static void DrawTexture(Rect screenRect, Texture texture, Material mat = null, int pass = -1) { }
		public static void DrawTexture(Rect screenRect, Texture texture, Rect sourceRect, int leftBorder, int rightBorder, int topBorder, int bottomBorder, Material mat = null, int pass = -1) { }
		public static void DrawMesh(Mesh mesh, Vector3 position, Quaternion rotation, Material material, int layer) { }
		public static void DrawMesh(Mesh mesh, Matrix4x4 matrix, Material material, int layer) { }
		public static void DrawMeshNow(Mesh mesh, Vector3 position, Quaternion rotation) { }
		public static void DrawMeshNow(Mesh mesh, Matrix4x4 matrix) { }
		public static void SetRenderTarget(RenderTexture rt) { RenderTexture.active = rt; }
	}

	public enum CubemapFace { Unknown = -1, PositiveX, NegativeX, PositiveY, NegativeY, PositiveZ, NegativeZ }
	public sealed class Cubemap : Texture
	{
		readonly Dictionary<CubemapFace, Color[]> m_Faces = new Dictionary<CubemapFace, Color[]>();
		public Cubemap(int size, TextureFormat format, bool mipmap) { m_Width = m_Height = size; this.format = format; }
		public TextureFormat format { get; private set; }
		public Color[] GetPixels(CubemapFace face) { return m_Faces.TryGetValue(face, out var p) ? (Color[])p.Clone() : new Color[m_Width * m_Height]; }
		public void SetPixels(Color[] colors, CubemapFace face) { m_Faces[face] = (Color[])colors.Clone(); }
		public Color GetPixel(CubemapFace face, int x, int y) { return GetPixels(face)[Mathf.Clamp(y, 0, m_Height - 1) * m_Width + Mathf.Clamp(x, 0, m_Width - 1)]; }
		public void SetPixel(CubemapFace face, int x, int y, Color c) { var p = GetPixels(face); p[y * m_Width + x] = c; m_Faces[face] = p; }
		public void Apply(bool updateMipmaps = true, bool makeNoLongerReadable = false) { }
	}

	public struct CombineInstance
	{
		public Mesh mesh { get; set; }
		public int subMeshIndex { get; set; }
		public Matrix4x4 transform { get; set; }
	}

	public sealed class QualitySettings
	{
		public static string[] names { get; } = { "Fastest", "Fast", "Simple", "Good", "Beautiful", "Fantastic" };
		static int s_Level = 3;
		public static int GetQualityLevel() { return s_Level; }
		public static void SetQualityLevel(int index, bool applyExpensiveChanges = true) { s_Level = Mathf.Clamp(index, 0, names.Length - 1); }
		public static int masterTextureLimit { get; set; }
		public static int antiAliasing { get; set; }
		public static int vSyncCount { get; set; } = 1;
		public static float shadowDistance { get; set; } = 150f;
		public static float lodBias { get; set; } = 1f;
		public static int pixelLightCount { get; set; } = 4;
		public static AnisotropicFiltering anisotropicFiltering { get; set; }
	}
	public enum AnisotropicFiltering { Disable, Enable, ForceEnable }
	public enum FogMode { Linear = 1, Exponential, ExponentialSquared }
	public sealed class RenderSettings
	{
		public static bool fog { get; set; }
		public static Color fogColor { get; set; } = Color.gray;
		public static float fogDensity { get; set; } = 0.01f;
		public static float fogStartDistance { get; set; }
		public static float fogEndDistance { get; set; } = 300f;
		public static FogMode fogMode { get; set; } = FogMode.ExponentialSquared;
		public static Color ambientLight { get; set; } = Color.gray;
		public static Material skybox { get; set; }
	}
	public sealed class Handheld { public static void Vibrate() { } }
}
