/*
 * Builds the stretchable action button for the bottom bar in 'Mini' mode. The constructor fixes
 * its position, height, padding and caption styling. createChildren first lets the base class
 * build its children and then attaches one background bitmap for each state name. The caption set
 * here is only an initial value, because the bar views below replace it through the text property.
 */
using UnityEngine;
using UGUI;

namespace GameUI
{
	// [2013-05-24 23:59] UGUI_HudMiniBottomBarButtonContinue
    // Class skrip przycisku 'DALEJ' na dolnym pasku w trybie 'Mini'
    public class UGUI_HudMiniBottomBarButtonContinue : UGUI_SoundButton
	{
		public UGUI_HudMiniBottomBarButtonContinue()
		{
			x = 100f;
			y = 99f;
			width_mode = ESizeMode.eWrap;
			height = 62f;
			// Floor for the wrapped width. It equals the 184-wide state bitmaps, so a short
			// caption still gets the full-size art.
			min_width = 184f;
			padding_left = 24f;
			padding_right = 38f;
			padding_top = 1f;
			padding_bottom = 0f;
			text = "POLUJ";
			text_horizontal_alignment = EPositioning.eCenter;
			rich_text = false;
			clip_text = false;
			max_lines = 0;
			font_name = "bebasneue";
			font_size = 38;
			font_style = FontStyle.Normal;
			content_color = new Color32(33, 15, 1, 255);
			show_text_shadow = true;
			shadow_color = new Color32(225, 198, 23, 255);
			shadow_offset = new Vector2(0f, 1f);
			show_text_outline = false;
		}

		public override void createChildren()
		{
			base.createChildren();

			decorateMe();
		}

		/// <summary>
		/// Adds three stretchable bitmaps for the up, over and down states. They share one
		/// rectangle and the same 10/30 left and right edge constants, so the outline stays the
		/// same when the button changes state.
		/// </summary>
		private void decorateMe()
		{
			addDisplayElement(new UGUI_DisplayElement3x3Bitmap()
			{
				m_state = "up",
				icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/hud_new/hud_down_button_next"),
				m_rectangle = new Rect(0f, 0f, 184f, 62f),
				m_rule_h = EPositioning.eAbsolute,
				m_rule_v = EPositioning.eAbsolute,
				const_left = 10f,
				const_right = 30f,
				const_top = 0f,
				const_bottom = 0f,
				m_width_mode = ESizeMode.ePercentage,
				m_height_mode = ESizeMode.eWrap,
				horizontal_tiling = false,
				vertical_tiling = false
			});

			addDisplayElement(new UGUI_DisplayElement3x3Bitmap()
			{
				m_state = "over",
				icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/hud_new/hud_down_button_next_hover"),
				m_rectangle = new Rect(0f, 0f, 184f, 62f),
				m_rule_h = EPositioning.eAbsolute,
				m_rule_v = EPositioning.eAbsolute,
				const_left = 10f,
				const_right = 30f,
				const_top = 0f,
				const_bottom = 0f,
				m_width_mode = ESizeMode.ePercentage,
				m_height_mode = ESizeMode.eWrap,
				horizontal_tiling = false,
				vertical_tiling = false
			});

			addDisplayElement(new UGUI_DisplayElement3x3Bitmap()
			{
				m_state = "down",
				icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/hud_new/hud_down_button_next_down"),
				m_rectangle = new Rect(0f, 0f, 184f, 62f),
				m_rule_h = EPositioning.eAbsolute,
				m_rule_v = EPositioning.eAbsolute,
				const_left = 10f,
				const_right = 30f,
				const_top = 0f,
				const_bottom = 0f,
				m_width_mode = ESizeMode.ePercentage,
				m_height_mode = ESizeMode.eWrap,
				horizontal_tiling = false,
				vertical_tiling = false
			});

			// The disabled state uses a plain bitmap with only the fixed 184x62 rectangle. It has
			// none of the edge constants or size modes that the other three states use.
			addDisplayElement(new UGUI_DisplayElementBitmap()
			{
				m_state = "disabled",
				icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/hud_new/hud_down_button_next_disabled"),
				m_rectangle = new Rect(0f, 0f, 184f, 62f),
				m_rule_h = EPositioning.eAbsolute,
				m_rule_v = EPositioning.eAbsolute
			});
		}
	} // UGUI_HudMiniBottomBarButtonContinue

} // GameUI
