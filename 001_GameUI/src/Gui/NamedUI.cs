using System.Collections.Generic;
using UnityEngine;

namespace Gui
{
	/// <summary>
	/// Gives a GUI object a name by which tutorials find it: customName when set, else the
	/// object's name. Only enabled components can be found.
	/// </summary>
	public class NamedUI : MonoBehaviour
	{
		private static List<NamedUI> m_enabled = new List<NamedUI>();

		public string customName;

		public string uiName
		{
			get { return string.IsNullOrEmpty(customName) ? gameObject.name : customName; }
		}

		void OnEnable()
		{
			m_enabled.Add(this);
		}

		void OnDisable()
		{
			m_enabled.Remove(this);
		}

		/// <summary>
		/// The enabled components of that name, in the order they were enabled.
		/// </summary>
		public static List<NamedUI> findUIByName(string name)
		{
			return m_enabled.FindAll(ui => ui != null && ui.uiName == name);
		}
	}
}
