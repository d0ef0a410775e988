/*
 * A vertical box with a row of tab buttons above a client area that holds the pages. addTab
 * appends a button, using the leftmost style for the first tab, and an optional page to
 * index-aligned lists. A button click only forwards that tab's index to m_callback_on_tab_click;
 * the tab changes only when someone sets current_tab. That setter just flags the change, and
 * commitProperties later updates each button's state and each page's visibility.
 */
using UnityEngine;
using System.Collections.Generic;
using UGUI;


namespace GameUI
{
	public class UGUI_TabLayout : UGUI_VBox
	{
		/// <summary>
		/// Used as a negative gap, this makes the client area overlap the button row by 11 units;
		/// the row's zet_order of 10 against the client area's 0 keeps the buttons drawn on top.
		/// </summary>
		private const int TOP_CORRECTION = 11;

		/// <summary>
        ///  Holds the pages of this tab layout. All sub windows should be in here, we just provide the tabs.
        /// </summary>
		public UGUI_RelativeLayout m_client_area;
		public UGUI_HBox m_hbox_buttons; 

		public delegate void OnTabClick(int tab_index);
		public OnTabClick m_callback_on_tab_click;

		private bool m_dirty_current_tab = false;

		/// <summary>
		/// Page i belongs to button i; an entry is null for a tab added without a page.
		/// </summary>
		private List<UGUI_Component> m_pages = new List<UGUI_Component>();  
		
		/// <summary>
		/// -1 means no tab is selected, both at start and after clearTabs.
		/// </summary>
		private int m_current_tab = -1;

		public UGUI_TabLayout()
		{
			this.auto_layout = EPositioning.eLeft;
			this.percent_height = 100;
			this.percent_width = 100;
			this.gaps = -TOP_CORRECTION;
		}

		public override void createChildren ()
		{
			base.createChildren ();
			
			m_hbox_buttons = new UGUI_HBox();
			m_hbox_buttons.width_mode  = ESizeMode.eWrap;
			m_hbox_buttons.height_mode = ESizeMode.eWrap;
			m_hbox_buttons.zet_order = 10;
			m_hbox_buttons.gaps = 2;
			m_hbox_buttons.padding_left = 4;
			addChild(m_hbox_buttons);
			
			
			m_client_area = new UGUI_TabClientArea();
			m_client_area.percent_width = 100;
			m_client_area.percent_height = 100;
			m_client_area.zet_order = 0;
			addChild(m_client_area);
		}

		/// <summary>
		/// Clears the buttons and asks the layout manager to remove each non-null page, then resets
		/// the selection. Setting m_current_tab directly skips the dirty flag, so no commit pass is
		/// queued for this change.
		/// </summary>
		public void clearTabs()
		{
			m_hbox_buttons.clearChildren();
			
			for(int i=0; i<m_pages.Count; ++i)
			{
				if(m_pages[i] != null)
				{
					UGUI_Manager.layout_manager.removeWindow(m_pages[i]);
				}
			}
			m_pages.Clear();
			m_current_tab = -1;
		}
		
		public void addTab(string text, UGUI_Component page=null)
		{
			// The button count before adding, so each tab gets 0, 1, 2 and so on, and numbering
			// restarts at 0 after clearTabs.
			int tab_index = numTabs();
			
			UGUI_Label label;
			if(tab_index == 0)
			{
				label = new UGUI_TabButtonLeftmost();
				label.text = text;
				label.window_state = "off";
				label.generate_click = true;
				label.mouse_opaque = true;
			}
			else
			{
				label = new UGUI_TabButtonMiddle();
				label.text = text;
				label.window_state = "off";
				label.generate_click = true;
				label.mouse_opaque = true;
			}
			
			m_hbox_buttons.addChild(label);
			// The lambda captures tab_index, so each button reports its own index. Stopping
			// propagation keeps the click from reaching components behind the button.
			label.addEventListener(UGUI_Event.EType.eClick, (UGUI_Event ev)=>{
				ev.stop_propagation = true;
				if (m_callback_on_tab_click != null)
				    m_callback_on_tab_click(tab_index);
			});
			
			m_pages.Add(page);
			
			// A tab without a page gets a button only; selecting it hides every page. New pages
			// start hidden until commitProperties shows the selected one.
			if(page != null)
			{
				page.visible = false;
				m_client_area.addChild(page);
				m_client_area.addRule( page, new UGUI_RelativeLayout.RuleDescription(){h_rule = EPositioning.eCenter, h_param= 0f, v_rule = EPositioning.eCenter, v_param = 0f });
			}
		}
		public int numTabs()
		{
			return m_hbox_buttons.m_children.Count;
		}
		
		public int current_tab
		{
			get
			{
				return m_current_tab;
			}
			
			set
			{
				// Assigning the current value again queues nothing.
				if(m_current_tab != value)
				{
					m_current_tab = value;
					
					m_dirty_current_tab = true;
					
					invalidateProperties();
				}
			}
		}

		public override void commitProperties ()
		{
			base.commitProperties ();
			
			if(m_dirty_current_tab)
			{
				m_dirty_current_tab = false;
           
			   // For example, with current_tab 1 of 3 tabs, button 1 becomes "on" and buttons 0
			   // and 2 become "off".
			   for(int i=0; i<m_hbox_buttons.m_children.Count; ++i)
			   {
				    if(i == current_tab)
                       m_hbox_buttons.m_children[i].window_state = "on";
				    else
					   m_hbox_buttons.m_children[i].window_state = "off";
			   }
				
				// Null pages are skipped; an index with no page leaves every existing page hidden.
				for(int i=0; i<m_pages.Count; ++i)
					 if(m_pages[i] != null)
				{
						if(i == current_tab)
                             m_pages[i].visible = true;
						else
						     m_pages[i].visible = false;
				}
			}
		}
	}
}
