/*
 * Edits a Rect field of a component through four text fields for x, y, width and height, plus a
 * commit button. The constructor caches the field's current value, and createChildren builds the
 * widgets from that cache. A commit click parses the fields into the cache and marks it dirty, and
 * update later writes it back to the component through reflection and reports whether it did.
 * changed reloads the cache and the text when the component was saved elsewhere.
 */
using System;
using System.Reflection;
using EntitySystem;
using UGUI;

namespace EntityEditor
{
	public class RectParametersInspectorGUI : ParameterInspectorGUI
	{
		UGUI_Label m_label;
		UGUI_TextField m_text_x;
		UGUI_TextField m_text_y;
		UGUI_TextField m_text_w;
		UGUI_TextField m_text_h;
		UGUI_Button m_commit;
		UnityEngine.Rect m_value;
		bool m_dirty;
		bool m_value_ok;
		public RectParametersInspectorGUI(Component component, FieldInfo f_info):base(component, f_info)
		{
			m_value = (UnityEngine.Rect)f_info.GetValue(component);
		}
		
		public override void createChildren()
		{
			base.createChildren();
			m_label = new UGUI_Label() {height_mode = UGUI_Component.ESizeMode.eWrap, 
										width_mode = UGUI_Component.ESizeMode.eWrap,
										text = m_f_info.Name};
			addChild(m_label);
			
			m_text_x = new UGUI_TextField() { height_mode = UGUI_Component.ESizeMode.eWrap,
		 										width = 60f,
												text = m_value.x.ToString("F")};
			addChild (m_text_x);
			
			m_text_y = new UGUI_TextField() { height_mode = UGUI_Component.ESizeMode.eWrap,
		 										width = 60f,
												text = m_value.y.ToString("F")};
			addChild (m_text_y);
			
			m_text_w = new UGUI_TextField() { height_mode = UGUI_Component.ESizeMode.eWrap,
		 										width = 60f,
												text = m_value.width.ToString("F")};
			addChild (m_text_w);	
			
			m_text_h = new UGUI_TextField() { height_mode = UGUI_Component.ESizeMode.eWrap,
		 										width = 60f,
												text = m_value.height.ToString("F")};
			addChild (m_text_h);							
			
			m_commit =  new UGUI_CommitButton();
			m_commit.addEventListener(UGUI_Event.EType.eClick, (UGUI_Event ev)=>{valueChanged();});
			addChild(m_commit);
		}	
		
		public void valueChanged()
		{
			// All four parses share one try, so a height text of "abc" leaves m_value_ok false;
			// m_dirty is still set, but update will not write.
			m_value_ok = true;
			try
			{
				
				m_value.x = float.Parse(m_text_x.text);
				m_value.y = float.Parse(m_text_y.text);
				m_value.width = float.Parse(m_text_w.text);
				m_value.height = float.Parse(m_text_h.text);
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
			// Needs createChildren to have run first, since it writes into the text fields that
			// method created.
			m_value = (UnityEngine.Rect)m_f_info.GetValue(m_component);
			m_text_x.text = m_value.x.ToString("F");
			m_text_y.text = m_value.y.ToString("F");
			m_text_w.text = m_value.width.ToString("F");
			m_text_h.text = m_value.height.ToString("F");
		}
		
		public override bool update()
		{
			// Writes only after a commit whose text all parsed. Both flags are cleared, so true
			// comes back once per successful commit and later calls return false until the button
			// is clicked again.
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
