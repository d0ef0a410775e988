// The engine's stand-in: UnityAction and UnityEvent; AddListener/RemoveListener/Invoke call the listeners for real.
using System;
using System.Collections.Generic;

namespace UnityEngine.Events
{
	public delegate void UnityAction();
	public delegate void UnityAction<T0>(T0 arg0);

	// Runtime listeners only; they are not copied by Instantiate (not serialized).
	[Serializable]
	public abstract class UnityEventBase
	{
		[NonSerialized] internal List<Delegate> m_Calls = new List<Delegate>();
		internal void Add(Delegate call) { if (call != null) m_Calls.Add(call); }
		internal void Remove(Delegate call) { m_Calls.RemoveAll(c => c.Equals(call)); }
		internal Delegate[] Calls() { return m_Calls.ToArray(); }
		public void RemoveAllListeners() { m_Calls.Clear(); }
	}

	[Serializable]
	public class UnityEvent : UnityEventBase
	{
		public void AddListener(UnityAction call) { Add(call); }
		public void RemoveListener(UnityAction call) { Remove(call); }
		public void Invoke() { foreach (UnityAction c in Calls()) c(); }
	}

	[Serializable]
	public class UnityEvent<T0> : UnityEventBase
	{
		public void AddListener(UnityAction<T0> call) { Add(call); }
		public void RemoveListener(UnityAction<T0> call) { Remove(call); }
		public void Invoke(T0 arg0) { foreach (UnityAction<T0> c in Calls()) c(arg0); }
	}
}
