// The engine's stand-in: Dropdown, holding its options and the chosen index; a change fires onValueChanged.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;

namespace UnityEngine.UI
{
	public class Dropdown : Selectable
	{
		[Serializable]
		public class OptionData
		{
			[SerializeField] string m_Text;
			public OptionData() { }
			public OptionData(string text) { m_Text = text; }
			public string text { get { return m_Text; } set { m_Text = value; } }
		}
		[Serializable] public class DropdownEvent : UnityEvent<int> { }

		[SerializeField] List<OptionData> m_Options = new List<OptionData>();
		[SerializeField] int m_Value;
		DropdownEvent m_OnValueChanged = new DropdownEvent();

		public DropdownEvent onValueChanged { get { return m_OnValueChanged; } set { m_OnValueChanged = value; } }
		public List<OptionData> options { get { return m_Options; } set { m_Options = value; } }
		public int value
		{
			get { return m_Value; }
			set
			{
				int v = Mathf.Clamp(value, 0, Mathf.Max(0, m_Options.Count - 1));
				if (m_Value == v) return;
				m_Value = v;
				m_OnValueChanged.Invoke(v);
			}
		}
		public void ClearOptions() { m_Options.Clear(); m_Value = 0; }
		public void AddOptions(List<string> options) { foreach (var o in options) m_Options.Add(new OptionData(o)); }
	}
}
