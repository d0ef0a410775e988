/*
 * Defines a fixed 320 by 54 sound button drawn with single, non-sliced bitmaps. The constructor
 * sets its size and a large bebasneue caption with a black shadow. createChildren then lets the
 * base class build its children and adds one bitmap each for the up, over, down and disabled
 * states, all taken from item_request_button textures.
 */
using UnityEngine;
using Model;
using GameUI;
using SimpleGraphics;
using UGUI;

namespace GameUI
{
	public class UGUI_ButtonShareBig : UGUI.UGUI_SoundButton
	{
		public UGUI_ButtonShareBig ()
		{
			// The fixed size equals the 320 by 54 rectangles of the bitmaps below, which are
			// placed with absolute rules at (0, 0).
			width = 320f;
			height = 54f;
			font_name = "bebasneue";
			font_size = 38;
			font_style = UnityEngine.FontStyle.Normal;
			content_color = new Color32(255,255,255,255);
			show_text_shadow = true;
			shadow_color = new Color32(0,0,0,255);
			// The offset (0, -1) moves the shadow one pixel on the vertical axis only.
			shadow_offset = new Vector2 (0f, -1f);
			show_text_outline = false;
		}

		public override void createChildren ()
		{
			base.createChildren ();
			
			decorateMe ();
		}
		
		private void decorateMe ()
		{
			UGUI_DisplayElementBitmap display_element = null;
			
			display_element = new UGUI_DisplayElementBitmap ();
			display_element.m_state = "up";
			display_element.icon_data = UGUI_Manager.layout_manager.m_textures_manager.get ("GUI_Elements/common_new/item_request_button");
			display_element.m_rectangle = new Rect (0, 0, 320, 54);
			display_element.m_rule_h = UGUI.UGUI_Component.EPositioning.eAbsolute;
			display_element.m_rule_v = UGUI.UGUI_Component.EPositioning.eAbsolute;
			addDisplayElement (display_element);
			
			display_element = new UGUI_DisplayElementBitmap ();
			display_element.m_state = "over";
			display_element.icon_data = UGUI_Manager.layout_manager.m_textures_manager.get ("GUI_Elements/common_new/item_request_button_hover");
			display_element.m_rectangle = new Rect (0, 0, 320, 54);
			display_element.m_rule_h = UGUI.UGUI_Component.EPositioning.eAbsolute;
			display_element.m_rule_v = UGUI.UGUI_Component.EPositioning.eAbsolute;
			addDisplayElement (display_element);
			
			display_element = new UGUI_DisplayElementBitmap ();
			display_element.m_state = "down";
			display_element.icon_data = UGUI_Manager.layout_manager.m_textures_manager.get ("GUI_Elements/common_new/item_request_button_down");
			display_element.m_rectangle = new Rect (0, 0, 320, 54);
			display_element.m_rule_h = UGUI.UGUI_Component.EPositioning.eAbsolute;
			display_element.m_rule_v = UGUI.UGUI_Component.EPositioning.eAbsolute;
			addDisplayElement (display_element);
			
			display_element = new UGUI_DisplayElementBitmap ();
			display_element.m_state = "disabled";
			// The disabled state uses the item_request_button_blue_disabled texture, which breaks
			// the plain naming pattern of the other three states.
			display_element.icon_data = UGUI_Manager.layout_manager.m_textures_manager.get ("GUI_Elements/common_new/item_request_button_blue_disabled");
			display_element.m_rectangle = new Rect (0, 0, 320, 54);
			display_element.m_rule_h = UGUI.UGUI_Component.EPositioning.eAbsolute;
			display_element.m_rule_v = UGUI.UGUI_Component.EPositioning.eAbsolute;
			addDisplayElement (display_element);
		}
	}
}
