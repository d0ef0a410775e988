/*
 * Sets up a 91x28 green button at (0, 0). Its three state bitmaps (up, over, down) come from the
 * common_new folder and match its size exactly. Styling is set in the constructor, and decorateMe
 * adds the bitmaps after base.createChildren.
 */
using UnityEngine;
using UGUI;
namespace GameUI
{
	public class UGUI_ButtonGreenNew : UGUI_SoundButton
	{
		/// <summary>
		/// The text yolo is a starting value: bebasneue 20 in white, padding 3 top and 2 bottom,
		/// clip_text off and max_lines 0. The shadow offset is (0, -1), unlike the (1, 1) used by
		/// UGUI_ButtonGreen.
		/// </summary>
		public UGUI_ButtonGreenNew() : base()
		{
			this.x = 0f;
			this.y = 0f;
			this.width = 91f;
			this.height = 28f;
			this.padding_left = 0f;
			this.padding_right = 0f;
			this.padding_top = 3f;
			this.padding_bottom = 2f;
			this.text = "yolo";
			this.text_horizontal_alignment = UGUI_Component.EPositioning.eCenter;
			this.rich_text = false;
			this.clip_text = false;
			this.max_lines = 0;
			this.font_name = "bebasneue";
			this.font_size = 20;
			this.font_style = FontStyle.Normal;
			this.content_color = new Color32(255, 255, 255, 255);
			this.show_text_shadow = true;
			this.shadow_color = new Color32(0, 0, 0, 255);
			this.shadow_offset = new Vector2(0f, -1f);
			this.show_text_outline = false;
			return;
		}
		
		public override void createChildren()
		{
			base.createChildren();
			decorateMe();
			return;
		}
		
		private void decorateMe()
		{
			// The rectangles are 91x28 at the origin with absolute rules; no disabled element is
			// added.
			addDisplayElement(new UGUI_DisplayElementBitmap
			{
				m_state = "up",
				icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/button_green"),
				m_rectangle = new Rect(0f, 0f, 91f, 28f),
				m_rule_h = UGUI_Component.EPositioning.eAbsolute,
				m_rule_v = UGUI_Component.EPositioning.eAbsolute
			}, false);
			addDisplayElement(new UGUI_DisplayElementBitmap
			{
				m_state = "over",
				icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/button_green_hover"),
				m_rectangle = new Rect(0f, 0f, 91f, 28f),
				m_rule_h = UGUI_Component.EPositioning.eAbsolute,
				m_rule_v = UGUI_Component.EPositioning.eAbsolute
			}, false);
			addDisplayElement(new UGUI_DisplayElementBitmap
			{
				m_state = "down",
				icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/button_green_down"),
				m_rectangle = new Rect(0f, 0f, 91f, 28f),
				m_rule_h = UGUI_Component.EPositioning.eAbsolute,
				m_rule_v = UGUI_Component.EPositioning.eAbsolute
			}, false);
			return;
		}
	}

}
