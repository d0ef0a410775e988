/*
 * A ranking tab header whose isActive flag switches an underlay bitmap and the label font. The
 * setter only records the change and invalidates. commitProperties then either adds the shadow and
 * applies the selected font, or removes the shadow and applies the deselected font.
 */
using UnityEngine;

using UGUI;

namespace GameUI
{

	// UGUI_ViewMainRankingTab
	public class UGUI_ViewMainRankingTab : UGUI_MainRankingTab
	{
		//
		// members
		//
		private UGUI_DisplayElementBitmap		m_active_shadow			= null;
		
		private bool							m_isActive				= false;
		private bool							m_isActiveDirty			= false;
		
		//
		// constructor
		//
		public UGUI_ViewMainRankingTab ()
		{
			// Built once and reused: it is added to or removed from the tab's display elements
			// rather than recreated, sized 160 by 25 and anchored to the bottom centre.
			m_active_shadow = new UGUI_DisplayElementBitmap()
			{
				m_state				= string.Empty		
			,	icon_data			= UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/chat/chat_topbar_active_bg")
			,	m_rectangle			= new Rect( 0, 0, 160, 25 )
			,	m_rule_h			= UGUI_Component.EPositioning.eCenter
			,	m_rule_v			= UGUI_Component.EPositioning.eBottom
			};
			
			mouse_opaque		= true;
			generate_click		= true;
		}		
		
		//
		// accessor
		//
		public bool isActive
		{
			set
			{
				// Write-only, and setting the current value does nothing. On a new tab, isActive =
				// false therefore leaves the dirty flag unset, and the deselected font is not
				// applied until the tab has been active once.
				if (m_isActive != value)
				{
					m_isActive = value;
					m_isActiveDirty = true;
					
					invalidateProperties();
				}
			}
		}
		
		//
		// UGUI_Component
		//
		public override void commitProperties ()
		{
			base.commitProperties();
			
			if (m_isActiveDirty == true)
			{
				m_isActiveDirty = false;
				
				if (m_isActive == true)
				{
					addDisplayElement( m_active_shadow, false );
					LHFonts.applyDefinition( m_label, LHFonts.EDefinition.eRANKING_MAIN_TAB );
				}
				else
				{
					removeDisplayElement( m_active_shadow );
					LHFonts.applyDefinition( m_label, LHFonts.EDefinition.eRANKING_MAIN_TAB_DESELECT );
				}
			}
		}
	}

}
