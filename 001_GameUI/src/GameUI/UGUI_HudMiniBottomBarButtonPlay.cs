/*
 * Builds the 'Mini' bottom-bar play button, which adds an energy counter to the same stretchable
 * state art as the continue button. The constructor reserves a wide left padding for the counter.
 * createChildren adds the state bitmaps, then creates the counter label with its icon and pins it
 * to the left edge with a layout rule. The label is a public field because
 * UGUI_ViewMiniBottomBarPlay writes the energy value into it. That view also replaces both the
 * caption and the counter text set here.
 */
using UnityEngine;
using UGUI;

namespace GameUI
{
	// [2013-05-25 00:42] UGUI_HudMiniBottomBarButtonPlay
    // Class skrip przycisku 'DALEJ' na dolnym pasku w trybie 'Mini'
    public class UGUI_HudMiniBottomBarButtonPlay : UGUI_SoundButton
	{
		/// <summary>
		/// Counter label. It is null until createChildren has run, so it can only be written after
		/// that.
		/// </summary>
		public UGUI_Label m_label_energy;

		public UGUI_HudMiniBottomBarButtonPlay()
		{
			x = 100f;
			y = 99f;
			width_mode = ESizeMode.eWrap;
			height = 62f;
			// This padding is much wider than the continue button's 24, which leaves space for the
			// 52 px counter placed at the left edge.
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
			// This size matches the 52x50 icon rectangle below. The label is not placed by x and
			// y: the rule added at the end of createChildren puts its left edge at -66 and offsets
			// its vertical centre by -2.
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

			// Icon behind the counter digits. Its 52x50 rectangle is the label's own size, so the
			// icon fills the label.
			m_label_energy.addDisplayElement(new UGUI_DisplayElementBitmap()
			{
				m_state = string.Empty,
				icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/hud_new/button_next_energy_icon"),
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

		/// <summary>
		/// Same four state bitmaps as the continue button, with the same textures, rectangles and
		/// 10/30 edge constants, so both buttons look alike in each state.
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

			// As on the continue button, the disabled state is a plain bitmap with no edge
			// constants.
			addDisplayElement(new UGUI_DisplayElementBitmap()
			{
				m_state = "disabled",
				icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/hud_new/hud_down_button_next_disabled"),
				m_rectangle = new Rect(0f, 0f, 184f, 62f),
				m_rule_h = EPositioning.eAbsolute,
				m_rule_v = EPositioning.eAbsolute
			});
		}
	} // UGUI_HudMiniBottomBarButtonPlay

} // GameUI
