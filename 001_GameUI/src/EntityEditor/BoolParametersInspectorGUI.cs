/*
 * Edits one bool field of a component through a checkbox: the commit button copies the checkbox
 * state into m_value and marks it dirty. The next update writes it into the field by reflection
 * and reports true. changed refreshes the checkbox from the field when the component changes
 * elsewhere.
 */
using System;
using System.Reflection;
using EntitySystem;
using UnityEngine;
using Component = EntitySystem.Component;

namespace EntityEditor
{
	public class BoolParametersInspectorGUI : ParameterInspectorGUI
	{
		private UGUI_BoolCheckbox m_checkbox_value;
		private UGUI.UGUI_Button m_commit;

		private bool m_value;
		private bool m_dirty;
		private bool m_value_ok;

		public BoolParametersInspectorGUI(Component component, FieldInfo f_info) : base(component, f_info)
		{
			// The field is read once at construction so the checkbox can start from its current
			// value.
			m_value = (bool)f_info.GetValue(component);
		}

		public override void createChildren()
		{
			base.createChildren();

			m_checkbox_value = new UGUI_BoolCheckbox() { height = 21, width = 160, text = m_f_info.Name};
			addChild(m_checkbox_value);
			m_checkbox_value.current_value = m_value;

			m_commit = new UGUI_CommitButton();
			m_commit.addEventListener(UGUI.UGUI_Event.EType.eClick,
				(UGUI.UGUI_Event ev)=>{valueChanged();});
			addChild(m_commit);
		}

		public void valueChanged()
		{
			m_value_ok = true;
			try
			{
				m_value = m_checkbox_value.current_value;
			}
			catch(Exception)
			{
				m_value_ok = false;
			}
			m_dirty = true;
		}

		public override void changed()
		{
			base.changed();
			m_value = (bool)m_f_info.GetValue(m_component);
			m_checkbox_value.current_value = m_value;
		}

		public override bool update()
		{
			// A dirty but invalid value stays dirty, and update keeps returning true without
			// writing.
			if(m_dirty)
			{
				if(m_value_ok)
				{
					m_dirty = false;
					m_value_ok = false;
					try
					{
						m_f_info.SetValue(m_component, m_value);
					}
					catch(Exception)
					{
						Log.Warning(m_value + " is not valid bool");
						return false;
					}
				}
				return true;				
			}
			return false;
		}
	}
}
