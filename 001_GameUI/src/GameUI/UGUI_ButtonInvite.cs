/*
 * Builds a 320 by 54 sound button with a localized label, one 3x3 bitmap for each button state,
 * and an icon at its left side. The constructor fixes the size and text style. When createChildren
 * runs, the base children are built first, and decorateMe then attaches the state elements. Each
 * state element is set up the same way except for its texture, and the disabled state also has its
 * own rectangle.
 */
using UGUI;
using UnityEngine;

namespace GameUI
{
	public class UGUI_ButtonInvite : UGUI_SoundButton
	{
		public UGUI_ButtonInvite() : base()
		{
			width = 320;
			height = 54;
			
			// The label comes from Common.GetText with this key and a null second argument. The
			// lookup runs once, at construction, so the text is whatever that call returns at that
			// moment.
			text = Model.Common.GetText("location.gate.failed.invite.button", null);
			text_horizontal_alignment = UGUI_Component.EPositioning.eCenter;
			rich_text = false;
			font_name = "bebasneue";
			font_size = 38;
			font_style = UnityEngine.FontStyle.Normal;
			content_color = new Color32(255, 255, 255, 255);
			show_text_shadow = true;
			shadow_color = new Color32(0, 0, 0, 255);
			// The shadow moves the text by -1 on y and 0 on x, unlike the 1,1 offset used by the
			// other labeled buttons here.
			shadow_offset = new Vector2(0.0f, -1.0f);
			show_text_outline = false;
		}
		
		public override void createChildren()
		{
			// The base children are created before decorateMe runs, so the display elements below
			// are added after whatever the base setup registers.
			base.createChildren();
			
			decorateMe();
		}
		
		private void decorateMe()
		{
			// One variable is reused for all four 3x3 elements. Each block assigns a fresh
			// instance before configuring it, so no setting carries over from the previous state.
			UGUI_DisplayElement3x3Bitmap display_element = null;
			
			display_element = new UGUI_DisplayElement3x3Bitmap();
			display_element.m_state = "up";
			display_element.icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/item_request_button_blue");
			display_element.m_rectangle = new Rect(0.0f, 0.0f, 0.0f, 0.0f);
			display_element.m_rule_h = UGUI_Component.EPositioning.eAbsolute;
			display_element.m_rule_v = UGUI_Component.EPositioning.eAbsolute;
			// The four insets of 5 repeat unchanged in every state block. Keep them equal when
			// editing, or the states will draw with different insets as the button changes state.
			display_element.const_left = 5;
			display_element.const_right = 5;
			display_element.const_top = 5;
			display_element.const_bottom = 5;
			display_element.m_width_mode = UGUI_Component.ESizeMode.ePercentage;
			display_element.m_height_mode = UGUI_Component.ESizeMode.ePercentage;
			display_element.horizontal_tiling = false;
			display_element.vertical_tiling = false;
			base.addDisplayElement(display_element, false);
			
			display_element = new UGUI_DisplayElement3x3Bitmap();
			display_element.m_state = "down";
			display_element.icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/item_request_button_blue_down");
			display_element.m_rectangle = new Rect(0.0f, 0.0f, 0.0f, 0.0f);
			display_element.m_rule_h = UGUI_Component.EPositioning.eAbsolute;
			display_element.m_rule_v = UGUI_Component.EPositioning.eAbsolute;
			display_element.const_left = 5;
			display_element.const_right = 5;
			display_element.const_top = 5;
			display_element.const_bottom = 5;
			display_element.m_width_mode = UGUI_Component.ESizeMode.ePercentage;
			display_element.m_height_mode = UGUI_Component.ESizeMode.ePercentage;
			display_element.horizontal_tiling = false;
			display_element.vertical_tiling = false;
			base.addDisplayElement(display_element, false);
			
			display_element = new UGUI_DisplayElement3x3Bitmap();
			display_element.m_state = "over";
			display_element.icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/item_request_button_blue_hover");
			display_element.m_rectangle = new Rect(0.0f, 0.0f, 0.0f, 0.0f);
			display_element.m_rule_h = UGUI_Component.EPositioning.eAbsolute;
			display_element.m_rule_v = UGUI_Component.EPositioning.eAbsolute;
			display_element.const_left = 5;
			display_element.const_right = 5;
			display_element.const_top = 5;
			display_element.const_bottom = 5;
			display_element.m_width_mode = UGUI_Component.ESizeMode.ePercentage;
			display_element.m_height_mode = UGUI_Component.ESizeMode.ePercentage;
			display_element.horizontal_tiling = false;
			display_element.vertical_tiling = false;
			base.addDisplayElement(display_element, false);
			
			display_element = new UGUI_DisplayElement3x3Bitmap();
			display_element.m_state = "disabled";
			display_element.icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/item_request_button_blue_disabled");
			// Only the disabled state gets a 320 by 54 rectangle, which matches the width and
			// height set in the constructor. The up, down and over states use a rectangle of all
			// zeros.
			display_element.m_rectangle = new Rect(0.0f, 0.0f, 320.0f, 54.0f);
			display_element.m_rule_h = UGUI_Component.EPositioning.eAbsolute;
			display_element.m_rule_v = UGUI_Component.EPositioning.eAbsolute;
			display_element.const_left = 5;
			display_element.const_right = 5;
			display_element.const_top = 5;
			display_element.const_bottom = 5;
			display_element.m_width_mode = UGUI_Component.ESizeMode.ePercentage;
			display_element.m_height_mode = UGUI_Component.ESizeMode.ePercentage;
			display_element.horizontal_tiling = false;
			display_element.vertical_tiling = false;
			base.addDisplayElement(display_element, false);
			
			// The icon is a plain bitmap registered under an empty state name rather than up,
			// down, over or disabled. Its 28 by 28 rectangle is placed by the eLeft and eCenter
			// rules, with offsets of 10 on x and -3 on y.
			base.addDisplayElement(new UGUI_DisplayElementBitmap
			{
			    m_state = string.Empty,
			    icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/add_friend_button_icon"),
			    m_rectangle = new Rect(10, -3, 28, 28),
			    m_rule_h = UGUI_Component.EPositioning.eLeft,
			    m_rule_v = UGUI_Component.EPositioning.eCenter,
			}, false);
		}
	}
}
