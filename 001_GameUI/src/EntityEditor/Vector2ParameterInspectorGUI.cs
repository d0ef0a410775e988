/*
 * Edits a Vector2 field of a component with one text field per axis and a commit button. It
 * follows the same cycle as the Rect inspector: the value is cached, parsed on commit, written by
 * reflection in update and reloaded in changed.
 */
using System;
using System.Reflection;
using EntitySystem;
using UGUI;

namespace EntityEditor
{
	public class Vector2ParameterInspectorGUI : ParameterInspectorGUI
	{
		UGUI_Label m_label;
		UGUI_TextField m_x;
		UGUI_TextField m_y;
		UGUI_Button m_commit;
		UnityEngine.Vector2 m_value;
		bool m_dirty;
		bool m_value_ok;
		public Vector2ParameterInspectorGUI(Component component, FieldInfo f_info):base(component, f_info)
		{
			m_value = (UnityEngine.Vector2)f_info.GetValue(component);
		}
		
		public override void createChildren()
		{
			base.createChildren();
			m_label = new UGUI_Label() {height_mode = UGUI_Component.ESizeMode.eWrap, 
										width_mode = UGUI_Component.ESizeMode.eWrap,
										text = m_f_info.Name};
			addChild(m_label);
			
			m_x = new UGUI_TextField() { height_mode = UGUI_Component.ESizeMode.eWrap,
		 										width = 60f,
												text = m_value.x.ToString()};
			addChild (m_x);
			
			m_y = new UGUI_TextField() { height_mode = UGUI_Component.ESizeMode.eWrap,
		 										width = 60f,
												text = m_value.y.ToString()};
			addChild (m_y);
			
			m_commit =  new UGUI_CommitButton();
			m_commit.addEventListener(UGUI_Event.EType.eClick, (UGUI_Event ev)=>{valueChanged();});
			addChild(m_commit);
		}	
		
		public void valueChanged()
		{
			// A parse failure on either axis leaves m_value_ok false while m_dirty is still set,
			// so update skips the write until a later commit parses cleanly.
			m_value_ok = true;
			try
			{
				
				m_value.x = float.Parse(m_x.text);
				m_value.y = float.Parse(m_y.text);
			}
			catch (Exception)
			{
				m_value_ok = false;
			}
			
			m_dirty = true;
		}
		
		#region ParameterInspectorGUI implementation
		/// <summary>
		/// the given component was saved in the meanwhile. load new value.
		/// </summary>
		public override void changed ()
		{
			base.changed();
			m_value = (UnityEngine.Vector2)m_f_info.GetValue(m_component);
			m_x.text = m_value.x.ToString();
			m_y.text = m_value.y.ToString();
		}
		
		public override bool update()
		{
			// Returns true once per successful commit; both flags are cleared before the write, so
			// repeated calls return false.
			if (m_dirty && m_value_ok)
			{
				m_dirty = false;
				m_value_ok = false;
				m_f_info.SetValue(m_component, m_value);
				return true;
			}
			return false;
		}
		#endregion
	}
}
