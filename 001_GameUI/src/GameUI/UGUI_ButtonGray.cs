/*
 * Sets up a fixed 188 by 58 sound button. Its caption and three state backgrounds are all
 * configured in code. The constructor fixes the size and text style. createChildren then lets the
 * base class build its children and calls decorateMe, which attaches one resizable bitmap per
 * button state, keyed by the m_state strings up, over and down.
 */
namespace GameUI
{
	using UGUI;
	using Model;
	using UnityEngine;
	
	public class UGUI_ButtonGray : UGUI_SoundButton
	{
		public UGUI_ButtonGray()
		{
			// This size equals the m_rectangle given to each of the three state bitmaps in
			// decorateMe, so changing it here means changing those three rectangles as well to
			// keep them equal.
			this.width = 188f;
			this.height = 58f;
			
			this.text = "ANULUJ";
			this.text_horizontal_alignment = UGUI.UGUI_Component.EPositioning.eCenter;
			this.rich_text = false;
			this.font_name = "bebasneue";
			this.font_size = 36;
			this.font_style = FontStyle.Normal;
			this.content_color = new Color32(255, 255, 255, 255);
			// The caption is white with an opaque black shadow drawn two units below it (offset 0,
			// -2). The outline is off, so the shadow is the only contrast the text gets.
			this.show_text_shadow = true;
			this.shadow_color = new Color32(0, 0, 0, 255);
			this.shadow_offset = new Vector2(0f, -2f);
			this.show_text_outline = false;
		}

		public override void createChildren()
		{
			base.createChildren();
			decorateMe();
		}

		private void decorateMe()
		{
			// Each state bitmap uses the same 188 by 58 rectangle and no tiling. They differ in
			// texture and layout rules: up is centered with percentage sizing, over uses absolute
			// rules with percentage sizing, and down is centered with wrap sizing.
			UGUI.UGUI_DisplayElementResizableBitmap bitmapUP = new UGUI.UGUI_DisplayElementResizableBitmap();
			bitmapUP.m_state = "up";
			bitmapUP.icon_data = UGUI_Manager.layout_manager.m_textures_manager.@get("GUI_Elements/quest_hunt/button_cancel");
			bitmapUP.m_rectangle = new Rect(0f, 0f, 188f, 58f);
			bitmapUP.m_rule_h = UGUI.UGUI_Component.EPositioning.eCenter;
			bitmapUP.m_rule_v = UGUI.UGUI_Component.EPositioning.eCenter;
			bitmapUP.m_width_mode = UGUI.UGUI_Component.ESizeMode.ePercentage;
			bitmapUP.m_height_mode = UGUI.UGUI_Component.ESizeMode.ePercentage;
			bitmapUP.horizontal_tiling = false;
			bitmapUP.vertical_tiling = false;
			this.addDisplayElement(bitmapUP, false);

			UGUI.UGUI_DisplayElementResizableBitmap bitmapOVER = new UGUI.UGUI_DisplayElementResizableBitmap();
			bitmapOVER.m_state = "over";
			bitmapOVER.icon_data = UGUI_Manager.layout_manager.m_textures_manager.@get("GUI_Elements/quest_hunt/button_cancel_hover");
			bitmapOVER.m_rectangle = new Rect(0f, 0f, 188f, 58f);
			bitmapOVER.m_rule_h = UGUI.UGUI_Component.EPositioning.eAbsolute;
			bitmapOVER.m_rule_v = UGUI.UGUI_Component.EPositioning.eAbsolute;
			bitmapOVER.m_width_mode = UGUI.UGUI_Component.ESizeMode.ePercentage;
			bitmapOVER.m_height_mode = UGUI.UGUI_Component.ESizeMode.ePercentage;
			bitmapOVER.horizontal_tiling = false;
			bitmapOVER.vertical_tiling = false;
			this.addDisplayElement(bitmapOVER, false);

			UGUI.UGUI_DisplayElementResizableBitmap bitmapDOWN = new UGUI.UGUI_DisplayElementResizableBitmap();
			bitmapDOWN.m_state = "down";
			bitmapDOWN.icon_data = UGUI_Manager.layout_manager.m_textures_manager.@get("GUI_Elements/quest_hunt/button_cancel_down");
			bitmapDOWN.m_rectangle = new Rect(0f, 0f, 188f, 58f);
			bitmapDOWN.m_rule_h = UGUI.UGUI_Component.EPositioning.eCenter;
			bitmapDOWN.m_rule_v = UGUI.UGUI_Component.EPositioning.eCenter;
			bitmapDOWN.m_width_mode = UGUI.UGUI_Component.ESizeMode.eWrap;
			bitmapDOWN.m_height_mode = UGUI.UGUI_Component.ESizeMode.eWrap;
			bitmapDOWN.horizontal_tiling = false;
			bitmapDOWN.vertical_tiling = false;
			this.addDisplayElement(bitmapDOWN, false);
		}
	}
}
