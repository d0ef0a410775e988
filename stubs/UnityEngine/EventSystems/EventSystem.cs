// The engine's stand-in: UIBehaviour, EventSystem and the event data the pointer handlers receive.
using System.Collections.Generic;
using UnityEngine;

namespace UnityEngine.EventSystems
{
	public abstract class UIBehaviour : MonoBehaviour
	{
		protected virtual void OnEnable() { }
		protected virtual void OnDisable() { }
		public virtual bool IsActive() { return isActiveAndEnabled; }
		public bool IsDestroyed() { return this == null; }
	}

	// Nothing is drawn, so no raycast hits a UI object: the pointer is never over one.
	public class EventSystem : UIBehaviour
	{
		static readonly List<EventSystem> s_Systems = new List<EventSystem>();
		public static EventSystem current { get { return s_Systems.Count > 0 ? s_Systems[s_Systems.Count - 1] : null; } }
		public bool IsPointerOverGameObject(int pointerId) { return false; }
		protected override void OnEnable() { s_Systems.Add(this); }
		protected override void OnDisable() { s_Systems.Remove(this); }
	}

	public class BaseEventData
	{
		public BaseEventData(EventSystem eventSystem) { m_EventSystem = eventSystem; }
		readonly EventSystem m_EventSystem;
	}

	public class PointerEventData : BaseEventData
	{
		public enum InputButton { Left = 0, Right = 1, Middle = 2 }
		public PointerEventData(EventSystem eventSystem) : base(eventSystem) { }
		public int pointerId { get; set; } = -1;
		public Vector2 position { get; set; }
		public Vector2 delta { get; set; }
		public InputButton button { get; set; }
	}
}
