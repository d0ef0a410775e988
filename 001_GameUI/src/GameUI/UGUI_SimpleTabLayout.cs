/*
 * Wraps a UGUI_TabLayout, adding outer padding and content refreshing. createChildren builds the
 * inner tab layout, and addTab registers each page both there and in a local list. Every tab
 * change, whether from a click, the CurrentTab setter or Init, calls RefreshContent on the newly
 * selected page. Every member except the constructor goes through m_tab_layout, so each one needs
 * createChildren to have run first.
 */
using UnityEngine;
using System.Collections.Generic;
using UGUI;
using System;

namespace GameUI
{
	public class UGUI_SimpleTabLayout : UGUI_RelativeLayout, IRefreshable
	{
		private const int BORDERS=5;
		private const int PADDING_DEFAULT=15;
		private const int INITIAL_TAB = 0;
		
		/// <summary>
		/// Index i here is tab i in m_tab_layout, because addTab always appends to both in the same
		/// call.
		/// </summary>
		private List<UGUI_SimpleTabPage> m_pages = new List<UGUI_SimpleTabPage>();
		
		public UGUI_TabLayout m_tab_layout;
		private int m_innerPadding;
		
		
		/// <summary>
		/// innerPadding is added to BORDERS for the client area; for example, innerPadding 3 gives
		/// 8 units on each side of the pages.
		/// </summary>
		public UGUI_SimpleTabLayout(int padding=PADDING_DEFAULT, int innerPadding=0)
		{
			m_name = "UGUI_SimpleTabLayout";
			percent_width = 100.0f;
			percent_height = 100.0f;
			padding_left = padding;
			padding_right = padding;
			padding_top = padding;
			padding_bottom = padding;
			this.m_innerPadding = innerPadding;
		}
		
		/// <summary>
		/// Appends with +=, so an added handler runs after onUserChangeCategory rather than
		/// replacing it. There is no getter.
		/// </summary>
		public UGUI_TabLayout.OnTabClick OnTabClick
		{
			set
			{
				m_tab_layout.m_callback_on_tab_click += value;
			}
		}
		
		public int CurrentTab
		{
			set
			{
				// Out-of-range indices, including -1, are ignored silently. A valid index updates
				// the tab layout and refreshes that page right away, while the page visibility
				// switches on the tab layout's next commit.
				if (value >=0 && value < m_pages.Count)
				{
				   m_tab_layout.current_tab = value;
				   m_pages[m_tab_layout.current_tab].RefreshContent();
				}
			}
			
			get
			{
				return m_tab_layout.current_tab;
			}
		}
		
		/// <summary>
		/// Selects and refreshes tab 0, so at least one tab must have been added; with no pages,
		/// m_pages[0] throws.
		/// </summary>
		public void Init()
		{
			m_tab_layout.current_tab = INITIAL_TAB;
			m_pages[INITIAL_TAB].RefreshContent();
		}
		
		public void addTab(string text, UGUI_SimpleTabPage page)
		{
			m_tab_layout.addTab(text, page);
			m_pages.Add(page);
		}
		
		public override void createChildren()
		{
			base.createChildren();
			
			addTabLayout();
		}
		
		void addTabLayout()
		{
			m_tab_layout = new UGUI_TabLayout();
			addChild(m_tab_layout);
			
			m_tab_layout.m_client_area.padding_left = m_innerPadding + BORDERS;
			m_tab_layout.m_client_area.padding_right = m_innerPadding + BORDERS;
			m_tab_layout.m_client_area.padding_top = m_innerPadding + BORDERS;
			m_tab_layout.m_client_area.padding_bottom = m_innerPadding + BORDERS;
			
			
			// Assigned with =, so this handler comes first in the delegate chain, and any later
			// OnTabClick values are chained after it.
			m_tab_layout.m_callback_on_tab_click = onUserChangeCategory;
		}
		
		/// <summary>
		/// Has no range check; the index comes from the click closure that UGUI_TabLayout.addTab
		/// captured for a button that really exists.
		/// </summary>
		private void onUserChangeCategory(int index)
		{
			m_tab_layout.current_tab = index;
			
			m_pages[index].RefreshContent();
		}
		
		
		public void RefreshContent()
		{
			// Skips the refresh while no tab is selected (current_tab -1) or when the index lies
			// past the last page.
			if(m_tab_layout.current_tab >= 0 && m_pages.Count - 1 >= m_tab_layout.current_tab)
			{
			   m_pages[m_tab_layout.current_tab].RefreshContent();
			}
		}
	}
}
