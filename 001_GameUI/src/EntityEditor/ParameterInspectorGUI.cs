using System;
using System.Reflection;
using EntitySystem;
using UGUI;
using Component = EntitySystem.Component;

namespace EntityEditor
{
	/// <summary>
	/// One row of a component inspector: edits one field of the component. changed() reloads the
	/// row from the component after it was saved elsewhere; update() writes a committed edit into
	/// the component and tells whether it did.
	/// </summary>
	public abstract class ParameterInspectorGUI : UGUI_HBox
	{
		protected Component m_component;
		protected FieldInfo m_f_info;

		public ParameterInspectorGUI(Component component, FieldInfo f_info)
		{
			m_component = component;
			m_f_info = f_info;
			width_mode = ESizeMode.ePercentage;
			percent_width = 100.0f;
			height_mode = ESizeMode.eWrap;
			gaps = 4.0f;
		}

		public virtual void changed()
		{
		}

		public abstract bool update();
	}
}
