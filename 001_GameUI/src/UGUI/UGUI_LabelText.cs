/*
 * Pairs a label on 40 percent of the width with a text field on the other 60 percent, both 20
 * high, in a horizontal box. label_text and text_text are stored, flagged and pushed to the
 * children in commitProperties. Edits in the field flow back through onTextChange, which updates
 * text_text and dispatches the value again from this component.
 */
using UnityEngine;

namespace UGUI
{
	public class UGUI_LabelText : UGUI_HBox
	{
		// ----------------------------------------------
		public UGUI_Label		m_label;           
		public UGUI_TextField	m_text_field;

		private bool 			m_label_dirty;
		private bool			m_text_dirty;
		private string 			m_label_text = string.Empty;
		private string			m_text_text = string.Empty;
		// ----------------------------------------------
		public UGUI_LabelText()
		{

		}
		// ----------------------------------------------
		public string label_text
		{
			get { return m_label_text; }
			set {
				if(m_label_text != value) {
					m_label_dirty = true;
					m_label_text = value;
					
					invalidateProperties();
				}
			}
		}
		// ----------------------------------------------
		public string text_text
		{
			get { return m_text_text; }
			set {
				if(m_text_text != value) {
					m_text_dirty = true;
					m_text_text = value;
					
					invalidateProperties();
				}
			}
		}
		// ----------------------------------------------
		public override void createChildren()
		{
			m_label = new UGUI_Label()
			{
				text = label_text,
					percent_width = 40.0f,
					height = 20.0f
			};
			addChild(m_label);
			
			m_text_field = new UGUI_TextField()
			{
				text = text_text,
					percent_width = 60.0f,
					height = 20.0f
			};
			addChild(m_text_field);	
			
			m_text_field.addEventListener(UGUI_Event.EType.eValueString, onTextChange);
		}
		// ----------------------------------------------
		public override void commitProperties()
		{
			base.commitProperties();
			
			// Relies on createChildren having run, as the children are used without null checks.
			if(m_text_dirty) {
				m_text_dirty = false;
				m_text_field.text = m_text_text;
			}
			if(m_label_dirty) {
				m_label_dirty = false;
				m_label.text = m_label_text;
			}
		}
		// ----------------------------------------------
		private void onTextChange(UGUI_Event ugui_event)
		{
			// Writes the field directly, without the dirty flag, so commitProperties does not push
			// the same value back. An event is dispatched only on a real change.
			if(m_text_text != m_text_field.text) {
				m_text_text = m_text_field.text;
				dispatchEvent(new UGUI_EventValueString(this, m_text_text));
			}
		}
	};
};
