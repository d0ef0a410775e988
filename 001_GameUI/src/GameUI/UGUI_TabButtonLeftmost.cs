/*
 * A label styled as the first, leftmost tab button. The constructor gives it a wrapped size,
 * padding and bold white text with a shadow. createChildren adds two stretched backgrounds, tagged
 * with the states "on" and "off", which match the values UGUI_TabLayout writes to window_state for
 * the active and inactive tab. UGUI_TabLayout uses this class only for tab index 0.
 */
using UnityEngine;
using UGUI;

namespace GameUI
{
	public class UGUI_TabButtonLeftmost : UGUI_Label
	{
		public UGUI_TabButtonLeftmost()
		{
			this.x                 = 100;
			this.y                 = 100;
			// With wrap mode the button is sized by its text plus the padding below, for example
			// text width + 30 horizontally.
			this.width_mode        = ESizeMode.eWrap;
			this.height_mode       = ESizeMode.eWrap;

			this.padding_left      = 15;
			this.padding_right     = 15;
			this.padding_top       = 10;
			this.padding_bottom    = 10;
			
			// Placeholder text; UGUI_TabLayout.addTab overwrites it with the tab caption.
			this.text                    = "Hello";
			this.text_horizontal_alignment = EPositioning.eCenter;
			this.font_name               = "arial_bold";
			this.font_size               = 16;
			this.font_style    = FontStyle.Bold;
			this.content_color = new Color32 (255, 255, 255, 255);
		    this.show_text_shadow         = true;
		    this.shadow_color = new Color32 (0, 0, 0, 255);
			// Casts the black shadow one unit down with no horizontal shift.
			this.shadow_offset = new Vector2 (0, 1);
			this.show_text_outline = false;
		}
		
		public override void createChildren()
		{
			base.createChildren();
			
			decorateMe();
		}
		
		private void decorateMe()
		{
			// Active-state background: a 3x3 bitmap whose 10-unit corners stay fixed while its
			// middle stretches with the label's percentage size.
			UGUI_DisplayElement3x3Bitmap dispElemWindow = new UGUI_DisplayElement3x3Bitmap();
			dispElemWindow.m_state = "on";
			dispElemWindow.icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common/tab_active_left_corner");
			dispElemWindow.m_rectangle = new Rect(0,0,170,40);
			dispElemWindow.m_rule_h = EPositioning.eCenter;
			dispElemWindow.m_rule_v = EPositioning.eCenter;
			dispElemWindow.const_left = 10;
			dispElemWindow.const_right = 10;
			dispElemWindow.const_top = 10;
			dispElemWindow.const_bottom = 10;
			dispElemWindow.m_width_mode = ESizeMode.ePercentage;
			dispElemWindow.m_height_mode = ESizeMode.ePercentage;
			dispElemWindow.horizontal_tiling = false;
			dispElemWindow.vertical_tiling = false;
			addDisplayElement(dispElemWindow);
			
			// Reusing the variable does not remove the first element, which addDisplayElement has
			// already registered; this second one carries the "off" state.
			dispElemWindow = new UGUI_DisplayElement3x3Bitmap();
			dispElemWindow.m_state = "off";
			dispElemWindow.icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common/tab_inactive_left_corner");
			dispElemWindow.m_rectangle = new Rect(0,0,170,40);
			dispElemWindow.m_rule_h = EPositioning.eCenter;
			dispElemWindow.m_rule_v = EPositioning.eCenter;
			dispElemWindow.const_left = 10;
			dispElemWindow.const_right = 10;
			dispElemWindow.const_top = 10;
			dispElemWindow.const_bottom = 10;
			dispElemWindow.m_width_mode = ESizeMode.ePercentage;
			dispElemWindow.m_height_mode = ESizeMode.ePercentage;
			dispElemWindow.horizontal_tiling = false;
			dispElemWindow.vertical_tiling = false;
			addDisplayElement(dispElemWindow);
		}
	}
}
