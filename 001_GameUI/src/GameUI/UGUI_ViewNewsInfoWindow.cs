/*
 * Extends the base news window with five text properties and one click callback, which feed its
 * inherited labels and action button. Each setter stores a value only when it differs, raises its
 * own dirty flag and calls invalidateProperties. commitProperties then writes just the flagged
 * values into the matching child and clears their flags. The action button starts hidden and
 * becomes visible only once a callback is committed.
 */
using UnityEngine;


namespace GameUI
{
	public class UGUI_ViewNewsInfoWindow: UGUI_NewsInfoWindow
	{
		/// <summary>
		/// The text fields start null, so assigning null before any other value counts as no change
		/// and leaves the base window's label text as it is.
		/// </summary>
		string m_main_header_label_text;
		bool m_dirty_main_header_label_text = false;
		
		string m_header1_label_text;
		bool m_dirty_header1_label_text = false;
		
		string m_header2_label_text;
		bool m_dirty_header2_label_text = false;
		
		string m_desc_label_text;
		bool m_dirty_desc_label_text = false;
				
		string m_action_button_text;
		bool m_dirty_action_button_text = false;
		
		/// <summary>
		/// The setter's != compares delegates by target and method, so a new delegate for the same
		/// handler is not treated as a change.
		/// </summary>
		UGUI.UGUI_OnEvent m_onClickCallback = null;
		bool m_dirtyOnClickCallback = false;
		
		public string main_header_label_text
		{
			get { return m_main_header_label_text; }
			set
			{				
				if (m_main_header_label_text != value)
				{
					m_main_header_label_text = value;
					m_dirty_main_header_label_text = true;
					invalidateProperties();
				}
			}
		}

		public string header1_label_text
		{
			get { return m_header1_label_text; }
			set
			{				
				if (m_header1_label_text != value)
				{
					m_header1_label_text = value;
					m_dirty_header1_label_text = true;
					invalidateProperties();
				}
			}
		}

		public string header2_label_text
		{
			get { return m_header2_label_text; }
			set
			{				
				if (m_header2_label_text != value)
				{
					m_header2_label_text = value;
					m_dirty_header2_label_text = true;
					invalidateProperties();
				}
			}
		}
		
		public string desc_label_text
		{
			get { return m_desc_label_text; }
			set
			{				
				if (m_desc_label_text != value)
				{
					m_desc_label_text = value;
					m_dirty_desc_label_text = true;
					invalidateProperties();
				}
			}
		}
			
		public string action_button_text
		{
			get { return m_action_button_text; }
			set
			{				
				if (m_action_button_text != value)
				{
					m_action_button_text = value;
					m_dirty_action_button_text = true;
					invalidateProperties();
				}
			}
		}
		
		public UGUI.UGUI_OnEvent onClickCallback
		{
			get { return m_onClickCallback; }
			set
			{				
				if (m_onClickCallback != value)
				{
					m_onClickCallback = value;
					m_dirtyOnClickCallback = true;
					invalidateProperties();
				}
			}			
		}
				
		public override void createChildren()
		{
			base.createChildren();
			
			// Hidden here so that a window with no callback shows no action button.
			// commitProperties makes it visible.
			m_action_button.visible = false;
		}
		
		public override void commitProperties()
		{
			base.commitProperties();
			
			// Each block tests and clears only its own flag, so changing one text rewrites that
			// child alone and leaves the others untouched.
			if (m_dirty_main_header_label_text)
			{
				m_dirty_main_header_label_text = false;
				m_main_header_label.text = m_main_header_label_text;
			}
			if (m_dirty_header1_label_text)
			{
				m_dirty_header1_label_text = false;
				m_header1_label.text = m_header1_label_text;
			}
			if (m_dirty_header2_label_text)
			{
				m_dirty_header2_label_text = false;
				m_header2_label.text = m_header2_label_text;
			}
			if (m_dirty_desc_label_text)
			{
				m_dirty_desc_label_text = false;
				m_desc_label.text = m_desc_label_text;
			}
			if (m_dirty_action_button_text)
			{
				m_dirty_action_button_text = false;
				m_action_button.text = m_action_button_text;
			}
			// Each new callback replaces the earlier one as the button's click listener. A callback
			// set to null still makes the button visible.
			if (m_dirtyOnClickCallback)
			{
				m_dirtyOnClickCallback = false;
				m_action_button.visible = true;
				m_action_button.removeEventListeners(UGUI.UGUI_Event.EType.eClick);
				m_action_button.addEventListener(UGUI.UGUI_Event.EType.eClick, m_onClickCallback);
			}
		}
	}
}
