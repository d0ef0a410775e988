/*
 * Builds a green button with no fixed width or height. Both size modes are eWrap, so its size is
 * left to the wrap mode together with the 10/11/3/2 padding. Its state images are
 * UGUI_DisplayElement3x3Bitmap elements for up, over, down and disabled, centred on both axes with
 * ePercentage size modes. decorateMe adds them after base.createChildren.
 */
using UnityEngine;
using UGUI;
namespace GameUI
{
	public class UGUI_ButtonGreenResizable : UGUI_SoundButton
	{
		/// <summary>
		/// Horizontal padding is 10 left and 11 right, vertical is 3 top and 2 bottom. The text
		/// yello is a starting value, in white bebasneue 20 with shadow offset (0, -1).
		/// </summary>
		public UGUI_ButtonGreenResizable() : base()
		{
			this.width_mode = UGUI_Component.ESizeMode.eWrap;
			this.height_mode = UGUI_Component.ESizeMode.eWrap;
			this.padding_left = 10f;
			this.padding_right = 11f;
			this.padding_top = 3f;
			this.padding_bottom = 2f;
			this.text = "yello";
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
			// Every element uses a 100x36 source rectangle, const values of 5 on all four sides
			// and tiling off; unlike UGUI_ButtonGreenMedium, the rules here are eCenter rather
			// than eAbsolute.
			addDisplayElement(new UGUI_DisplayElement3x3Bitmap
			{
				m_state = "up",
				icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/button_green"),
				m_rectangle = new Rect(0f, 0f, 100f, 36f),
				m_rule_h = UGUI_Component.EPositioning.eCenter,
				m_rule_v = UGUI_Component.EPositioning.eCenter,
				const_left = 5f,
				const_right = 5f,
				const_top = 5f,
				const_bottom = 5f,
				m_width_mode = UGUI_Component.ESizeMode.ePercentage,
				m_height_mode = UGUI_Component.ESizeMode.ePercentage,
				horizontal_tiling = false,
				vertical_tiling = false
			}, false);
			// This texture path lies under GUI_Elements/common, while the up, down and disabled
			// textures come from GUI_Elements/common_new.
			addDisplayElement(new UGUI_DisplayElement3x3Bitmap
			{
				m_state = "over",
				icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common/button_green_hover"),
				m_rectangle = new Rect(0f, 0f, 100f, 36f),
				m_rule_h = UGUI_Component.EPositioning.eCenter,
				m_rule_v = UGUI_Component.EPositioning.eCenter,
				const_left = 5f,
				const_right = 5f,
				const_top = 5f,
				const_bottom = 5f,
				m_width_mode = UGUI_Component.ESizeMode.ePercentage,
				m_height_mode = UGUI_Component.ESizeMode.ePercentage,
				horizontal_tiling = false,
				vertical_tiling = false
			}, false);
			addDisplayElement(new UGUI_DisplayElement3x3Bitmap
			{
				m_state = "down",
				icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/button_green_down"),
				m_rectangle = new Rect(0f, 0f, 100f, 36f),
				m_rule_h = UGUI_Component.EPositioning.eCenter,
				m_rule_v = UGUI_Component.EPositioning.eCenter,
				const_left = 5f,
				const_right = 5f,
				const_top = 5f,
				const_bottom = 5f,
				m_width_mode = UGUI_Component.ESizeMode.ePercentage,
				m_height_mode = UGUI_Component.ESizeMode.ePercentage,
				horizontal_tiling = false,
				vertical_tiling = false
			}, false);
			// The disabled element is added last, after down.
			addDisplayElement(new UGUI_DisplayElement3x3Bitmap
			{
				m_state = "disabled",
				icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/button_green_disabled"),
				m_rectangle = new Rect(0f, 0f, 100f, 36f),
				m_rule_h = UGUI_Component.EPositioning.eCenter,
				m_rule_v = UGUI_Component.EPositioning.eCenter,
				const_left = 5f,
				const_right = 5f,
				const_top = 5f,
				const_bottom = 5f,
				m_width_mode = UGUI_Component.ESizeMode.ePercentage,
				m_height_mode = UGUI_Component.ESizeMode.ePercentage,
				horizontal_tiling = false,
				vertical_tiling = false
			}, false);
			return;
		}
	}

}
