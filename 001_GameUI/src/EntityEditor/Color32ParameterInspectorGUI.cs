/*
 * Edits a Color32 field as four hex text fields, one per channel: commit parses them into m_value,
 * and update writes the color back by reflection only when every channel parsed. changed reloads
 * all four fields from the component.
 */
using System;
using System.Reflection;
using EntitySystem;
using UnityEngine;
using UGUI;
using Component = EntitySystem.Component;

namespace EntityEditor
{
	public class Color32ParameterInspectorGUI : ParameterInspectorGUI
	{
		private UGUI_Label m_label;
		private UGUI_TextField m_text_r;
		private UGUI_TextField m_text_g;
		private UGUI_TextField m_text_b;
		private UGUI_TextField m_text_a;
		private UGUI.UGUI_Button m_commit;


		private Color32 m_value;
		private bool m_dirty;
		private bool m_value_ok;


		public Color32ParameterInspectorGUI(Component component, FieldInfo f_info) : base(component, f_info)
		{
			m_value = (Color32)f_info.GetValue(component);
		}

		public override void createChildren()
		{
			base.createChildren();

			m_label = new UGUI_Label() { height_mode = ESizeMode.eWrap, width_mode = ESizeMode.eWrap, text = m_f_info.Name};
			addChild(m_label);

			// Channels show as uppercase hex without padding, so 10 reads "A" and 255 reads "FF".
			m_text_r = new UGUI_TextField() { height_mode = ESizeMode.eWrap, width = 60.0f, text = m_value.r.ToString("X")};
			addChild(m_text_r);
			m_text_g = new UGUI_TextField() { height_mode = ESizeMode.eWrap, width = 60.0f, text = m_value.g.ToString("X")};
			addChild(m_text_g);
			m_text_b = new UGUI_TextField() { height_mode = ESizeMode.eWrap, width = 60.0f, text = m_value.b.ToString("X")};
			addChild(m_text_b);
			m_text_a = new UGUI_TextField() { height_mode = ESizeMode.eWrap, width = 60.0f, text = m_value.a.ToString("X")};
			addChild(m_text_a);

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
				// Each channel must parse as hex in 0 to 255; "1G" or "100" throws and marks the
				// whole value invalid, though channels parsed before it stay changed in m_value.
				m_value.r = byte.Parse(m_text_r.text, System.Globalization.NumberStyles.HexNumber);
				m_value.g = byte.Parse(m_text_g.text, System.Globalization.NumberStyles.HexNumber);
				m_value.b = byte.Parse(m_text_b.text, System.Globalization.NumberStyles.HexNumber);
				m_value.a = byte.Parse(m_text_a.text, System.Globalization.NumberStyles.HexNumber);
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
			m_value = (Color32)m_f_info.GetValue(m_component);
			m_text_r.text = m_value.r.ToString("X");
			m_text_g.text = m_value.g.ToString("X");
			m_text_b.text = m_value.b.ToString("X");
			m_text_a.text = m_value.a.ToString("X");
		}

		public override bool update()
		{
			// An invalid commit stays dirty but is never written; the next successful commit
			// clears both flags.
			if(m_dirty && m_value_ok)
			{
				m_dirty = false;
				m_value_ok = false;
				// SetValue boxes the struct, so the field receives a copy of m_value.
				m_f_info.SetValue(m_component, m_value);
				return true;
			}
			return false;
		}
	}
}
