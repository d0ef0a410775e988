// The engine's stand-in: GameObject, the holder of components, with the hierarchy, activation and placeholders.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public sealed class GameObject : Object
	{
		internal static readonly List<GameObject> s_All = new List<GameObject>();
		internal readonly List<Component> m_Components = new List<Component>();
		internal Transform m_Transform;
		internal bool m_ActiveSelf = true;
		internal bool m_Placeholder, m_DontDestroyOnLoad;
		// A prefab asset: not in the scene, its behaviours not woken; Instantiate makes a live copy.
		internal bool m_Asset;
		// The frame it was made in (loaded, copied, or made as a field's blank), or, for a blank, last given a game's script.
		internal int m_Frame = Time.frameCount;

		public GameObject() : this("New Game Object") { }
		public GameObject(string name) : this(name, false) { }
		public GameObject(string name, params Type[] components) : this(name, components.Contains(typeof(RectTransform)))
		{
			foreach (var t in components) AddComponent(t);
		}
		internal GameObject(string name, bool rect)
		{
			this.name = name;
			m_Transform = rect ? new RectTransform() : new Transform();
			m_Transform.Init(this);
			m_Components.Add(m_Transform);
			s_All.Add(this);
		}
		// A blank stand-in for a missing prefab or object: GetComponent<T>() builds the asked component (see there). Its
		// transform is a RectTransform, which serves a screen's prefab as well as a 3D one.
		internal static GameObject Placeholder(string name, bool asset = false)
		{
			var g = new GameObject(name ?? "Placeholder", true) { m_Placeholder = true, m_Asset = asset };
			if (asset) s_All.Remove(g);
			return g;
		}

		public Transform transform { get { return m_Transform; } }
		public GameObject gameObject { get { return this; } }
		public int layer { get; set; }
		public string tag { get; set; } = "Untagged";
		public bool isStatic { get; set; }
		public bool activeSelf { get { return m_ActiveSelf; } }
		public bool activeInHierarchy { get { return m_ActiveSelf && !m_Destroyed && (m_Transform.m_Parent == null ? !m_Asset : m_Transform.m_Parent.gameObject.activeInHierarchy); } }
		public bool CompareTag(string t) { return tag == t; }

		public void SetActive(bool value)
		{
			if (m_ActiveSelf == value) return;
			m_ActiveSelf = value;
			Wake();
		}
		// Brings every behaviour of the tree in line with its activation: Awake, OnEnable, OnDisable.
		internal void Wake()
		{
			foreach (var c in m_Components.ToArray()) if (c is MonoBehaviour mb) mb.Refresh();
			foreach (var ch in m_Transform.m_Children.ToArray()) ch.gameObject.Wake();
		}

		public T GetComponent<T>() { return (T)(object)GetComponent(typeof(T)); }
		public Component GetComponent(Type type)
		{
			foreach (var c in m_Components) if (type.IsInstanceOfType(c)) return c;
			// A blank builds the asked component, of the kind that the code holding it casts it to (Placeholders.CastTo);
			// not a layout component: nothing of its is laid out. The game's own scripts make a blank what it is (a view,
			// the location, an animal, a weapon): a blank in the scene takes those that the code asks of it in the frame
			// it is made (the code sets up what it has loaded or copied) or first taken for something (a part's
			// connector, asked as its data comes); later it is what it holds, and the code does not make it anything
			// else (the ground that a look ray hits is not made an animal).
			bool game = type.Assembly != typeof(Object).Assembly;
			if (m_Placeholder && typeof(Component).IsAssignableFrom(type) && !type.IsAbstract && !typeof(UI.LayoutGroup).IsAssignableFrom(type) && type != typeof(UI.ContentSizeFitter)
				&& (!game || m_Frame == Time.frameCount || m_Transform.root.gameObject.m_Asset || m_Components.All(c => c.GetType().Assembly == typeof(Object).Assembly)))
			{
				if (game) m_Frame = Time.frameCount;
				return AddComponent(Placeholders.CastTo(this, type));
			}
			return null;
		}
		public Component GetComponent(string type) { return m_Components.FirstOrDefault(c => c.GetType().Name == type || c.GetType().FullName == type); }
		public T[] GetComponents<T>() { return m_Components.OfType<T>().ToArray(); }
		public Component[] GetComponents(Type type) { return m_Components.Where(type.IsInstanceOfType).ToArray(); }
		public void GetComponents<T>(List<T> results) { results.Clear(); results.AddRange(m_Components.OfType<T>()); }

		public T GetComponentInChildren<T>(bool includeInactive = false) { return (T)(object)GetComponentInChildren(typeof(T), includeInactive); }
		public Component GetComponentInChildren(Type type, bool includeInactive = false)
		{
			var found = Tree(includeInactive).SelectMany(g => g.m_Components).FirstOrDefault(type.IsInstanceOfType);
			return found ?? (m_Placeholder ? GetComponent(type) : null);
		}
		public T[] GetComponentsInChildren<T>(bool includeInactive = false) { return Tree(includeInactive).SelectMany(g => g.m_Components).OfType<T>().ToArray(); }
		public void GetComponentsInChildren<T>(bool includeInactive, List<T> results) { results.Clear(); results.AddRange(GetComponentsInChildren<T>(includeInactive)); }
		public void GetComponentsInChildren<T>(List<T> results) { GetComponentsInChildren(false, results); }
		public Component[] GetComponentsInChildren(Type type, bool includeInactive = false) { return Tree(includeInactive).SelectMany(g => g.m_Components).Where(type.IsInstanceOfType).ToArray(); }
		public T GetComponentInParent<T>() { return (T)(object)GetComponentInParent(typeof(T)); }
		public Component GetComponentInParent(Type type)
		{
			var found = Parents(false).SelectMany(g => g.m_Components).FirstOrDefault(type.IsInstanceOfType);
			return found ?? (m_Placeholder ? GetComponent(type) : null);
		}

		internal IEnumerable<GameObject> Tree(bool includeInactive)
		{
			if (!includeInactive && !activeInHierarchy) yield break;
			yield return this;
			foreach (var ch in m_Transform.m_Children.ToArray())
				foreach (var g in ch.gameObject.Tree(includeInactive)) yield return g;
		}
		IEnumerable<GameObject> Parents(bool includeInactive)
		{
			for (var t = m_Transform; t != null; t = t.m_Parent)
				if (includeInactive || t.gameObject.activeInHierarchy) yield return t.gameObject;
		}

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
		public Component AddComponent(Type type)
		{
			if (type == typeof(Transform)) return m_Transform;
			if (type == typeof(RectTransform)) return EnsureRect();
			if (type.IsAbstract || !typeof(Component).IsAssignableFrom(type)) { Debug.LogError("AddComponent: " + type + " cannot be added"); return null; }
			foreach (RequireComponent rc in type.GetCustomAttributes(typeof(RequireComponent), true))
				foreach (var t in new[] { rc.m_Type0, rc.m_Type1, rc.m_Type2 })
					if (t != null && GetComponentNoPlaceholder(t) == null) AddComponent(t);
			var c = (Component)Cloner.New(type);
			c.Init(this);
			m_Components.Add(c);
			if (m_Placeholder) Placeholders.Fill(c);
			if (c is MonoBehaviour mb) mb.Refresh();
			return c;
		}
		Component GetComponentNoPlaceholder(Type t) { return m_Components.FirstOrDefault(t.IsInstanceOfType); }
		internal RectTransform EnsureRect()
		{
			if (m_Transform is RectTransform r) return r;
			r = new RectTransform();
			r.Init(this);
			m_Transform.MoveTo(r);
			m_Components[0] = m_Transform = r;
			return r;
		}

		internal override void OnDestroyObject()
		{
			foreach (var ch in m_Transform.m_Children.ToArray()) DestroyImmediate(ch.gameObject);
			foreach (var c in m_Components.ToArray()) if (c is MonoBehaviour mb) mb.Kill();
			foreach (var c in m_Components) c.m_Destroyed = true;
			m_Transform.SetParentRaw(null);
			s_All.Remove(this);
		}

		public static GameObject Find(string name)
		{
			if (name == null) return null;
			if (name.Contains("/"))
			{
				var parts = name.TrimStart('/').Split(new[] { '/' }, 2);
				foreach (var g in s_All) if (g.m_Transform.m_Parent == null && g.name == parts[0] && g.activeInHierarchy)
					{
						var t = parts.Length > 1 ? g.m_Transform.Find(parts[1]) : g.m_Transform;
						if (t != null && t.gameObject.activeInHierarchy) return t.gameObject;
					}
				return null;
			}
			return s_All.FirstOrDefault(g => g.name == name && g.activeInHierarchy);
		}
		public static GameObject[] FindGameObjectsWithTag(string tag) { return s_All.Where(g => g.tag == tag && g.activeInHierarchy).ToArray(); }
	}

	// Calls, by reflection, the methods of a given name that behaviours declare (private or public).
	internal static class Messages
	{
		static readonly Dictionary<(Type, string), MethodInfo[]> s_Cache = new Dictionary<(Type, string), MethodInfo[]>();
		internal static MethodInfo[] Find(Type type, string name)
		{
			if (s_Cache.TryGetValue((type, name), out var m)) return m;
			var list = new List<MethodInfo>();
			for (var t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
				foreach (var mi in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (mi.Name == name && mi.GetParameters().Length <= 1 && !list.Any(x => x.GetBaseDefinition() == mi.GetBaseDefinition())) list.Add(mi);
			return s_Cache[(type, name)] = list.ToArray();
		}
		internal static bool Has(Type type, string name) { return Find(type, name).Any(m => m.GetParameters().Length == 0); }
		internal static object Call(object target, string name, object arg = null, bool withArg = false)
		{
			foreach (var mi in Find(target.GetType(), name))
			{
				var ps = mi.GetParameters();
				if (ps.Length == 1 && !withArg && arg == null && !ps[0].HasDefaultValue) continue;
				try { return mi.Invoke(target, ps.Length == 0 ? null : new[] { arg ?? (ps[0].HasDefaultValue ? ps[0].DefaultValue : null) }); }
				catch (TargetInvocationException e) { Debug.LogException(e.InnerException); return null; }
			}
			return null;
		}
	}
}
