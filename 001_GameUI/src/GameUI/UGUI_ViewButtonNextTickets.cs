/*
 * Defines the next-tickets HUD button, whose up, over and down bitmaps switch to "_discouraged"
 * textures while its discouraged flag is on. decorateMe clears all display elements and rebuilds
 * the three bitmaps. It runs from createChildren and again each time the flag actually changes, so
 * the skin follows the flag without the caller redrawing anything.
 */
using UnityEngine;

namespace GameUI
{	
	public class UGUI_ViewButtonNextTickets : UGUI_ButtonNextTickets
	{
		/// <summary>
		/// The flag starts false, so the plain textures are used until it is set.
		/// </summary>
		private bool m_discouraged=false;

		public UGUI_ViewButtonNextTickets()		
		{
		}

		public bool discouraged
		{
			get { return m_discouraged; }
			set
			{
				// The setter rebuilds only on a real change, so assigning the current value again
				// does no work.
				if(m_discouraged!=value)
				{
					m_discouraged = value;
					decorateMe();
				}
			}
		}


		public override void createChildren()
		{
			base.createChildren();

			decorateMe();
		}

		private void decorateMe()
		{
			string discouraged_suffix = discouraged?"_discouraged":string.Empty;
			
			// Clearing first keeps each rebuild from stacking a second set of bitmaps for the same
			// states.
			clearDisplayElements();
			
			UGUI.UGUI_DisplayElement3x3Bitmap display_element = null;
			
			display_element = new UGUI.UGUI_DisplayElement3x3Bitmap();
			display_element.m_state = "up";
			// The suffix goes after the state part of the name. For example, hover while
			// discouraged loads hud_down_button_next_hover_discouraged.
			display_element.icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/hud_new/hud_down_button_next"+discouraged_suffix);
			display_element.m_rectangle = new Rect(0,0,224,62);
			display_element.m_rule_h = UGUI.UGUI_Component.EPositioning.eAbsolute;
			display_element.m_rule_v = UGUI.UGUI_Component.EPositioning.eAbsolute;
			// The borders are uneven: 6 left, 28 right, 6 top and 9 bottom. Explicit sizing is
			// used here instead of the percentage mode of the other buttons.
			display_element.const_left = 6;
			display_element.const_right = 28;
			display_element.const_top = 6;
			display_element.const_bottom = 9;
			display_element.m_width_mode = UGUI.UGUI_Component.ESizeMode.eExplicit;
			display_element.m_height_mode = UGUI.UGUI_Component.ESizeMode.eExplicit;
			display_element.horizontal_tiling = false;
			display_element.vertical_tiling = false;
			addDisplayElement(display_element);
			
			display_element = new UGUI.UGUI_DisplayElement3x3Bitmap();
			display_element.m_state = "over";
			display_element.icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/hud_new/hud_down_button_next_hover"+discouraged_suffix);
			display_element.m_rectangle = new Rect(0,0,224,62);
			display_element.m_rule_h = UGUI.UGUI_Component.EPositioning.eAbsolute;
			display_element.m_rule_v = UGUI.UGUI_Component.EPositioning.eAbsolute;
			display_element.const_left = 6;
			display_element.const_right = 28;
			display_element.const_top = 6;
			display_element.const_bottom = 9;
			display_element.m_width_mode = UGUI.UGUI_Component.ESizeMode.eExplicit;
			display_element.m_height_mode = UGUI.UGUI_Component.ESizeMode.eExplicit;
			display_element.horizontal_tiling = false;
			display_element.vertical_tiling = false;
			addDisplayElement(display_element);
			
			display_element = new UGUI.UGUI_DisplayElement3x3Bitmap();
			display_element.m_state = "down";
			display_element.icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/hud_new/hud_down_button_next_down"+discouraged_suffix);
			display_element.m_rectangle = new Rect(0,0,224,62);
			display_element.m_rule_h = UGUI.UGUI_Component.EPositioning.eAbsolute;
			display_element.m_rule_v = UGUI.UGUI_Component.EPositioning.eAbsolute;
			display_element.const_left = 6;
			display_element.const_right = 28;
			display_element.const_top = 6;
			display_element.const_bottom = 9;
			display_element.m_width_mode = UGUI.UGUI_Component.ESizeMode.eExplicit;
			display_element.m_height_mode = UGUI.UGUI_Component.ESizeMode.eExplicit;
			display_element.horizontal_tiling = false;
			display_element.vertical_tiling = false;
			addDisplayElement(display_element);
			
		}
	}
}
