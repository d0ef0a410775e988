/*
 * Defines a sound button that sizes itself to its text and changes its background by state. The
 * constructor sets the caption style and padding. createChildren first lets the base class build
 * its children and then adds four 3x3 bitmaps, for the states up, over, down and disabled, taken
 * from the energy_add_button textures. The four bitmaps share the same 120 by 34 source rectangle,
 * centered rules, 6-pixel borders and percentage sizing, so only the texture and the state name
 * differ between them.
 */
using UnityEngine;
using Model;
using GameUI;
using SimpleGraphics;
using UGUI;

namespace GameUI
{
	public class UGUI_ButtonAddEnergy : UGUI.UGUI_SoundButton
	{
		public UGUI_ButtonAddEnergy ()
		{
			// Both axes wrap, so the button's size follows its text plus padding of 25 on each
			// side, 4 above and 5 below.
			width_mode = ESizeMode.eWrap;
			height_mode = ESizeMode.eWrap;
			padding_left = 25;
			padding_right = 25;
			padding_top = 4;
			padding_bottom = 5;
			text = "yello";
			text_horizontal_alignment = EPositioning.eCenter;
			rich_text = false;
			font_name = "Arial_Bold";
			font_size = 16;
			font_style = FontStyle.Normal;
			content_color = new Color32(255,255,255,255);
			show_text_shadow = true;
			// The shadow is black at alpha 127, roughly half opacity, offset by (1, 1).
			shadow_color = new Color32(0,0,0,127);
			shadow_offset = new Vector2 (1, 1);
			show_text_outline = false;
		}

		/// <summary>
		/// Decoration runs after base.createChildren, so the bitmaps are added once the base button
		/// has built its own children.
		/// </summary>
		public override void createChildren ()
		{
			base.createChildren ();
			
			decorateMe ();
		}
		
		private void decorateMe ()
		{
			UGUI_DisplayElement3x3Bitmap display_element = null;
			
			display_element = new UGUI_DisplayElement3x3Bitmap ();
			display_element.m_state = "up";
			// Textures are fetched by path from the shared texture manager. The up state uses the
			// plain name, and the other states append _hover, _down or _disabled.
			display_element.icon_data = UGUI_Manager.layout_manager.m_textures_manager.get ("GUI_Elements/common/energy_add_button");
			display_element.m_rectangle = new Rect (0, 0, 120, 34);
			display_element.m_rule_h = UGUI.UGUI_Component.EPositioning.eCenter;
			display_element.m_rule_v = UGUI.UGUI_Component.EPositioning.eCenter;
			// The const_ values of 6 set the fixed border widths of the 3x3 split. Percentage
			// sizing lets the bitmap follow the button's wrapped size instead of staying at its
			// 120 by 34 source size.
			display_element.const_left = 6;
			display_element.const_right = 6;
			display_element.const_top = 6;
			display_element.const_bottom = 6;
			display_element.m_width_mode = UGUI.UGUI_Component.ESizeMode.ePercentage;
			display_element.m_height_mode = UGUI.UGUI_Component.ESizeMode.ePercentage;
			// Tiling is off on both axes, so the stretched parts scale rather than repeat.
			display_element.horizontal_tiling = false;
			display_element.vertical_tiling = false;
			addDisplayElement (display_element);
			
			display_element = new UGUI_DisplayElement3x3Bitmap ();
			display_element.m_state = "over";
			display_element.icon_data = UGUI_Manager.layout_manager.m_textures_manager.get ("GUI_Elements/common/energy_add_button_hover");
			display_element.m_rectangle = new Rect (0, 0, 120, 34);
			display_element.m_rule_h = UGUI.UGUI_Component.EPositioning.eCenter;
			display_element.m_rule_v = UGUI.UGUI_Component.EPositioning.eCenter;
			display_element.const_left = 6;
			display_element.const_right = 6;
			display_element.const_top = 6;
			display_element.const_bottom = 6;
			display_element.m_width_mode = UGUI.UGUI_Component.ESizeMode.ePercentage;
			display_element.m_height_mode = UGUI.UGUI_Component.ESizeMode.ePercentage;
			display_element.horizontal_tiling = false;
			display_element.vertical_tiling = false;
			addDisplayElement (display_element);

			display_element = new UGUI_DisplayElement3x3Bitmap ();
			display_element.m_state = "down";
			display_element.icon_data = UGUI_Manager.layout_manager.m_textures_manager.get ("GUI_Elements/common/energy_add_button_down");
			display_element.m_rectangle = new Rect (0, 0, 120, 34);
			display_element.m_rule_h = UGUI.UGUI_Component.EPositioning.eCenter;
			display_element.m_rule_v = UGUI.UGUI_Component.EPositioning.eCenter;
			display_element.const_left = 6;
			display_element.const_right = 6;
			display_element.const_top = 6;
			display_element.const_bottom = 6;
			display_element.m_width_mode = UGUI.UGUI_Component.ESizeMode.ePercentage;
			display_element.m_height_mode = UGUI.UGUI_Component.ESizeMode.ePercentage;
			display_element.horizontal_tiling = false;
			display_element.vertical_tiling = false;
			addDisplayElement (display_element);

			display_element = new UGUI_DisplayElement3x3Bitmap ();
			// This is the only bitmap not tied to a pointer state. It goes with the button's
			// enabled flag, which UGUI_ViewBuyEnergy switches.
			display_element.m_state = "disabled";
			display_element.icon_data = UGUI_Manager.layout_manager.m_textures_manager.get ("GUI_Elements/common/energy_add_button_disabled");
			display_element.m_rectangle = new Rect (0, 0, 120, 34);
			display_element.m_rule_h = UGUI.UGUI_Component.EPositioning.eCenter;
			display_element.m_rule_v = UGUI.UGUI_Component.EPositioning.eCenter;
			display_element.const_left = 6;
			display_element.const_right = 6;
			display_element.const_top = 6;
			display_element.const_bottom = 6;
			display_element.m_width_mode = UGUI.UGUI_Component.ESizeMode.ePercentage;
			display_element.m_height_mode = UGUI.UGUI_Component.ESizeMode.ePercentage;
			display_element.horizontal_tiling = false;
			display_element.vertical_tiling = false;
			addDisplayElement (display_element);
		}
	}

	
}
