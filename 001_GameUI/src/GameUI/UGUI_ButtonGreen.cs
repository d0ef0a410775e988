/*
 * Defines a 100x34 button subclass. The constructor sets its text styling, and once
 * base.createChildren has run it adds three bitmaps keyed by the m_state values up, over and down.
 * The text yello is only a starting value for the creating code to replace.
 */
using UnityEngine;
using UGUI;
namespace GameUI
{
	public class UGUI_ButtonGreen : UGUI_SoundButton
	{
		/// <summary>
		/// Arial_Black 14 in white with a black shadow offset (1, 1); padding_bottom 2 is the only
		/// non-zero padding.
		/// </summary>
		public UGUI_ButtonGreen() : base()
		{
			this.x = 0f;
			this.y = 0f;
			this.width = 100f;
			this.height = 34f;
			this.padding_left = 0f;
			this.padding_right = 0f;
			this.padding_top = 0f;
			this.padding_bottom = 2f;
			this.text = "yello";
			this.text_horizontal_alignment = UGUI_Component.EPositioning.eCenter;
			this.rich_text = false;
			this.font_name = "Arial_Black";
			this.font_size = 14;
			this.font_style = FontStyle.Normal;
			this.content_color = new Color32(255, 255, 255, 255);
			this.show_text_shadow = true;
			this.shadow_color = new Color32(0, 0, 0, 255);
			this.shadow_offset = new Vector2(1f, 1f);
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
			// Each bitmap is 100x36, two units taller than the 34-high button, placed at the
			// origin with absolute rules; no disabled element is added.
			addDisplayElement(new UGUI_DisplayElementBitmap
			{
				m_state = "up",
				icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common/button_green"),
				m_rectangle = new Rect(0f, 0f, 100f, 36f),
				m_rule_h = UGUI_Component.EPositioning.eAbsolute,
				m_rule_v = UGUI_Component.EPositioning.eAbsolute
			}, false);
			addDisplayElement(new UGUI_DisplayElementBitmap
			{
				m_state = "over",
				icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common/button_green_hover"),
				m_rectangle = new Rect(0f, 0f, 100f, 36f),
				m_rule_h = UGUI_Component.EPositioning.eAbsolute,
				m_rule_v = UGUI_Component.EPositioning.eAbsolute
			}, false);
			addDisplayElement(new UGUI_DisplayElementBitmap
			{
				m_state = "down",
				icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common/button_green_down"),
				m_rectangle = new Rect(0f, 0f, 100f, 36f),
				m_rule_h = UGUI_Component.EPositioning.eAbsolute,
				m_rule_v = UGUI_Component.EPositioning.eAbsolute
			}, false);
			return;
		}
	}

}
