// The engine's stand-in: Component, Behaviour and MonoBehaviour (life called by reflection, coroutines).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Component : Object
	{
		internal GameObject m_GameObject;
		internal virtual void Init(GameObject go) { m_GameObject = go; }
		public GameObject gameObject { get { return m_GameObject; } }
		public Transform transform { get { return m_GameObject?.m_Transform; } }
		public override string name { get { return m_GameObject?.name; } set { if (m_GameObject != null) m_GameObject.name = value; } }
		public bool CompareTag(string t) { return m_GameObject.CompareTag(t); }

		public T GetComponent<T>() { return m_GameObject.GetComponent<T>(); }
		public Component GetComponent(Type type) { return m_GameObject.GetComponent(type); }
		public Component GetComponent(string type) { return m_GameObject.GetComponent(type); }
		public T[] GetComponents<T>() { return m_GameObject.GetComponents<T>(); }
		public Component[] GetComponents(Type type) { return m_GameObject.GetComponents(type); }
		public void GetComponents<T>(List<T> results) { m_GameObject.GetComponents(results); }
		public T[] GetComponentsInChildren<T>(bool includeInactive = false) { return m_GameObject.GetComponentsInChildren<T>(includeInactive); }
		public void GetComponentsInChildren<T>(bool includeInactive, List<T> results) { m_GameObject.GetComponentsInChildren(includeInactive, results); }
		public void GetComponentsInChildren<T>(List<T> results) { m_GameObject.GetComponentsInChildren(results); }
		public Component[] GetComponentsInChildren(Type type, bool includeInactive = false) { return m_GameObject.GetComponentsInChildren(type, includeInactive); }
		public T GetComponentInParent<T>() { return m_GameObject.GetComponentInParent<T>(); }
		public Component GetComponentInParent(Type type) { return m_GameObject.GetComponentInParent(type); }

		internal override void OnDestroyObject()
		{
			if (this is MonoBehaviour mb) mb.Kill();
			m_GameObject?.m_Components.Remove(this);
		}
	}

	public class Behaviour : Component
	{
		internal bool m_Enabled = true;
		public bool enabled
		{
			get { return m_Enabled; }
			set { if (m_Enabled == value) return; m_Enabled = value; (this as MonoBehaviour)?.Refresh(); }
		}
		public bool isActiveAndEnabled { get { return m_Enabled && m_GameObject != null && m_GameObject.activeInHierarchy; } }
	}

	public class MonoBehaviour : Behaviour
	{
		internal static readonly List<MonoBehaviour> s_Live = new List<MonoBehaviour>();
		internal bool m_Awoken, m_OnEnabled, m_Started, m_Dead;
		internal readonly List<Coroutine> m_Coroutines = new List<Coroutine>();

		internal override void Init(GameObject go) { base.Init(go); s_Live.Add(this); }

		// Awake on first activation, then OnEnable/OnDisable as activation and `enabled` change.
		internal void Refresh()
		{
			if (m_Dead || m_GameObject == null) return;
			bool activeGo = m_GameObject.activeInHierarchy;
			if (activeGo && !m_Awoken) { m_Awoken = true; Messages.Call(this, "Awake"); if (m_Dead) return; }
			bool on = activeGo && m_Enabled;
			if (on && !m_OnEnabled) { m_OnEnabled = true; Messages.Call(this, "OnEnable"); }
			else if (!on && m_OnEnabled)
			{
				m_OnEnabled = false;
				Messages.Call(this, "OnDisable");
				if (!activeGo) StopAllCoroutines();
			}
		}
		internal void Kill()
		{
			if (m_Dead) return;
			if (m_OnEnabled) { m_OnEnabled = false; Messages.Call(this, "OnDisable"); }
			m_Dead = true;
			StopAllCoroutines();
			if (m_Awoken) Messages.Call(this, "OnDestroy");
			s_Live.Remove(this);
		}

		public Coroutine StartCoroutine(IEnumerator routine)
		{
			if (routine == null) throw new NullReferenceException("routine is null");
			var co = new Coroutine(this, routine);
			if (m_Dead || m_GameObject == null || !m_GameObject.activeInHierarchy)
			{
				Debug.LogWarning("Coroutine couldn't be started because the game object '" + name + "' is inactive!");
				co.m_Done = true;
				return co;
			}
			m_Coroutines.Add(co);
			co.Step(false);
			return co;
		}
		public Coroutine StartCoroutine(string methodName, object value = null)
		{
			var r = Messages.Call(this, methodName, value, value != null) as IEnumerator;
			if (r == null) return null;
			var co = StartCoroutine(r);
			co.m_Name = methodName;
			return co;
		}
		public void StopCoroutine(IEnumerator routine) { foreach (var c in m_Coroutines.ToArray()) if (c.m_Root == routine) c.Stop(); }
		public void StopCoroutine(Coroutine routine) { routine?.Stop(); }
		public void StopCoroutine(string methodName) { foreach (var c in m_Coroutines.ToArray()) if (c.m_Name == methodName) c.Stop(); }
		public void StopAllCoroutines() { foreach (var c in m_Coroutines.ToArray()) c.Stop(); }

	}
}
