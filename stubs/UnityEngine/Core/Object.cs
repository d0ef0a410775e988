// The engine's stand-in: Object, the base of every engine object, with its null semantics, Destroy and Instantiate.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	[Flags] public enum HideFlags { None = 0, HideInHierarchy = 1, HideInInspector = 2, DontSaveInEditor = 4, NotEditable = 8, DontSaveInBuild = 16, DontUnloadUnusedAsset = 32, DontSave = 52, HideAndDontSave = 61 }

	public class Object
	{
		static int s_NextId;
		internal bool m_Destroyed;
		internal bool m_DestroyPending;
		int m_Id = ++s_NextId;
		internal void NewId() { m_Id = ++s_NextId; }
		string m_Name;
		public virtual string name { get { return m_Name; } set { m_Name = value; } }
		public HideFlags hideFlags { get; set; }
		public int GetInstanceID() { return m_Id; }
		public override int GetHashCode() { return m_Id; }
		public override bool Equals(object other) { return other is Object o ? this == o : other == null && IsNull(this); }
		public override string ToString() { return (name ?? "") + " (" + GetType().FullName + ")"; }

		internal static bool IsNull(Object o) { return ReferenceEquals(o, null) || o.m_Destroyed; }
		public static implicit operator bool(Object o) { return !IsNull(o); }
		public static bool operator ==(Object a, Object b)
		{
			bool an = IsNull(a), bn = IsNull(b);
			return an || bn ? an && bn : ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) { return !(a == b); }

		// Destroy: done at the end of the current frame (at once when no frame runs).
		public static void Destroy(Object obj, float t = 0f)
		{
			if (IsNull(obj)) return;
			if (t > 0f) { EngineLoop.After(t, () => Destroy(obj)); return; }
			if (EngineLoop.InFrame) { if (!obj.m_DestroyPending) { obj.m_DestroyPending = true; EngineLoop.s_PendingDestroy.Add(obj); } }
			else DestroyImmediate(obj);
		}
		public static void DestroyObject(Object obj, float t = 0f) { Destroy(obj, t); }
		public static void DestroyImmediate(Object obj, bool allowDestroyingAssets = false)
		{
			if (IsNull(obj) || obj is Transform) return;
			obj.OnDestroyObject();
			obj.m_Destroyed = true;
		}
		internal virtual void OnDestroyObject() { }
		public static void DontDestroyOnLoad(Object target)
		{
			var t = (target as GameObject)?.transform ?? (target as Component)?.transform;
			if (t != null) t.root.gameObject.m_DontDestroyOnLoad = true;
		}

		public static T FindObjectOfType<T>() where T : Object { return (T)FindObjectOfType(typeof(T)); }
		public static Object FindObjectOfType(Type type) { return FindObjectsOfType(type).FirstOrDefault(); }
		public static T[] FindObjectsOfType<T>() where T : Object { return FindObjectsOfType(typeof(T)).Cast<T>().ToArray(); }
		public static Object[] FindObjectsOfType(Type type)
		{
			var res = new List<Object>();
			foreach (var go in GameObject.s_All.ToArray())
			{
				if (!go.activeInHierarchy) continue;
				if (type.IsInstanceOfType(go)) res.Add(go);
				foreach (var c in go.m_Components) if (type.IsInstanceOfType(c) && (!(c is Behaviour b) || b.enabled)) res.Add(c);
			}
			return res.ToArray();
		}

		public static T Instantiate<T>(T original) where T : Object { return (T)Clone(original, null, false, null, null); }
		public static T Instantiate<T>(T original, Transform parent) where T : Object { return (T)Clone(original, parent, false, null, null); }
		public static T Instantiate<T>(T original, Transform parent, bool worldPositionStays) where T : Object { return (T)Clone(original, parent, worldPositionStays, null, null); }
		public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object { return (T)Clone(original, null, true, position, rotation); }
		public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation, Transform parent) where T : Object { return (T)Clone(original, parent, true, position, rotation); }
		public static Object Instantiate(Object original) { return Clone(original, null, false, null, null); }
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) { return Clone(original, null, true, position, rotation); }
		public static Object Instantiate(Object original, Transform parent, bool worldPositionStays = false) { return Clone(original, parent, worldPositionStays, null, null); }

		// A game object (or a component's game object) is copied with its whole hierarchy; other objects field by field.
		static Object Clone(Object original, Transform parent, bool worldStays, Vector3? pos, Quaternion? rot)
		{
			if (IsNull(original)) throw new ArgumentException("The Object you want to instantiate is null.");
			var src = original as GameObject ?? (original as Component)?.gameObject;
			if (src == null) { var o = Cloner.CloneLoose(original); o.name = original.name + "(Clone)"; return o; }
			var g = Cloner.CloneHierarchy(src, t =>
			{
				if (parent != null) t.SetParentRaw(parent, worldStays);
				if (pos.HasValue) { t.position = pos.Value; t.rotation = rot.Value; }
			});
			return original is Component c ? g.m_Components[src.m_Components.IndexOf(c)] : g;
		}
	}

	// Deep copy of a hierarchy: game objects, transforms and components (their serialized fields);
	// references inside the copy point at the copies.
	internal static class Cloner
	{
		const BindingFlags All = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;

		// The serialized fields of a type: public or [SerializeField], not static, readonly, [NonSerialized] or engine-internal.
		internal static IEnumerable<FieldInfo> SerializedFields(Type t)
		{
			for (; t != null && t != typeof(object) && t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component) && t != typeof(Object); t = t.BaseType)
				foreach (var f in t.GetFields(All))
					if (!f.IsInitOnly && !f.IsDefined(typeof(NonSerializedAttribute), false) && (f.IsPublic || f.IsDefined(typeof(SerializeField), true)) && IsSerializable(f.FieldType, 0))
						yield return f;
		}

		internal static bool IsSerializable(Type t, int depth)
		{
			if (t.IsPrimitive || t.IsEnum || t == typeof(string) || typeof(Object).IsAssignableFrom(t)) return true;
			if (depth > 2 || typeof(Delegate).IsAssignableFrom(t) || t.IsInterface || t.IsPointer) return false;
			if (t.IsArray) return t.GetArrayRank() == 1 && IsSerializable(t.GetElementType(), depth + 1);
			if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>)) return IsSerializable(t.GetGenericArguments()[0], depth + 1);
			if (t.Assembly == typeof(object).Assembly || t.IsGenericType || t.IsAbstract) return false;
			return t.IsValueType || t.IsDefined(typeof(SerializableAttribute), false);
		}

		internal static object New(Type t)
		{
			try { return Activator.CreateInstance(t, true); }
			catch (MissingMethodException) { return System.Runtime.CompilerServices.RuntimeHelpers.GetUninitializedObject(t); }
		}

		internal static Object CloneLoose(Object src)
		{
			var dst = (Object)typeof(object).GetMethod("MemberwiseClone", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(src, null);
			dst.NewId();
			CopyEngineFields(src, dst, new Dictionary<Object, Object>());
			return dst;
		}

		// The engine's own objects (namespace UnityEngine) are copied whole: every field they declare, with
		// containers copied and references into the copied hierarchy remapped.
		static void CopyEngineFields(object src, object dst, Dictionary<Object, Object> map)
		{
			for (var t = src.GetType(); t != null && t != typeof(Object); t = t.BaseType)
			{
				if (t.Namespace != "UnityEngine" || t == typeof(Component) || t == typeof(Behaviour) || t == typeof(MonoBehaviour) || t == typeof(Transform)) continue;
				foreach (var f in t.GetFields(All))
				{
					var v = f.GetValue(src);
					if (v is Object o) f.SetValue(dst, map.TryGetValue(o, out var n) ? n : o);
					else if (v is Array || v is IList) f.SetValue(dst, Copy(v, map, 0));
					else if (v is ICollection && v.GetType().IsGenericType) f.SetValue(dst, Activator.CreateInstance(v.GetType(), v));
					else f.SetValue(dst, v);
				}
			}
		}

		internal static GameObject CloneHierarchy(GameObject src, Action<Transform> place)
		{
			var map = new Dictionary<Object, Object>();
			var root = CopyObjects(src, null, map);
			place(root.transform);
			foreach (var kv in map)
				if (kv.Key is Component sc && !(sc is Transform))
				{
					CopyEngineFields(sc, kv.Value, map);
					foreach (var f in SerializedFields(sc.GetType()))
						f.SetValue(kv.Value, Copy(f.GetValue(sc), map, 0));
				}
			root.name = src.name + "(Clone)";
			root.Wake();
			return root;
		}

		static GameObject CopyObjects(GameObject src, Transform parent, Dictionary<Object, Object> map)
		{
			var dst = new GameObject(src.name, src.transform is RectTransform);
			dst.m_Placeholder = src.m_Placeholder;
			dst.m_ActiveSelf = src.m_ActiveSelf;
			dst.tag = src.tag; dst.layer = src.layer;
			map[src] = dst;
			var st = src.transform; var dt = dst.transform;
			map[st] = dt;
			dt.CopyFrom(st);
			if (parent != null) dt.SetParentRaw(parent);
			foreach (var c in src.m_Components)
			{
				if (c is Transform) continue;
				var nc = (Component)New(c.GetType());
				nc.Init(dst);
				if (c is Behaviour b) ((Behaviour)nc).m_Enabled = b.m_Enabled;
				dst.m_Components.Add(nc);
				map[c] = nc;
			}
			foreach (var ch in st.m_Children) CopyObjects(ch.gameObject, dt, map);
			return dst;
		}

		// Unity-like copy of a serialized value: objects remapped, containers and plain serializable classes copied.
		static object Copy(object v, Dictionary<Object, Object> map, int depth)
		{
			if (v == null || v is string || v.GetType().IsPrimitive || v.GetType().IsEnum) return v;
			if (v is Object o) return map.TryGetValue(o, out var n) ? n : o;
			if (depth > 8) return v;
			if (v is Array a)
			{
				var na = (Array)a.Clone();
				for (int i = 0; i < na.Length; i++) na.SetValue(Copy(na.GetValue(i), map, depth + 1), i);
				return na;
			}
			if (v is IList l)
			{
				var nl = (IList)Activator.CreateInstance(v.GetType());
				foreach (var e in l) nl.Add(Copy(e, map, depth + 1));
				return nl;
			}
			if (v.GetType().IsValueType && v.GetType().Assembly == typeof(Object).Assembly) return v;
			var c = v.GetType().IsValueType ? v : New(v.GetType());
			foreach (var f in SerializedFields(v.GetType())) f.SetValue(c, Copy(f.GetValue(v), map, depth + 1));
			return c;
		}
	}
}
