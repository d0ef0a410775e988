/*
 * Configures a 145x50 green button whose state images are UGUI_DisplayElement3x3Bitmap elements
 * rather than plain bitmaps. The constructor places it at (0, 0) and sets white Arial_Bold 18 text
 * with a shadow, starting with the text green medium. createChildren runs base.createChildren and
 * then decorateMe, which adds one element each for up, over, disabled and down. The four elements
 * share every setting except the state string and the texture path.
 */
using UnityEngine;
using UGUI;
namespace GameUI
{
	public class UGUI_ButtonGreenMedium : UGUI_SoundButton
	{
		/// <summary>
		/// padding_bottom is 2 and the other sides are zero; the shadow is black, offset (1, 1).
		/// </summary>
		public UGUI_ButtonGreenMedium() : base()
		{
			this.x = 0f;
			this.y = 0f;
			this.width = 145f;
			this.height = 50f;
			this.padding_left = 0f;
			this.padding_right = 0f;
			this.padding_top = 0f;
			this.padding_bottom = 2f;
			this.text = "green medium";
			this.text_horizontal_alignment = UGUI_Component.EPositioning.eCenter;
			this.rich_text = false;
			this.font_name = "Arial_Bold";
			this.font_size = 18;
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
			// The source rectangle is 188x60, larger than the 145x50 button, with ePercentage
			// width and height modes and tiling off. The const values are 5 left, right and top
			// and 9 bottom. The four elements repeat this geometry exactly, so any change here
			// must be copied to all of them.
			addDisplayElement(new UGUI_DisplayElement3x3Bitmap
			{
				m_state = "up",
				icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common/big_green_button"),
				m_rectangle = new Rect(0f, 0f, 188f, 60f),
				m_rule_h = UGUI_Component.EPositioning.eAbsolute,
				m_rule_v = UGUI_Component.EPositioning.eAbsolute,
				const_left = 5f,
				const_right = 5f,
				const_top = 5f,
				const_bottom = 9f,
				m_width_mode = UGUI_Component.ESizeMode.ePercentage,
				m_height_mode = UGUI_Component.ESizeMode.ePercentage,
				horizontal_tiling = false,
				vertical_tiling = false
			}, false);
			addDisplayElement(new UGUI_DisplayElement3x3Bitmap
			{
				m_state = "over",
				icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common/big_green_button_hover"),
				m_rectangle = new Rect(0f, 0f, 188f, 60f),
				m_rule_h = UGUI_Component.EPositioning.eAbsolute,
				m_rule_v = UGUI_Component.EPositioning.eAbsolute,
				const_left = 5f,
				const_right = 5f,
				const_top = 5f,
				const_bottom = 9f,
				m_width_mode = UGUI_Component.ESizeMode.ePercentage,
				m_height_mode = UGUI_Component.ESizeMode.ePercentage,
				horizontal_tiling = false,
				vertical_tiling = false
			}, false);
			// Disabled is added before down, the same order UGUI_ButtonGreenBuy uses.
			addDisplayElement(new UGUI_DisplayElement3x3Bitmap
			{
				m_state = "disabled",
				icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common/big_green_button_disabled"),
				m_rectangle = new Rect(0f, 0f, 188f, 60f),
				m_rule_h = UGUI_Component.EPositioning.eAbsolute,
				m_rule_v = UGUI_Component.EPositioning.eAbsolute,
				const_left = 5f,
				const_right = 5f,
				const_top = 5f,
				const_bottom = 9f,
				m_width_mode = UGUI_Component.ESizeMode.ePercentage,
				m_height_mode = UGUI_Component.ESizeMode.ePercentage,
				horizontal_tiling = false,
				vertical_tiling = false
			}, false);
			addDisplayElement(new UGUI_DisplayElement3x3Bitmap
			{
				m_state = "down",
				icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common/big_green_button_down"),
				m_rectangle = new Rect(0f, 0f, 188f, 60f),
				m_rule_h = UGUI_Component.EPositioning.eAbsolute,
				m_rule_v = UGUI_Component.EPositioning.eAbsolute,
				const_left = 5f,
				const_right = 5f,
				const_top = 5f,
				const_bottom = 9f,
				m_width_mode = UGUI_Component.ESizeMode.ePercentage,
				m_height_mode = UGUI_Component.ESizeMode.ePercentage,
				horizontal_tiling = false,
				vertical_tiling = false
			}, false);
			return;
		}
	}

}
