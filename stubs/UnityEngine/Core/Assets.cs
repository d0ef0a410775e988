// The engine's stand-in: assets (ScriptableObject, Texture, Sprite, Material, Shader, Mesh, TextAsset), Resources and blank placeholders.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Reflection.Emit;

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
	public enum TextureWrapMode { Repeat, Clamp, Mirror, MirrorOnce }

	public class Texture : Object
	{
		internal int m_Width = 1, m_Height = 1;
		public int width { get { return m_Width; } }
		public int height { get { return m_Height; } }
		public TextureWrapMode wrapMode { get; set; }
	}

	// Holds its pixels; draws nothing. PNG is read and written for real; of other images only the size is read.
	public class Texture2D : Texture
	{
		Color[] m_Pixels;
		public Texture2D(int width, int height) : this(width, height, TextureFormat.RGBA32, true) { }
		public Texture2D(int width, int height, TextureFormat format, bool mipChain, bool linear = false)
		{
			this.format = format;
			Resize(width, height);
		}
		public TextureFormat format { get; private set; }
		public int mipmapCount { get { return 1; } }
		internal Color GetPixel(int x, int y) { return m_Pixels[Mathf.Clamp(y, 0, m_Height - 1) * m_Width + Mathf.Clamp(x, 0, m_Width - 1)]; }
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
		internal void Resize(int w, int h) { m_Width = Math.Max(1, w); m_Height = Math.Max(1, h); m_Pixels = new Color[m_Width * m_Height]; }
		// Nothing is drawn, so there is no screen to read: the pixels stay as they are.
		public void ReadPixels(Rect source, int destX, int destY, bool recalculateMipMaps = true) { }
		internal bool LoadImage(byte[] data) { return ImageCodec.Decode(this, data); }
		public byte[] EncodeToPNG() { return ImageCodec.EncodePng(this); }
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
	}

	public sealed class Cubemap : Texture
	{
		readonly Dictionary<CubemapFace, Color[]> m_Faces = new Dictionary<CubemapFace, Color[]>();
		public Cubemap(int size, TextureFormat format, bool mipmap) { m_Width = m_Height = size; }
		public void SetPixels(Color[] colors, CubemapFace face) { m_Faces[face] = (Color[])colors.Clone(); }
		public void Apply(bool updateMipmaps = true, bool makeNoLongerReadable = false) { }
	}
	public enum CubemapFace { Unknown = -1, PositiveX, NegativeX, PositiveY, NegativeY, PositiveZ, NegativeZ }

	public enum SpriteMeshType { FullRect, Tight }
	public class Sprite : Object
	{
		public Texture2D texture { get; private set; }
		public Rect rect { get; private set; }
		public Vector4 border { get; private set; }
		public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot) { return Create(texture, rect, pivot, 100f); }
		public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot, float pixelsPerUnit, uint extrude = 0, SpriteMeshType meshType = SpriteMeshType.Tight) { return Create(texture, rect, pivot, pixelsPerUnit, extrude, meshType, Vector4.zero); }
		public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot, float pixelsPerUnit, uint extrude, SpriteMeshType meshType, Vector4 border)
		{
			return new Sprite { texture = texture, rect = rect, border = border, name = texture != null ? texture.name : "" };
		}
	}

	public sealed class Shader : Object
	{
		public static Shader Find(string name) { return new Shader { name = name }; }
		public static void SetGlobalFloat(string name, float value) { }
		public bool isSupported { get { return true; } }
		public static int globalMaximumLOD { get; set; } = int.MaxValue;
	}

	// Holds its shader and property values; draws nothing.
	public class Material : Object
	{
		readonly Dictionary<string, object> m_Values = new Dictionary<string, object>();
		public Material(Shader shader) { this.shader = shader; name = shader != null ? shader.name : ""; }
		public Material(Material source) { shader = source.shader; name = source.name; m_Values = new Dictionary<string, object>(source.m_Values); }
		public Shader shader { get; set; }
		public Color color { get { return Get("_Color", Color.white); } set { SetColor("_Color", value); } }
		public Texture mainTexture { get { return Get<Texture>("_MainTex", null); } set { SetTexture("_MainTex", value); } }
		T Get<T>(string n, T def) { return m_Values.TryGetValue(n, out var v) && v is T t ? t : def; }
		public void SetColor(string n, Color c) { m_Values[n] = c; }
		public void SetFloat(string n, float f) { m_Values[n] = f; }
		public void SetVector(string n, Vector4 v) { m_Values[n] = v; }
		public void SetTexture(string n, Texture t) { m_Values[n] = t; }
		public void SetTextureOffset(string n, Vector2 v) { m_Values[n + "_ST_o"] = v; }
		public Vector2 GetTextureOffset(string n) { return Get(n + "_ST_o", Vector2.zero); }
		public void SetTextureScale(string n, Vector2 v) { m_Values[n + "_ST_s"] = v; }
		public Vector2 GetTextureScale(string n) { return Get(n + "_ST_s", Vector2.one); }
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
		public Color32[] colors32 { get; set; } = new Color32[0];
		public int[] triangles { get; set; } = new int[0];
		public int vertexCount { get { return vertices.Length; } }
		public int subMeshCount { get; set; } = 1;
		public Bounds bounds { get; set; }
		public bool isReadable { get { return true; } }
		public void Clear() { vertices = new Vector3[0]; normals = new Vector3[0]; uv = new Vector2[0]; uv2 = new Vector2[0]; colors32 = new Color32[0]; triangles = new int[0]; tangents = new Vector4[0]; }
		public void RecalculateBounds()
		{
			if (vertices.Length == 0) { bounds = new Bounds(); return; }
			var b = new Bounds(vertices[0], Vector3.zero);
			foreach (var v in vertices) b.Encapsulate(v);
			bounds = b;
		}
		// Each vertex takes the normalized sum of the normals of the triangles it is in.
		public void RecalculateNormals()
		{
			var n = new Vector3[vertices.Length];
			for (int i = 0; i + 2 < triangles.Length; i += 3)
			{
				int a = triangles[i], b = triangles[i + 1], c = triangles[i + 2];
				var f = Vector3.Cross(vertices[b] - vertices[a], vertices[c] - vertices[a]);
				n[a] += f; n[b] += f; n[c] += f;
			}
			normals = n.Select(v => v.normalized).ToArray();
		}
		public void Optimize() { }
		public int[] GetTriangles(int submesh) { return triangles; }
		public void SetTriangles(int[] t, int submesh) { triangles = t; }
		// No blend shape is held, so none is found.
		public int GetBlendShapeIndex(string blendShapeName) { return -1; }
		// Joins the instances' geometry into this mesh (one submesh), each moved by its matrix when useMatrices.
		public void CombineMeshes(CombineInstance[] combine, bool mergeSubMeshes = true, bool useMatrices = true)
		{
			var v = new List<Vector3>(); var n = new List<Vector3>(); var u = new List<Vector2>(); var u2 = new List<Vector2>(); var c = new List<Color32>(); var t = new List<int>();
			foreach (var ci in combine)
			{
				var m = ci.mesh; if (m == null) continue;
				var mat = useMatrices ? ci.transform : Matrix4x4.identity;
				int offset = v.Count, count = m.vertexCount;
				v.AddRange(m.vertices.Select(p => mat.MultiplyPoint3x4(p)));
				n.AddRange(m.normals.Length == count ? m.normals.Select(d => mat.MultiplyVector(d).normalized) : new Vector3[count]);
				u.AddRange(m.uv.Length == count ? m.uv : new Vector2[count]);
				u2.AddRange(m.uv2.Length == count ? m.uv2 : new Vector2[count]);
				c.AddRange(m.colors32.Length == count ? m.colors32 : Enumerable.Repeat((Color32)Color.white, count));
				t.AddRange(m.triangles.Select(i => i + offset));
			}
			vertices = v.ToArray(); normals = n.ToArray(); uv = u.ToArray(); uv2 = u2.ToArray(); colors32 = c.ToArray(); triangles = t.ToArray(); subMeshCount = 1;
			RecalculateBounds();
		}
	}
	public struct CombineInstance
	{
		public Mesh mesh { get; set; }
		public Matrix4x4 transform { get; set; }
	}

	// Blank stand-ins for assets that are not there.
	internal static class Placeholders
	{
		// A blank object of the asked type: a placeholder prefab for GameObject, a component on one, an empty asset otherwise.
		internal static Object Make(Type type, string name)
		{
			if (type == null || type == typeof(Object)) type = ByExtension(name);
			if (type == typeof(GameObject)) return WithLookedUp(GameObject.Placeholder(System.IO.Path.GetFileNameWithoutExtension(name), true));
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
		// Fills a new component's serialized fields of object types (and arrays/lists of them, and those of its nested
		// groups) with blank placeholders, four game objects deep at most, and its blank whole numbers.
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
				// A blank count of the game's own component (a list's columns, its visible rows) is three, as a blank array's.
				else if (t == typeof(int)) { if ((int)v == 0 && target is Component && target.GetType().Assembly != typeof(Object).Assembly) f.SetValue(target, 3); }
				else if (typeof(Object).IsAssignableFrom(t)) { if (Object.IsNull(v as Object)) f.SetValue(target, Blank(t, f.Name, under, depth)); }
				else if (t.IsArray)
				{
					var et = t.GetElementType();
					if (v != null && ((Array)v).Length > 0) continue;
					var a = Array.CreateInstance(et, typeof(Object).IsAssignableFrom(et) ? Slots(f) : 0);
					for (int i = 0; i < a.Length; i++) a.SetValue(Blank(et, f.Name + "[" + i + "]", under, depth), i);
					f.SetValue(target, a);
				}
				else if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>))
				{
					var l = (IList)(v ?? Activator.CreateInstance(t));
					var et = t.GetGenericArguments()[0];
					if (l.Count == 0 && typeof(Object).IsAssignableFrom(et)) for (int i = 0, n = Slots(f); i < n; i++) l.Add(Blank(et, f.Name + "[" + i + "]", under, depth));
					f.SetValue(target, l);
				}
				else if (!t.IsValueType && !t.IsAbstract && depth < 4)
				{
					if (v == null) { v = Cloner.New(t); f.SetValue(target, v); }
					FillFields(v, under, depth + 1);
				}
				// A nested group of the game's own (a serializable struct) is filled in its box, then stored back.
				else if (t.IsValueType && !t.IsPrimitive && !t.IsEnum && t.Assembly != typeof(Object).Assembly && depth < 4)
				{
					FillFields(v, under, depth + 1);
					f.SetValue(target, v);
				}
			}
		}

		// A prefab's array is a fixed set of slots that the code indexes. A blank one holds as many blank slots (named
		// field[0], field[1]...) as the most that the code's ways of indexing it ask, in all its methods: by a number
		// (offers[1]: two; navigationButtons[3]: four), by a variable that a loop holds under a number (i < 4: four), by
		// a counter stepped at each use (rows[i++] seven times: seven), by a variable that holds a number where it is
		// used before the method's first branch (i = 0, offers[i], i++, offers[i]: two), by another variable (the game modes, the perks,
		// the task tiers), three; by a variable that a loop holds under the count of a collection (parts[i] for each
		// of a weapon's parts), as many as the largest number that the code compares a count of that collection's kind
		// with (the parts owned == 6: six), if more than three. An array that the code makes as long as it (new
		// T[stats.Length]) and indexes so asks as many of it. Where the code indexes it in none of these ways, three.
		static readonly Dictionary<Module, Dictionary<int, int>> s_Indexed = new Dictionary<Module, Dictionary<int, int>>();
		static readonly string[] s_Comparisons = { "ceq", "cgt", "clt", "beq", "bne", "bge", "bgt", "ble", "blt" };
		static int Slots(FieldInfo f)
		{
			if (!s_Indexed.TryGetValue(f.Module, out var counts)) s_Indexed[f.Module] = counts = Indexes(f.Module);
			return counts.TryGetValue(f.MetadataToken, out var n) ? n : 3;
		}
		// Reads the module's code for a field loaded, then a number or a variable, then an element (or a list's item) taken.
		static Dictionary<int, int> Indexes(Module module)
		{
			var counts = new Dictionary<int, int>();
			var sizedBy = new Dictionary<int, int>();
			var walked = new Dictionary<int, Type>();
			var compared = new Dictionary<Type, int>();
			foreach (var il in Code(module))
			{
				// A local that a loop holds under a number (i < 4, i <= 3) indexes as many slots; one that a loop holds
				// under a collection's count (i < parts.Count) walks that collection's kind.
				var bounds = new Dictionary<int, int>();
				var walks = new Dictionary<int, Type>();
				var countOf = new Dictionary<int, Type>();
				var ops = Ops(il).ToList();
				int local = -1, bound = -1;
				for (int k = 0; k < ops.Count; k++)
				{
					var (op, operand) = ops[k];
					bool below = op.Name.StartsWith("blt") || op.Name.StartsWith("clt") || op.Name.StartsWith("ble");
					if (bound > 0 && below)
						bounds[local] = Math.Max(bound + (op.Name.StartsWith("ble") ? 1 : 0), bounds.TryGetValue(local, out var b) ? b : 0);
					bound = local >= 0 && bound < 0 && op.Name.StartsWith("ldc.i4") ? Number(op, operand) : -1;
					if (bound < 0) local = Local(op, operand);
					var counted = k > 0 ? Counted(module, ops[k - 1]) : null;
					if (below && counted != null)
					{
						int r = k - 2;
						while (r > 0 && (ops[r].Item1.Name == "ldfld" || ops[r].Item1.Name.StartsWith("call") && Resolve(module, ops[r].Item2)?.Name.StartsWith("get_") == true)) r--;
						if (r > 0 && Local(ops[r - 1].Item1, ops[r - 1].Item2) >= 0) walks[Local(ops[r - 1].Item1, ops[r - 1].Item2)] = counted;
					}
					// A count (or a local that holds one) compared with a number: the parts owned == 6.
					if (counted != null && op.Name.StartsWith("stloc")) countOf[Local(op, operand, "stloc")] = counted;
					if (k >= 2 && s_Comparisons.Any(op.Name.StartsWith) && ops[k - 1].Item1.Name.StartsWith("ldc.i4")
						&& (Counted(module, ops[k - 2]) ?? (countOf.TryGetValue(Local(ops[k - 2].Item1, ops[k - 2].Item2), out var c) ? c : null)) is Type kind)
						compared[kind] = Math.Max(Number(ops[k - 1].Item1, ops[k - 1].Item2), compared.TryGetValue(kind, out var n) ? n : 0);
				}
				int field = 0, number = -1, step = 0;
				Type along = null;
				var seq = new List<(string op, int operand)>();
				var stepped = new Dictionary<int, int>();
				var held = new Dictionary<int, int>();
				foreach (var (op, operand) in ops)
				{
					// Before the first branch each local that is set to a number, or stepped by one, holds a known number.
					if (op.FlowControl == FlowControl.Branch || op.FlowControl == FlowControl.Cond_Branch) held = null;
					int set = Local(op, operand, "stloc"), before = seq.Count;
					if (held != null && set >= 0)
					{
						if (before >= 1 && seq[before - 1].op.StartsWith("ldc.i4")) held[set] = Number(ops[before - 1].Item1, ops[before - 1].Item2);
						else if (before >= 3 && seq[before - 1].op == "add" && seq[before - 2].op == "ldc.i4.1" && Local(ops[before - 3].Item1, ops[before - 3].Item2) == set && held.TryGetValue(set, out var was)) held[set] = was + 1;
						else held.Remove(set);
					}
					if (step == 2 && (op.Name.StartsWith("ldelem") || (op.Name == "callvirt" || op.Name == "call") && ResolvesTo(module, operand, "get_Item")))
					{
						counts[field] = Math.Max(number + 1, counts.TryGetValue(field, out var c) ? c : 0);
						if (along != null) walked[field] = along;
					}
					along = null;
					if (op.Name == "ldfld") { field = operand; step = 1; }
					else if (step == 1 && op.Name.StartsWith("ldc.i4")) { number = Number(op, operand); step = 2; }
					else if (step == 1 && bounds.TryGetValue(Local(op, operand), out var n)) { number = n - 1; step = 2; }
					else if (step == 1 && held != null && held.TryGetValue(Local(op, operand), out var h)) { number = h; step = 2; }
					else if (step == 1 && (Local(op, operand) >= 0 || op.Name.StartsWith("ldarg"))) { number = 2; along = walks.TryGetValue(Local(op, operand), out var t) ? t : null; step = 2; }
					else step = 0;
					seq.Add((op.Name, operand));
					int count = seq.Count;
					if (count >= 7 && seq[count - 7].op == "ldfld" && seq[count - 6].op.StartsWith("ldloc") && seq[count - 5].op == "dup" && seq[count - 4].op == "ldc.i4.1" && seq[count - 3].op == "add" && seq[count - 2].op.StartsWith("stloc") && seq[count - 1].op.StartsWith("ldelem"))
					{
						int f = seq[count - 7].operand;
						stepped[f] = stepped.TryGetValue(f, out var k) ? k + 1 : 1;
						counts[f] = Math.Max(stepped[f], counts.TryGetValue(f, out var c) ? c : 0);
					}
					if (count >= 5 && seq[count - 5].op == "ldfld" && seq[count - 4].op == "ldlen" && seq[count - 2].op == "newarr" && seq[count - 1].op == "stfld")
						sizedBy[seq[count - 1].operand] = seq[count - 5].operand;
				}
			}
			foreach (var walk in walked)
				if (compared.TryGetValue(walk.Value, out var n)) counts[walk.Key] = Math.Max(n, counts[walk.Key]);
			foreach (var link in sizedBy)
				if (counts.TryGetValue(link.Key, out var n)) counts[link.Value] = Math.Max(n, counts.TryGetValue(link.Value, out var c) ? c : 0);
			return counts;
		}
		// The kind of a collection whose count a call takes (List<T>.Count, Enumerable.Count<T>), or null.
		static Type Counted(Module module, (OpCode op, int operand) call)
		{
			var m = call.op.Name.StartsWith("call") ? Resolve(module, call.operand) : null;
			var args = m?.Name == "get_Count" && m.DeclaringType.IsGenericType ? m.DeclaringType.GetGenericArguments() : m?.Name == "Count" && m.IsGenericMethod ? m.GetGenericArguments() : null;
			return args?.Length == 1 ? args[0] : null;
		}
		// A prefab holds the children that the code looks up in it by a fixed name. A blank one holds a blank child for
		// each name that the code passes straight to a child lookup (FindInChildrenCheck("Animal Info"), transform.Find),
		// read once from the code of the assemblies that use the engine; not to GameObject.Find, the scene's own lookup.
		static HashSet<string> s_LookedUp;
		static GameObject WithLookedUp(GameObject g)
		{
			if (s_LookedUp == null)
			{
				s_LookedUp = new HashSet<string>();
				var engine = typeof(Object).Assembly.GetName().Name;
				foreach (var a in AppDomain.CurrentDomain.GetAssemblies().Where(x => x.GetReferencedAssemblies().Any(r => r.Name == engine)))
					foreach (var il in Code(a.ManifestModule))
					{
						string name = null;
						foreach (var (op, operand) in Ops(il))
						{
							var m = name != null && (op.Name == "call" || op.Name == "callvirt") ? Resolve(a.ManifestModule, operand) : null;
							if (m != null && (m.Name.StartsWith("FindInChildren") || m.DeclaringType == typeof(Transform) && (m.Name == "Find" || m.Name == "FindChild")) && !name.Contains("/")) s_LookedUp.Add(name);
							if (op.Name == "ldstr") name = a.ManifestModule.ResolveString(operand);
							else if (!op.Name.StartsWith("ldc.i4")) name = null;
						}
					}
			}
			foreach (var n in s_LookedUp) GameObject.Placeholder(n).transform.SetParentRaw(g.transform);
			return g;
		}

		// The code of each method and constructor of the module.
		static IEnumerable<byte[]> Code(Module module)
		{
			Type[] types;
			try { types = module.GetTypes(); } catch (ReflectionTypeLoadException e) { types = e.Types.Where(x => x != null).ToArray(); }
			return types.SelectMany(Methods).Select(m => m.GetMethodBody()?.GetILAsByteArray());
		}
		// The methods and constructors that a type declares.
		static IEnumerable<MethodBase> Methods(Type type)
		{
			const BindingFlags all = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
			return type.GetMethods(all).Concat<MethodBase>(type.GetConstructors(all));
		}
		static readonly Dictionary<short, OpCode> s_Ops = typeof(OpCodes).GetFields().Select(fi => (OpCode)fi.GetValue(null)).ToDictionary(op => op.Value);
		static IEnumerable<(OpCode, int)> Ops(byte[] il)
		{
			for (int at = 0; il != null && at < il.Length;)
			{
				if (!s_Ops.TryGetValue(il[at] == 0xfe ? (short)(0xfe00 | il[at + 1]) : il[at], out var op)) yield break;
				at += op.Size;
				int size = Size(op.OperandType, il, at);
				yield return (op, op.OperandType == OperandType.ShortInlineI || op.OperandType == OperandType.ShortInlineVar ? (op.OperandType == OperandType.ShortInlineI ? (sbyte)il[at] : il[at]) : op.OperandType == OperandType.InlineVar ? BitConverter.ToUInt16(il, at) : size == 4 ? BitConverter.ToInt32(il, at) : 0);
				at += size;
			}
		}
		static int Number(OpCode op, int operand) { return op.Name == "ldc.i4.m1" ? -1 : op.OperandType == OperandType.InlineNone ? op.Name[7] - '0' : operand; }
		// The local a load reads (ldloc.0..3, ldloc.s, ldloc), or a store writes (kind "stloc"), or -1.
		static int Local(OpCode op, int operand, string kind = "ldloc") { return !op.Name.StartsWith(kind) || op.Name.StartsWith("ldloca") ? -1 : op.OperandType == OperandType.InlineNone ? op.Name[6] - '0' : operand; }
		static bool ResolvesTo(Module module, int token, string name) { return Resolve(module, token)?.Name == name; }
		static MethodBase Resolve(Module module, int token)
		{
			try { return module.ResolveMethod(token); } catch (ArgumentException) { return null; }
		}
		static int Size(OperandType type, byte[] il, int at)
		{
			switch (type)
			{
				case OperandType.InlineNone: return 0;
				case OperandType.ShortInlineBrTarget: case OperandType.ShortInlineI: case OperandType.ShortInlineVar: return 1;
				case OperandType.InlineVar: return 2;
				case OperandType.InlineI8: case OperandType.InlineR: return 8;
				case OperandType.InlineSwitch: return 4 + 4 * BitConverter.ToInt32(il, at);
				default: return 4;
			}
		}

		// A prefab's part is of the kind that the code holding it takes it for: a ranking tab casts its wheel's row
		// (asked as the base RankingSlot) to its own kind of row. A blank asked for a type is built as the subtype that
		// the code of the nearest holder casting to one (a component of a parent, with its base classes) casts to.
		static readonly Dictionary<Type, Type[]> s_Casts = new Dictionary<Type, Type[]>();
		internal static Type CastTo(GameObject g, Type type)
		{
			for (var p = g.transform.parent; p != null && !type.IsSealed; p = p.parent)
				foreach (var c in p.gameObject.m_Components)
				{
					var s = Casts(c.GetType()).FirstOrDefault(x => x != type && type.IsAssignableFrom(x) && !x.IsAbstract);
					if (s != null) return s;
				}
			return type;
		}
		// The types that the code of a component's class and its base classes (not the engine's) casts to.
		static Type[] Casts(Type owner)
		{
			if (s_Casts.TryGetValue(owner, out var found)) return found;
			var casts = new List<Type>();
			for (var t = owner; t != null && t.Assembly != typeof(Object).Assembly; t = t.BaseType)
				foreach (var m in Methods(t))
					foreach (var (op, operand) in Ops(m.GetMethodBody()?.GetILAsByteArray()))
						if (op.Value == OpCodes.Castclass.Value)
							try { casts.Add(t.Module.ResolveType(operand, t.IsGenericType ? t.GetGenericArguments() : null, m.IsGenericMethod ? m.GetGenericArguments() : null)); }
							catch (ArgumentException) { }
			return s_Casts[owner] = casts.ToArray();
		}

		static Object Blank(Type t, string name, Transform under, int depth)
		{
			if (depth >= 4 || --s_Budget <= 0 || t.IsAbstract) return null;
			if (t == typeof(GameObject) || typeof(Component).IsAssignableFrom(t))
			{
				// The field's object sits in a holder of its own, as a prefab nests it in a container: code
				// that hides the object's parent (a badge, a row) hides that holder, not the whole view.
				var holder = GameObject.Placeholder(name + " holder");
				var g = GameObject.Placeholder(name);
				if (under != null && under.gameObject.m_Transform is RectTransform) { holder.EnsureRect(); g.EnsureRect(); }
				holder.transform.SetParentRaw(under);
				g.transform.SetParentRaw(holder.transform);
				if (t == typeof(GameObject)) return g;
				// A field may name a layout component, which a blank does not make when asked.
				return g.GetComponent(t) ?? g.AddComponent(t);
			}
			return Make(t, name);
		}
	}

	public class TextAsset : Object
	{
		readonly string m_Text;
		public TextAsset() : this("") { }
		public TextAsset(string text) { m_Text = text ?? ""; }
		public string text { get { return m_Text; } }
		public override string ToString() { return m_Text; }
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
		public static AsyncOperation UnloadUnusedAssets() { return new AsyncOperation(); }
	}
}
