/*
 * Builds a small 62 by 26 sound button whose label is the localized buy text. After the base
 * children are created, decorateMe adds plain bitmaps for the up, over, disabled and down states,
 * in that order. The entries do not all use the same rectangle: the over and down bitmaps are
 * smaller than the button.
 */
using Model;
using UGUI;
using UnityEngine;

namespace GameUI
{
	public class UGUI_ButtonSmallBuy : UGUI_SoundButton
	{
		public UGUI_ButtonSmallBuy() : base()
		{
			width = 62;
			height = 26;
			
			// The text comes from Common.GetText in the Model namespace and is read once, when the
			// button is constructed.
			text = Common.GetText("button.buy", null);
			text_horizontal_alignment = UGUI_Component.EPositioning.eCenter;
			rich_text = false;
			font_name = "arial_bold";
			font_size = 14;
			font_style = UnityEngine.FontStyle.Normal;
			content_color = new Color32(255, 255, 255, 255);
			show_text_shadow = true;
			shadow_color = new Color32(0, 0, 0, 255);
			shadow_offset = new Vector2(1.0f, 1.0f);
			show_text_outline = false;
		}
		
		public override void createChildren()
		{
			base.createChildren();
			// The base children are built before the state bitmaps are added.
			decorateMe();
		}
		
		private void decorateMe()
		{
			base.addDisplayElement(new UGUI_DisplayElementBitmap
			{
			    m_state = "up",
			    icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common/button_small_buy"),
			    m_rectangle = new Rect(0, 0, 62, 26),
			    m_rule_h = UGUI_Component.EPositioning.eAbsolute,
			    m_rule_v = UGUI_Component.EPositioning.eAbsolute
			}, false);
			// The over and down bitmaps use a 60 by 25 rectangle. That is 2 units narrower and 1
			// shorter than the 62 by 26 of the up and disabled bitmaps and of the button itself,
			// so in those two states the image covers a smaller area anchored at the origin.
			base.addDisplayElement(new UGUI_DisplayElementBitmap
			{
			    m_state = "over",
			    icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common/button_small_buy_hover"),
			    m_rectangle = new Rect(0, 0, 60, 25),
			    m_rule_h = UGUI_Component.EPositioning.eAbsolute,
			    m_rule_v = UGUI_Component.EPositioning.eAbsolute
			}, false);
			base.addDisplayElement(new UGUI_DisplayElementBitmap
			{
			    m_state = "disabled",
			    icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common/button_small_buy_disabled"),
			    m_rectangle = new Rect(0, 0, 62, 26),
			    m_rule_h = UGUI_Component.EPositioning.eAbsolute,
			    m_rule_v = UGUI_Component.EPositioning.eAbsolute
			}, false);
			base.addDisplayElement(new UGUI_DisplayElementBitmap
			{
			    m_state = "down",
			    icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common/button_small_buy_down"),
			    m_rectangle = new Rect(0, 0, 60, 25),
			    m_rule_h = UGUI_Component.EPositioning.eAbsolute,
			    m_rule_v = UGUI_Component.EPositioning.eAbsolute
			}, false);
		}
	}
}
