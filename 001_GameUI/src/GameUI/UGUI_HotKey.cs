/*
 * A 22 by 22 label with centred bold black Arial text and a white shadow offset by one pixel. When
 * the base children have been created, a hotkey bitmap of the same size is added as a display
 * element behind the text.
 */
using UnityEngine;
using GameUI;
using UGUI;

namespace GameUI
{
	public class UGUI_HotKey : UGUI_Label
	{
		public UGUI_HotKey() : base()
		{
			m_name = "m_hotKey";
			x = 0;
			y = 0;
			width  = 22f;
			height = 22f;
			
			text           = string.Empty;
			text_horizontal_alignment = EPositioning.eCenter;
			rich_text      = false;
			font_name      = "Arial_Bold";
			font_size      = 14;
			font_style     = UnityEngine.FontStyle.Bold;
			content_color  = new Color32(0, 0, 0, 255);
			
			show_text_shadow = true;
			shadow_color     = new Color32(255, 255, 255, 255);
			shadow_offset = new Vector2(1, 1);
			
			show_text_outline = false;
		}
		
		public override void createChildren()
		{
			base.createChildren();
			decorateMe();
		}
		
		private void decorateMe()
		{
			// The 22 by 22 rectangle at the origin matches the width and height set in the
			// constructor, so change both together.
			addDisplayElement(new UGUI_DisplayElementBitmap(){m_state = string.Empty, icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/hud/hotkey"), m_rectangle = new Rect(0, 0, 22, 22), m_rule_h = EPositioning.eAbsolute, m_rule_v = EPositioning.eAbsolute}, false);
		}
	}
}
