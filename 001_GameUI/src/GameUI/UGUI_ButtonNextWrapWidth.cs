/*
 * Builds the same four-state next button as the fixed-width variant, except that its width follows
 * the eWrap size mode and its height stays fixed at 58. The constructor sets the padding and text
 * style, and createChildren then adds 3x3 bitmaps for the up, over, disabled and down states.
 * Every state uses an identical rectangle, identical insets and identical percentage size modes,
 * so only the texture name changes between the four blocks.
 */
using UGUI;
using UnityEngine;

namespace GameUI
{
	public class UGUI_ButtonNextWrapWidth : UGUI_SoundButton
	{
		public UGUI_ButtonNextWrapWidth() : base()
		{
			x = 0.0f;
			y = 0.0f;
			// With eWrap as the width mode, no fixed width is assigned. Only the height is given a
			// number.
			width_mode = UGUI_Component.ESizeMode.eWrap;
			height = 58f;
			// The horizontal padding is uneven: 30 on the left and 60 on the right, 90 in total.
			// Top padding is 0 and bottom padding is 2.
			padding_left = 30;
			padding_right = 60;
			padding_top = 0;
			padding_bottom = 2;
			
			// The label is the literal text next, not a localized lookup.
			text = "next";
			text_horizontal_alignment = UGUI_Component.EPositioning.eCenter;
			rich_text = false;
			font_name = "Arial_Bold";
			font_size = 18;
			font_style = UnityEngine.FontStyle.Normal;
			content_color = new Color32(255, 255, 255, 255);
			show_text_shadow = true;
			shadow_color = new Color32(0, 0, 0, 255);
			shadow_offset = new Vector2(1, 1);
			show_text_outline = false;
		}
		
		public override void createChildren()
		{
			// The base children are built before decorateMe adds the state elements.
			base.createChildren();
			
			decorateMe();
		}
		
		private void decorateMe()
		{
			UGUI_DisplayElement3x3Bitmap display_element = null;
			
			display_element = new UGUI_DisplayElement3x3Bitmap();
			display_element.m_state = "up";
			display_element.icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common/button_next");
			// The state rectangle stays a fixed 188 by 58 even though the button width wraps. Only
			// its height of 58 matches a value set in the constructor.
			display_element.m_rectangle = new Rect(0.0f, 0.0f, 188.0f, 58.0f);
			display_element.m_rule_h = UGUI_Component.EPositioning.eAbsolute;
			display_element.m_rule_v = UGUI_Component.EPositioning.eAbsolute;
			// These insets are 6, 28, 6 and 9, the same as in the fixed-width next button. Each of
			// the four blocks here repeats them.
			display_element.const_left = 6;
			display_element.const_right = 28;
			display_element.const_top = 6;
			display_element.const_bottom = 9;
			display_element.m_width_mode = UGUI_Component.ESizeMode.ePercentage;
			display_element.m_height_mode = UGUI_Component.ESizeMode.ePercentage;
			display_element.horizontal_tiling = false;
			display_element.vertical_tiling = false;
			base.addDisplayElement(display_element, false);
			
			display_element = new UGUI_DisplayElement3x3Bitmap();
			display_element.m_state = "over";
			display_element.icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common/button_next_hover");
			display_element.m_rectangle = new Rect(0.0f, 0.0f, 188.0f, 58.0f);
			display_element.m_rule_h = UGUI_Component.EPositioning.eAbsolute;
			display_element.m_rule_v = UGUI_Component.EPositioning.eAbsolute;
			display_element.const_left = 6;
			display_element.const_right = 28;
			display_element.const_top = 6;
			display_element.const_bottom = 9;
			display_element.m_width_mode = UGUI_Component.ESizeMode.ePercentage;
			display_element.m_height_mode = UGUI_Component.ESizeMode.ePercentage;
			display_element.horizontal_tiling = false;
			display_element.vertical_tiling = false;
			base.addDisplayElement(display_element, false);
			
			display_element = new UGUI_DisplayElement3x3Bitmap();
			display_element.m_state = "disabled";
			display_element.icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common/button_next_disabled");
			display_element.m_rectangle = new Rect(0.0f, 0.0f, 188.0f, 58.0f);
			display_element.m_rule_h = UGUI_Component.EPositioning.eAbsolute;
			display_element.m_rule_v = UGUI_Component.EPositioning.eAbsolute;
			display_element.const_left = 6;
			display_element.const_right = 28;
			display_element.const_top = 6;
			display_element.const_bottom = 9;
			display_element.m_width_mode = UGUI_Component.ESizeMode.ePercentage;
			display_element.m_height_mode = UGUI_Component.ESizeMode.ePercentage;
			display_element.horizontal_tiling = false;
			display_element.vertical_tiling = false;
			base.addDisplayElement(display_element, false);
			
			display_element = new UGUI_DisplayElement3x3Bitmap();
			// The down state is added last, after disabled, the same order as in the fixed-width
			// variant.
			display_element.m_state = "down";
			display_element.icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common/button_next_down");
			display_element.m_rectangle = new Rect(0.0f, 0.0f, 188.0f, 58.0f);
			display_element.m_rule_h = UGUI_Component.EPositioning.eAbsolute;
			display_element.m_rule_v = UGUI_Component.EPositioning.eAbsolute;
			display_element.const_left = 6;
			display_element.const_right = 28;
			display_element.const_top = 6;
			display_element.const_bottom = 9;
			display_element.m_width_mode = UGUI_Component.ESizeMode.ePercentage;
			display_element.m_height_mode = UGUI_Component.ESizeMode.ePercentage;
			display_element.horizontal_tiling = false;
			display_element.vertical_tiling = false;
			base.addDisplayElement(display_element, false);
		}
	}
}
