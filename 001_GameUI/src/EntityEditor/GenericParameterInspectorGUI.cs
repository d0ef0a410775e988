using System;
using System.Globalization;
using System.Reflection;
using EntitySystem;
using UGUI;
using Component = EntitySystem.Component;

namespace EntityEditor
{
	/// <summary>
	/// Edits a field of any other type as text: a string as it is, a number or other convertible
	/// value parsed from the text. A field whose type cannot be made from text is shown only.
	/// The value is written back only after Commit and a successful parse.
	/// </summary>
	public class GenericParameterInspectorGUI : ParameterInspectorGUI
	{
		UGUI_Label m_label;
		UGUI_TextField m_text;
		UGUI_Button m_commit;
		object m_value;
		bool m_dirty;
		bool m_value_ok;

		public GenericParameterInspectorGUI(Component component, FieldInfo f_info) : base(component, f_info)
		{
			m_value = f_info.GetValue(component);
		}

		bool editable
		{
			get { return m_f_info.FieldType == typeof(string) || typeof(IConvertible).IsAssignableFrom(m_f_info.FieldType); }
		}

		public override void createChildren()
		{
			base.createChildren();
			m_label = new UGUI_Label() { height_mode = ESizeMode.eWrap, width_mode = ESizeMode.eWrap, text = m_f_info.Name };
			addChild(m_label);

			m_text = new UGUI_TextField() { height_mode = ESizeMode.eWrap, width = 180f, text = valueToText(m_value) };
			addChild(m_text);

			if (editable)
			{
				m_commit = new UGUI_CommitButton();
				m_commit.addEventListener(UGUI_Event.EType.eClick, (UGUI_Event ev) => { valueChanged(); });
				addChild(m_commit);
			}
		}

		static string valueToText(object value)
		{
			if (value == null)
			{
				return string.Empty;
			}
			IConvertible convertible = value as IConvertible;
			return convertible != null ? convertible.ToString(CultureInfo.InvariantCulture) : value.ToString();
		}

		public void valueChanged()
		{
			m_value_ok = true;
			try
			{
				m_value = Convert.ChangeType(m_text.text, m_f_info.FieldType, CultureInfo.InvariantCulture);
			}
			catch (Exception)
			{
				m_value_ok = false;
			}
			m_dirty = true;
		}

		public override void changed()
		{
			base.changed();
			m_value = m_f_info.GetValue(m_component);
			m_text.text = valueToText(m_value);
		}

		public override bool update()
		{
			if (m_dirty && m_value_ok)
			{
				m_dirty = false;
				m_value_ok = false;
				m_f_info.SetValue(m_component, m_value);
				return true;
			}
			return false;
		}
	}
}
