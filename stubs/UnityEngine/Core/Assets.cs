// The engine's stand-in: assets (ScriptableObject, Texture, Sprite, Material, Shader, Mesh), Resources and blank placeholders.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class ScriptableObject : Object
	{
		public static T CreateInstance<T>() where T : ScriptableObject { return (T)CreateInstance(typeof(T)); }
		public static ScriptableObject CreateInstance(Type type)
		{
			var so = (ScriptableObject)Cloner.New(type);
			so.name = "";
			Messages.Call(so, "Awake");
			Messages.Call(so, "OnEnable");
			return so;
		}
	}

	public enum TextureFormat { Alpha8 = 1, ARGB4444, RGB24, RGBA32, ARGB32, RGB565 = 7, DXT1 = 10, DXT5 = 12, RGBA4444, BGRA32, ETC_RGB4 = 34, ETC2_RGBA8 = 47 }
	public enum FilterMode { Point, Bilinear, Trilinear }
	public enum TextureWrapMode { Repeat, Clamp, Mirror, MirrorOnce }

	public class Texture : Object
	{
		internal int m_Width = 1, m_Height = 1;
		public virtual int width { get { return m_Width; } set { m_Width = value; } }
		public virtual int height { get { return m_Height; } set { m_Height = value; } }
		public FilterMode filterMode { get; set; } = FilterMode.Bilinear;
		public TextureWrapMode wrapMode { get; set; }
		public int anisoLevel { get; set; } = 1;
		public float mipMapBias { get; set; }
		public Vector2 texelSize { get { return new Vector2(1f / width, 1f / height); } }
		public IntPtr GetNativeTexturePtr() { return IntPtr.Zero; }
	}

	// Holds its pixels; draws nothing.
	public class Texture2D : Texture
	{
		Color[] m_Pixels;
		public Texture2D(int width, int height) : this(width, height, TextureFormat.RGBA32, true) { }
		public Texture2D(int width, int height, TextureFormat format, bool mipChain) : this(width, height, format, mipChain, false) { }
		public Texture2D(int width, int height, TextureFormat format, bool mipChain, bool linear)
		{
			m_Width = Math.Max(1, width); m_Height = Math.Max(1, height);
			this.format = format;
			m_Pixels = new Color[m_Width * m_Height];
		}
		public TextureFormat format { get; private set; }
		public int mipmapCount { get { return 1; } }
		public static Texture2D whiteTexture { get { var t = new Texture2D(4, 4); t.SetPixels(Enumerable.Repeat(Color.white, 16).ToArray()); return t; } }
		public static Texture2D blackTexture { get { var t = new Texture2D(4, 4); t.SetPixels(Enumerable.Repeat(Color.black, 16).ToArray()); return t; } }
		public Color GetPixel(int x, int y) { return m_Pixels[Mathf.Clamp(y, 0, m_Height - 1) * m_Width + Mathf.Clamp(x, 0, m_Width - 1)]; }
		public Color GetPixelBilinear(float u, float v) { return GetPixel((int)(Mathf.Repeat(u, 1f) * m_Width), (int)(Mathf.Repeat(v, 1f) * m_Height)); }
		public void SetPixel(int x, int y, Color c) { if (x >= 0 && y >= 0 && x < m_Width && y < m_Height) m_Pixels[y * m_Width + x] = c; }
		public Color[] GetPixels() { return (Color[])m_Pixels.Clone(); }
		public Color[] GetPixels(int x, int y, int w, int h)
		{
			var r = new Color[w * h];
			for (int j = 0; j < h; j++) for (int i = 0; i < w; i++) r[j * w + i] = GetPixel(x + i, y + j);
			return r;
		}
		public Color32[] GetPixels32() { return m_Pixels.Select(c => (Color32)c).ToArray(); }
		public void SetPixels(Color[] colors) { Array.Copy(colors, m_Pixels, Math.Min(colors.Length, m_Pixels.Length)); }
		public void SetPixels(int x, int y, int w, int h, Color[] colors) { for (int j = 0; j < h; j++) for (int i = 0; i < w; i++) SetPixel(x + i, y + j, colors[j * w + i]); }
		public void SetPixels32(Color32[] colors) { SetPixels(colors.Select(c => (Color)c).ToArray()); }
		public void Apply() { }
		public void Apply(bool updateMipmaps, bool makeNoLongerReadable = false) { }
		public bool Resize(int w, int h) { m_Width = Math.Max(1, w); m_Height = Math.Max(1, h); m_Pixels = new Color[m_Width * m_Height]; return true; }
		public void ReadPixels(Rect source, int destX, int destY, bool recalculateMipMaps = true) { }
		public void Compress(bool highQuality) { }
		// Packs the textures in rows (tallest first) into this texture, at most maximumAtlasSize on a side;
		// answers each one's place in UV space, or null when they do not fit.
		public Rect[] PackTextures(Texture2D[] textures, int padding, int maximumAtlasSize = 2048, bool makeNoLongerReadable = false)
		{
			int size = Math.Min(maximumAtlasSize, Math.Max(m_Width, m_Height));
			var order = Enumerable.Range(0, textures.Length).OrderByDescending(i => textures[i].height).ToArray();
			var place = new (int x, int y)[textures.Length];
			int x = 0, y = 0, row = 0, usedW = 0;
			foreach (int i in order)
			{
				var tex = textures[i];
				if (x + tex.width > size) { x = 0; y += row + padding; row = 0; }
				if (tex.width > size || y + tex.height > size) return null;
				place[i] = (x, y);
				x += tex.width + padding; row = Math.Max(row, tex.height); usedW = Math.Max(usedW, x - padding);
			}
			Resize(Mathf.NextPowerOfTwo(Math.Max(1, usedW)), Mathf.NextPowerOfTwo(Math.Max(1, y + row)));
			var rects = new Rect[textures.Length];
			for (int i = 0; i < textures.Length; i++)
			{
				var tex = textures[i];
				SetPixels(place[i].x, place[i].y, tex.width, tex.height, tex.GetPixels());
				rects[i] = new Rect((float)place[i].x / m_Width, (float)place[i].y / m_Height, (float)tex.width / m_Width, (float)tex.height / m_Height);
			}
			return rects;
		}
		// Image bytes are kept as they are: nothing here decodes or draws them.
		internal byte[] m_Data;
		public bool LoadImage(byte[] data) { m_Data = data; return data != null && data.Length > 0; }
		public bool LoadImage(byte[] data, bool markNonReadable) { return LoadImage(data); }
		public byte[] EncodeToPNG() { return m_Data ?? new byte[0]; }
		public byte[] EncodeToJPG() { return m_Data ?? new byte[0]; }
		public byte[] EncodeToJPG(int quality) { return EncodeToJPG(); }
		public byte[] GetRawTextureData() { return m_Data ?? new byte[0]; }
	}

	public enum SpriteMeshType { FullRect, Tight }
	public class Sprite : Object
	{
		public Texture2D texture { get; private set; }
		public Rect rect { get; private set; }
		public Rect textureRect { get { return rect; } }
		public Vector2 pivot { get; private set; }
		public float pixelsPerUnit { get; private set; } = 100f;
		public Vector4 border { get; private set; }
		public Bounds bounds { get { return new Bounds(Vector3.zero, new Vector3(rect.width / pixelsPerUnit, rect.height / pixelsPerUnit, 0)); } }
		public Vector2 textureRectOffset { get { return Vector2.zero; } }
		public Texture2D associatedAlphaSplitTexture { get { return null; } }
		public bool packed { get { return false; } }
		public Vector2[] uv { get { return new[] { new Vector2(0, 1), new Vector2(1, 1), new Vector2(1, 0), new Vector2(0, 0) }; } }
		public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot) { return Create(texture, rect, pivot, 100f); }
		public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot, float pixelsPerUnit, uint extrude = 0, SpriteMeshType meshType = SpriteMeshType.Tight) { return Create(texture, rect, pivot, pixelsPerUnit, extrude, meshType, Vector4.zero); }
		public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot, float pixelsPerUnit, uint extrude, SpriteMeshType meshType, Vector4 border)
		{
			return new Sprite { texture = texture, rect = rect, pivot = pivot, pixelsPerUnit = pixelsPerUnit, border = border, name = texture != null ? texture.name : "" };
		}
	}

	public sealed class Shader : Object
	{
		static readonly Dictionary<string, int> s_Ids = new Dictionary<string, int>();
		public static Shader Find(string name) { return new Shader { name = name }; }
		public static int PropertyToID(string name) { if (!s_Ids.TryGetValue(name, out var id)) s_Ids[name] = id = s_Ids.Count + 1; return id; }
		public static void SetGlobalFloat(string name, float value) { }
		public static void SetGlobalColor(string name, Color value) { }
		public static void SetGlobalVector(string name, Vector4 value) { }
		public static void SetGlobalTexture(string name, Texture value) { }
		public bool isSupported { get { return true; } }
		public int renderQueue { get; set; } = 2000;
		public static int globalMaximumLOD { get; set; } = int.MaxValue;
		public int maximumLOD { get; set; } = int.MaxValue;
	}

	// Holds its shader and property values; draws nothing.
	public class Material : Object
	{
		readonly Dictionary<string, object> m_Values = new Dictionary<string, object>();
		readonly HashSet<string> m_Keywords = new HashSet<string>();
		public Material(Shader shader) { this.shader = shader; name = shader != null ? shader.name : ""; }
		public Material(Material source) { shader = source.shader; name = source.name; m_Values = new Dictionary<string, object>(source.m_Values); m_Keywords = new HashSet<string>(source.m_Keywords); renderQueue = source.renderQueue; }
		public Shader shader { get; set; }
		public int renderQueue { get; set; } = 2000;
		public int passCount { get { return 1; } }
		public string[] shaderKeywords { get { return m_Keywords.ToArray(); } set { m_Keywords.Clear(); foreach (var k in value) m_Keywords.Add(k); } }
		public Color color { get { return GetColor("_Color"); } set { SetColor("_Color", value); } }
		public Texture mainTexture { get { return GetTexture("_MainTex"); } set { SetTexture("_MainTex", value); } }
		public Vector2 mainTextureOffset { get { return GetTextureOffset("_MainTex"); } set { SetTextureOffset("_MainTex", value); } }
		public Vector2 mainTextureScale { get { return GetTextureScale("_MainTex"); } set { SetTextureScale("_MainTex", value); } }
		T Get<T>(string n, T def) { return m_Values.TryGetValue(n, out var v) && v is T t ? t : def; }
		static string N(int id) { return "#" + id; }
		public bool HasProperty(string n) { return m_Values.ContainsKey(n); }
		public bool HasProperty(int id) { return m_Values.ContainsKey(N(id)); }
		public void SetColor(string n, Color c) { m_Values[n] = c; }
		public void SetColor(int id, Color c) { m_Values[N(id)] = c; }
		public Color GetColor(string n) { return Get(n, Color.white); }
		public Color GetColor(int id) { return Get(N(id), Color.white); }
		public void SetFloat(string n, float f) { m_Values[n] = f; }
		public void SetFloat(int id, float f) { m_Values[N(id)] = f; }
		public float GetFloat(string n) { return Get(n, 0f); }
		public float GetFloat(int id) { return Get(N(id), 0f); }
		public void SetInt(string n, int v) { m_Values[n] = (float)v; }
		public int GetInt(string n) { return (int)Get(n, 0f); }
		public void SetVector(string n, Vector4 v) { m_Values[n] = v; }
		public void SetVector(int id, Vector4 v) { m_Values[N(id)] = v; }
		public Vector4 GetVector(string n) { return Get(n, Vector4.zero); }
		public void SetMatrix(string n, Matrix4x4 m) { m_Values[n] = m; }
		public void SetTexture(string n, Texture t) { m_Values[n] = t; }
		public void SetTexture(int id, Texture t) { m_Values[N(id)] = t; }
		public Texture GetTexture(string n) { return Get<Texture>(n, null); }
		public Texture GetTexture(int id) { return Get<Texture>(N(id), null); }
		public void SetTextureOffset(string n, Vector2 v) { m_Values[n + "_ST_o"] = v; }
		public Vector2 GetTextureOffset(string n) { return Get(n + "_ST_o", Vector2.zero); }
		public void SetTextureScale(string n, Vector2 v) { m_Values[n + "_ST_s"] = v; }
		public Vector2 GetTextureScale(string n) { return Get(n + "_ST_s", Vector2.one); }
		public void EnableKeyword(string k) { m_Keywords.Add(k); }
		public void DisableKeyword(string k) { m_Keywords.Remove(k); }
		public bool IsKeywordEnabled(string k) { return m_Keywords.Contains(k); }
		public void CopyPropertiesFromMaterial(Material m) { foreach (var kv in m.m_Values) m_Values[kv.Key] = kv.Value; }
		public bool SetPass(int pass) { return true; }
	}

	// Holds its geometry; draws nothing.
	public sealed class Mesh : Object
	{
		public Mesh() { name = ""; }
		public Vector3[] vertices { get; set; } = new Vector3[0];
		public Vector3[] normals { get; set; } = new Vector3[0];
		public Vector4[] tangents { get; set; } = new Vector4[0];
		public Vector2[] uv { get; set; } = new Vector2[0];
		public Vector2[] uv2 { get; set; } = new Vector2[0];
		public Color[] colors { get; set; } = new Color[0];
		public Color32[] colors32 { get; set; } = new Color32[0];
		public int[] triangles { get; set; } = new int[0];
		public int vertexCount { get { return vertices.Length; } }
		public int subMeshCount { get; set; } = 1;
		public Bounds bounds { get; set; }
		public bool isReadable { get { return true; } }
		public void Clear() { Clear(true); }
		public void Clear(bool keepVertexLayout) { vertices = new Vector3[0]; normals = new Vector3[0]; uv = new Vector2[0]; uv2 = new Vector2[0]; colors = new Color[0]; colors32 = new Color32[0]; triangles = new int[0]; tangents = new Vector4[0]; }
		public void RecalculateBounds()
		{
			if (vertices.Length == 0) { bounds = new Bounds(); return; }
			var b = new Bounds(vertices[0], Vector3.zero);
			foreach (var v in vertices) b.Encapsulate(v);
			bounds = b;
		}
		public void RecalculateNormals() { normals = new Vector3[vertices.Length]; }
		public void MarkDynamic() { }
		public void Optimize() { }
		public string[] blendShapeNamesList = new string[0];
		public int blendShapeCount { get { return blendShapeNamesList.Length; } }
		public int GetBlendShapeIndex(string blendShapeName) { return Array.IndexOf(blendShapeNamesList, blendShapeName); }
		public string GetBlendShapeName(int index) { return blendShapeNamesList[index]; }
		// Joins the instances' geometry into this mesh (one submesh), each moved by its matrix when useMatrices.
		public void CombineMeshes(CombineInstance[] combine, bool mergeSubMeshes = true, bool useMatrices = true)
		{
			var v = new List<Vector3>(); var n = new List<Vector3>(); var u = new List<Vector2>(); var u2 = new List<Vector2>(); var c = new List<Color>(); var t = new List<int>();
			foreach (var ci in combine)
			{
				var m = ci.mesh; if (m == null) continue;
				var mat = useMatrices ? ci.transform : Matrix4x4.identity;
				int offset = v.Count;
				v.AddRange(m.vertices.Select(p => mat.MultiplyPoint3x4(p)));
				n.AddRange(m.normals.Length == m.vertexCount ? m.normals.Select(d => mat.MultiplyVector(d).normalized) : new Vector3[m.vertexCount]);
				u.AddRange(m.uv.Length == m.vertexCount ? m.uv : new Vector2[m.vertexCount]);
				u2.AddRange(m.uv2.Length == m.vertexCount ? m.uv2 : new Vector2[m.vertexCount]);
				c.AddRange(m.colors.Length == m.vertexCount ? m.colors : Enumerable.Repeat(Color.white, m.vertexCount));
				t.AddRange(m.triangles.Select(i => i + offset));
			}
			vertices = v.ToArray(); normals = n.ToArray(); uv = u.ToArray(); uv2 = u2.ToArray(); colors = c.ToArray(); triangles = t.ToArray(); subMeshCount = 1;
			RecalculateBounds();
		}
		public int[] GetTriangles(int submesh) { return triangles; }
		public void SetTriangles(int[] t, int submesh) { triangles = t; }
		public int[] GetIndices(int submesh) { return triangles; }
		public void SetVertices(List<Vector3> v) { vertices = v.ToArray(); }
		public void SetUVs(int channel, List<Vector2> u) { if (channel == 0) uv = u.ToArray(); else uv2 = u.ToArray(); }
		public void SetColors(List<Color> c) { colors = c.ToArray(); }
		public void SetTriangles(List<int> t, int submesh) { triangles = t.ToArray(); }
	}

	// Blank stand-ins for assets that are not there.
	internal static class Placeholders
	{
		// A blank object of the asked type: a placeholder prefab for GameObject, a component on one, an empty asset otherwise.
		internal static Object Make(Type type, string name)
		{
			if (type == null || type == typeof(Object)) type = ByExtension(name);
			if (type == typeof(GameObject)) return GameObject.Placeholder(System.IO.Path.GetFileNameWithoutExtension(name), true);
			if (typeof(Component).IsAssignableFrom(type)) return type.IsAbstract ? null : GameObject.Placeholder(name, true).GetComponent(type);
			if (type == typeof(Texture) || type == typeof(Texture2D)) return new Texture2D(1, 1) { name = name };
			if (type == typeof(Sprite)) return Sprite.Create(new Texture2D(1, 1) { name = name }, new Rect(0, 0, 1, 1), new Vector2(0.5f, 0.5f));
			if (type == typeof(Material)) return new Material(Shader.Find("Standard")) { name = name };
			if (type == typeof(TextAsset)) return new TextAsset("") { name = name };
			if (typeof(ScriptableObject).IsAssignableFrom(type)) { var so = ScriptableObject.CreateInstance(type); so.name = name; return so; }
			if (type.IsAbstract) return null;
			var o = (Object)Cloner.New(type);
			o.name = name;
			return o;
		}

		// An asset asked for without a type is taken for what its file name says (a prefab when it says nothing).
		static Type ByExtension(string name)
		{
			switch (System.IO.Path.GetExtension(name ?? "").ToLowerInvariant())
			{
				case ".txt": case ".xml": case ".json": case ".bytes": case ".csv": return typeof(TextAsset);
				case ".png": case ".jpg": case ".jpeg": case ".tga": case ".psd": return typeof(Texture2D);
				case ".mat": return typeof(Material);
				default: return typeof(GameObject);
			}
		}

		static int s_Budget, s_Nesting;
		// Fills a new component's serialized fields of object types (and arrays/lists of them) with blank placeholders,
		// four game objects deep at most.
		internal static void Fill(Component c)
		{
			if (s_Nesting == 0) s_Budget = 2000;
			s_Nesting++;
			try { FillFields(c, c.transform, s_Nesting - 1); }
			finally { s_Nesting--; }
		}
		static void FillFields(object target, Transform under, int depth)
		{
			foreach (var f in Cloner.SerializedFields(target.GetType()))
			{
				var v = f.GetValue(target);
				var t = f.FieldType;
				if (t == typeof(string)) { if (v == null) f.SetValue(target, ""); }
				else if (typeof(Object).IsAssignableFrom(t)) { if (Object.IsNull(v as Object)) f.SetValue(target, Blank(t, f.Name, under, depth)); }
				else if (t.IsArray)
				{
					var et = t.GetElementType();
					if (v != null && ((Array)v).Length > 0) continue;
					var a = Array.CreateInstance(et, typeof(Object).IsAssignableFrom(et) ? 1 : 0);
					if (a.Length == 1) a.SetValue(Blank(et, f.Name, under, depth), 0);
					f.SetValue(target, a);
				}
				else if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>))
				{
					var l = (IList)(v ?? Activator.CreateInstance(t));
					var et = t.GetGenericArguments()[0];
					if (l.Count == 0 && typeof(Object).IsAssignableFrom(et)) l.Add(Blank(et, f.Name, under, depth));
					f.SetValue(target, l);
				}
				else if (!t.IsValueType && !t.IsAbstract && depth < 4)
				{
					if (v == null) { v = Cloner.New(t); f.SetValue(target, v); }
					FillFields(v, under, depth + 1);
				}
			}
		}
		static Object Blank(Type t, string name, Transform under, int depth)
		{
			if (depth >= 4 || --s_Budget <= 0 || t.IsAbstract) return null;
			if (t == typeof(GameObject) || typeof(Component).IsAssignableFrom(t))
			{
				var g = GameObject.Placeholder(name);
				if (under != null && under.gameObject.m_Transform is RectTransform) g.EnsureRect();
				g.transform.SetParentRaw(under);
				if (t == typeof(GameObject)) return g;
				var c = g.GetComponent(t);
				return c;
			}
			return Make(t, name);
		}
	}

	public class TextAsset : Object
	{
		readonly string m_Text;
		readonly byte[] m_Bytes;
		public TextAsset() : this("") { }
		public TextAsset(string text) { m_Text = text ?? ""; m_Bytes = System.Text.Encoding.UTF8.GetBytes(m_Text); }
		internal TextAsset(byte[] bytes) { m_Bytes = bytes; m_Text = System.Text.Encoding.UTF8.GetString(bytes); }
		public string text { get { return m_Text; } }
		public byte[] bytes { get { return m_Bytes; } }
		public override string ToString() { return m_Text; }
	}

	public class ResourceRequest : AsyncOperation
	{
		internal Object m_Asset;
		public Object asset { get { return m_Asset; } }
	}

	// No asset is packed with this program: a load of a given type answers a blank placeholder of that
	// type; a load that names no type (or just Object) finds nothing.
	public static class Resources
	{
		static readonly Dictionary<(string, Type), Object> s_Loaded = new Dictionary<(string, Type), Object>();
		public static Object Load(string path) { return null; }
		public static T Load<T>(string path) where T : Object { return (T)Load(path, typeof(T)); }
		public static Object Load(string path, Type systemTypeInstance)
		{
			if (systemTypeInstance == null || systemTypeInstance == typeof(Object)) return null;
			var key = (path, systemTypeInstance);
			if (s_Loaded.TryGetValue(key, out var o) && o) return o;
			return s_Loaded[key] = Placeholders.Make(systemTypeInstance, System.IO.Path.GetFileName(path ?? ""));
		}
		public static ResourceRequest LoadAsync(string path) { return new ResourceRequest(); }
		public static ResourceRequest LoadAsync<T>(string path) where T : Object { return LoadAsync(path, typeof(T)); }
		public static ResourceRequest LoadAsync(string path, Type type) { return new ResourceRequest { m_Asset = Load(path, type) }; }
		public static Object[] LoadAll(string path) { return new Object[0]; }
		public static T[] LoadAll<T>(string path) where T : Object { return new T[0]; }
		public static Object[] LoadAll(string path, Type systemTypeInstance) { return new Object[0]; }
		public static Object[] FindObjectsOfTypeAll(Type type) { return Object.FindObjectsOfType(type); }
		public static T[] FindObjectsOfTypeAll<T>() where T : Object { return Object.FindObjectsOfType<T>(); }
		public static void UnloadAsset(Object assetToUnload) { }
		public static AsyncOperation UnloadUnusedAssets() { return new AsyncOperation(); }
	}
}
