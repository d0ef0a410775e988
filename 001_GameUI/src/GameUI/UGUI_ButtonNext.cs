/*
 * Builds a fixed 188 by 58 sound button labeled with the literal text next. It draws one 3x3
 * bitmap for each of the up, over, disabled and down states. The constructor sets position, size,
 * padding and text style. createChildren builds the base children and then calls decorateMe to
 * register the four state elements. Every state uses the same rectangle, insets and size modes, so
 * only the texture differs from one state to the next.
 */
using UGUI;
using UnityEngine;

namespace GameUI
{
	public class UGUI_ButtonNext : UGUI_SoundButton
	{
		public UGUI_ButtonNext() : base()
		{
			x = 0.0f;
			y = 0.0f;
			width = 188;
			height = 58;
			padding_left = 0;
			padding_right = 0;
			padding_top = 0;
			// Only the bottom padding is nonzero, at 2 units. The left, right and top padding are
			// all 0.
			padding_bottom = 2;
			
			// The label is a fixed string and does not go through Common.GetText, unlike the
			// invite and buy buttons.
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
			// The base children come first, then the state bitmaps are added on top of that setup.
			base.createChildren();
			
			decorateMe();
		}
		
		private void decorateMe()
		{
			UGUI_DisplayElement3x3Bitmap display_element = null;
			
			display_element = new UGUI_DisplayElement3x3Bitmap();
			display_element.m_state = "up";
			display_element.icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common/button_next");
			// The 188 by 58 rectangle equals the button's width and height from the constructor.
			// If the button size changes, keep this rectangle equal to it in all four blocks.
			display_element.m_rectangle = new Rect(0.0f, 0.0f, 188.0f, 58.0f);
			display_element.m_rule_h = UGUI_Component.EPositioning.eAbsolute;
			display_element.m_rule_v = UGUI_Component.EPositioning.eAbsolute;
			// The insets are uneven: 6 on the left and top, 28 on the right, 9 on the bottom. Each
			// state block repeats them unchanged.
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
			
			// The down state is registered last, so the order of addition is up, over, disabled,
			// down. The invite button uses a different order.
			display_element = new UGUI_DisplayElement3x3Bitmap();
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
