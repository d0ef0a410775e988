/*
 * Builds the variant of the 'Mini' play button that UGUI_ViewMiniBottomBarPlay shows when
 * isDiscouraged is set. Its padding, caption styling, counter label and layout rule are the same
 * as UGUI_HudMiniBottomBarButtonPlay. Only the textures differ: the up, over and down backgrounds
 * and the counter icon load discouraged versions, while the disabled bitmap is shared. The view
 * creates both buttons and switches their visibility, so copy any size or position change to the
 * other class. Otherwise the button changes size or position when the view switches between them.
 */
using UnityEngine;
using UGUI;

namespace GameUI
{
	// [2013-05-25 01:15] UGUI_HudMiniBottomBarButtonPlayDiscouraged
    // Class skrip przycisku 'DALEJ' na dolnym pasku w trybie 'Mini'
    // Podczac gdy zalecane jest oszczedzanie energii
    public class UGUI_HudMiniBottomBarButtonPlayDiscouraged : UGUI_SoundButton
	{
		/// <summary>
		/// Counter label written by the view's refreshButtons. It is null until createChildren
		/// runs.
		/// </summary>
		public UGUI_Label m_label_energy;

		public UGUI_HudMiniBottomBarButtonPlayDiscouraged()
		{
			x = 100f;
			y = 99f;
			width_mode = ESizeMode.eWrap;
			height = 62f;
			// Same 80 px left padding as the regular play button, which keeps room for the 52 px
			// counter at the left edge.
			padding_left = 80f;
			padding_right = 38f;
			padding_top = 1f;
			padding_bottom = 0f;
			text = "POLUJ";
			text_horizontal_alignment = EPositioning.eCenter;
			rich_text = false;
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

			// +---------------+
            // | Init Children |
            // +---------------+

			m_label_energy = new UGUI_Label();
			addChild(m_label_energy);
			m_label_energy.m_name = "m_label_energy";
			// This size matches the 52x50 counter icon. The label's position comes from the rule
			// added at the end of createChildren, which puts its left edge at -66 and offsets its
			// vertical centre by -2, not from x and y.
			m_label_energy.width = 52f;
			m_label_energy.height = 50f;
			m_label_energy.padding_left = 18f;
			m_label_energy.padding_right = 0f;
			m_label_energy.padding_top = 3f;
			m_label_energy.padding_bottom = 0f;
			m_label_energy.text = "2";
			m_label_energy.text_horizontal_alignment = EPositioning.eCenter;
			m_label_energy.rich_text = false;
			m_label_energy.font_name = "bebasneue";
			m_label_energy.font_size = 22;
			m_label_energy.font_style = FontStyle.Normal;
			m_label_energy.content_color = new Color32(33, 15, 1, 255);
			m_label_energy.show_text_shadow = true;
			m_label_energy.shadow_color = new Color32(225, 198, 23, 255);
			m_label_energy.shadow_offset = new Vector2(0f, 1f);
			m_label_energy.show_text_outline = false;

			// Discouraged counter icon. Its empty state name and 52x50 rectangle match the regular
			// play button's icon, so only the picture changes.
			m_label_energy.addDisplayElement(new UGUI_DisplayElementBitmap()
			{
				m_state = string.Empty,
				icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/hud_new/button_next_energy_icon_discouraged"),
				m_rectangle = new Rect(0f, 0f, 52f, 50f),
				m_rule_h = EPositioning.eAbsolute,
				m_rule_v = EPositioning.eAbsolute
			});

			// +-----------+
            // | Init Rule |
            // +-----------+

			addRule(m_label_energy, new UGUI_RelativeLayout.RuleDescription()
			{
				h_rule = EPositioning.eLeft,
				v_rule = EPositioning.eCenter,
				h_param = -66f,
				v_param = -2f
			});
		}

		private void decorateMe()
		{
			// State bitmaps with the same rectangles and 10/30 edge constants as the regular play
			// button. Only the texture paths differ.
			addDisplayElement(new UGUI_DisplayElement3x3Bitmap()
			{
				m_state = "up",
				icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/hud_new/hud_down_button_next_discouraged"),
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
				icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/hud_new/hud_down_button_next_hover_discouraged"),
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
				icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/hud_new/hud_down_button_next_down_discouraged"),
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

			// This disabled texture is the one the regular play and continue buttons use, so all
			// three look alike when disabled.
			addDisplayElement(new UGUI_DisplayElementBitmap()
			{
				m_state = "disabled",
				icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/hud_new/hud_down_button_next_disabled"),
				m_rectangle = new Rect(0f, 0f, 184f, 62f),
				m_rule_h = EPositioning.eAbsolute,
				m_rule_v = EPositioning.eAbsolute
			});
		}
	} // UGUI_HudMiniBottomBarButtonPlayDiscouraged

} // GameUI
