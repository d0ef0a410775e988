/*
 * Configures a 91 by 28 UGUI_SoundButton with white text, a black text shadow and three state
 * bitmaps. The constructor fixes the size and text style and sets the default text "MORE", which
 * UGUI_AnimalRankingRecord replaces with localized text. createChildren then runs the base class
 * and adds one green bitmap for each of the states "up", "over" and "down".
 */
using UnityEngine;

namespace GameUI
{
	public class UGUI_ButtonSmallGreenRanking : UGUI.UGUI_SoundButton
	{
		public UGUI_ButtonSmallGreenRanking()
		{
			width = 91f;
			height = 28f;
			text = "MORE";
			text_horizontal_alignment = UGUI.UGUI_Component.EPositioning.eCenter;
			rich_text = false;
			font_name = "bebasneue";
			font_size = 20;
			font_style = FontStyle.Normal;
			content_color = new Color32(255, 255, 255, 255);
			show_text_shadow = true;
			shadow_color = new Color32(0, 0, 0, 255);
			// An offset of (0, -1) moves the black shadow one pixel on the vertical axis only.
			shadow_offset = new UnityEngine.Vector2(0f, -1f);
			show_text_outline = false;
		}
		
		
		public override void createChildren()
		{
			base.createChildren();
			decorateMe();
		}
		
		
		private void decorateMe()
		{
			// Each state bitmap is 91 by 28 at (0, 0) with absolute rules, matching the button's
			// size. The m_state string ties each bitmap to one button state.
			addDisplayElement(new UGUI.UGUI_DisplayElementBitmap(){m_state = "up", icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/button_green"), m_rectangle = new Rect(0f, 0f, 91f, 28f), m_rule_h = UGUI.UGUI_Component.EPositioning.eAbsolute, m_rule_v = UGUI.UGUI_Component.EPositioning.eAbsolute}, false);
			addDisplayElement(new UGUI.UGUI_DisplayElementBitmap(){m_state = "over", icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/button_green_hover"), m_rectangle = new Rect(0f, 0f, 91f, 28f), m_rule_h = UGUI.UGUI_Component.EPositioning.eAbsolute, m_rule_v = UGUI.UGUI_Component.EPositioning.eAbsolute}, false);
			addDisplayElement(new UGUI.UGUI_DisplayElementBitmap(){m_state = "down", icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/button_green_down"), m_rectangle = new Rect(0f, 0f, 91f, 28f), m_rule_h = UGUI.UGUI_Component.EPositioning.eAbsolute, m_rule_v = UGUI.UGUI_Component.EPositioning.eAbsolute}, false);
		}
	}
}
