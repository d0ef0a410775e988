// The engine's stand-in: Toggle (isOn fires onValueChanged) and ToggleGroup (keeps one toggle of the group on).
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
	public class Toggle : Selectable, IPointerClickHandler
	{
		[Serializable] public class ToggleEvent : UnityEvent<bool> { }
		[SerializeField] bool m_IsOn;
		[SerializeField] ToggleGroup m_Group;
		ToggleEvent m_OnValueChanged = new ToggleEvent();
		public ToggleEvent onValueChanged { get { return m_OnValueChanged; } set { m_OnValueChanged = value; } }

		public ToggleGroup group
		{
			get { return m_Group; }
			set { if (m_Group != null) m_Group.m_Toggles.Remove(this); m_Group = value; if (value != null && IsActive()) value.Register(this); }
		}

		public bool isOn
		{
			get { return m_IsOn; }
			set
			{
				// Within a group that allows no switch-off, the one toggle on stays on.
				if (!value && m_IsOn && m_Group != null && !m_Group.allowSwitchOff && IsActive()) return;
				Set(value);
			}
		}

		internal void Set(bool value)
		{
			if (m_IsOn == value) return;
			m_IsOn = value;
			if (value && m_Group != null && IsActive()) m_Group.NotifyToggleOn(this);
			m_OnValueChanged.Invoke(value);
		}

		protected override void OnEnable() { if (m_Group != null) m_Group.Register(this); }
		protected override void OnDisable() { if (m_Group != null) m_Group.m_Toggles.Remove(this); }

		public virtual void OnPointerClick(PointerEventData eventData)
		{
			if (eventData.button != PointerEventData.InputButton.Left || !IsActive() || !interactable) return;
			isOn = !isOn;
		}
	}

	public class ToggleGroup : UIBehaviour
	{
		[SerializeField] bool m_AllowSwitchOff;
		internal readonly List<Toggle> m_Toggles = new List<Toggle>();
		public bool allowSwitchOff { get { return m_AllowSwitchOff; } set { m_AllowSwitchOff = value; } }

		internal void Register(Toggle toggle)
		{
			if (!m_Toggles.Contains(toggle)) m_Toggles.Add(toggle);
			if (toggle.isOn) NotifyToggleOn(toggle);
		}

		// Turns every other toggle of the group off.
		public void NotifyToggleOn(Toggle toggle)
		{
			foreach (var t in m_Toggles.ToArray()) if (t != toggle) t.Set(false);
		}
	}
}
