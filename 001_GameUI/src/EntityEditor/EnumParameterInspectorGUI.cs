using System;
using System.Reflection;
using EntitySystem;
using UGUI;
using Component = EntitySystem.Component;

namespace EntityEditor
{
	/// <summary>
	/// Edits an enum field by choosing one of its names from a drop-down list; the choice is
	/// written back only after Commit.
	/// </summary>
	public class EnumParameterInspectorGUI : ParameterInspectorGUI
	{
		UGUI_Label m_label;
		UGUI_DropDownList m_list;
		UGUI_Button m_commit;
		int m_value;
		bool m_dirty;

		public EnumParameterInspectorGUI(Component component, FieldInfo f_info) : base(component, f_info)
		{
			m_value = Convert.ToInt32(f_info.GetValue(component));
		}

		public override void createChildren()
		{
			base.createChildren();
			m_label = new UGUI_Label() { height_mode = ESizeMode.eWrap, width_mode = ESizeMode.eWrap, text = m_f_info.Name };
			addChild(m_label);

			m_list = new UGUI_DropDownList() { width = 180f, height_mode = ESizeMode.eWrap };
			addChild(m_list);
			foreach (object v in Enum.GetValues(m_f_info.FieldType))
			{
				m_list.addEnum(Convert.ToInt32(v), Enum.GetName(m_f_info.FieldType, v));
			}
			m_list.setEnumValue(m_value);

			m_commit = new UGUI_CommitButton();
			m_commit.addEventListener(UGUI_Event.EType.eClick, (UGUI_Event ev) => { valueChanged(); });
			addChild(m_commit);
		}

		public void valueChanged()
		{
			m_value = m_list.enum_value;
			m_dirty = true;
		}

		public override void changed()
		{
			base.changed();
			m_value = Convert.ToInt32(m_f_info.GetValue(m_component));
			m_list.setEnumValue(m_value);
		}

		public override bool update()
		{
			if (m_dirty)
			{
				m_dirty = false;
				m_f_info.SetValue(m_component, Enum.ToObject(m_f_info.FieldType, m_value));
				return true;
			}
			return false;
		}
	}
}
