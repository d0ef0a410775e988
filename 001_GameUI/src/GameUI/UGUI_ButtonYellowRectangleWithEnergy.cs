/*
 * Builds a sound button whose width wraps its localized caption and stretches a nine-slice
 * background behind it for each of the "up", "over" and "down" states. It also pins a small energy
 * label with its own icon to the left side. createChildren runs the base setup, adds the
 * background layers, and then creates, styles and positions the label. The label is kept in the
 * public m_label_energy field.
 */
using UGUI;
using UnityEngine;

namespace GameUI
{
	public class UGUI_ButtonYellowRectangleWithEnergy : UGUI_SoundButton
	{
		/// <summary>
		/// Null until createChildren runs; its text starts as "2".
		/// </summary>
		public UGUI_Label m_label_energy;

		public UGUI_ButtonYellowRectangleWithEnergy()
		{
			x = 100;
			y = 99;
			// The width follows the content, so a longer translated caption widens the button,
			// while the height stays fixed at 60.
			width_mode = ESizeMode.eWrap;
			height = 60;
			// The 80-unit left padding keeps the caption clear of the left part of the button,
			// where the 52-unit-wide energy label is positioned later in createChildren.
			padding_left = 80;
			padding_right = 38;
			padding_top = 1;
			padding_bottom = 0;
			text = Model.Common.GetText("quest.recommendations.window.play.button");
			text_horizontal_alignment = EPositioning.eCenter;
			rich_text = false;
			font_name = "bebasneue";
			font_size = 38;
			font_style = FontStyle.Normal;
			content_color = new Color32(0x21, 0x0F, 0x01, 0xFF);
			show_text_shadow = true;
			shadow_color = new Color32(0xE1, 0xC6, 0x17, 0xFF);
			shadow_offset = new Vector2(0, 1);
			show_text_outline = false;
		}

		public override void createChildren()
		{
			base.createChildren();

			decorateMe();

			m_label_energy = new UGUI_Label();
			// The label is attached before it is styled; everything set below applies to the
			// already added instance.
			addChild(m_label_energy);
			m_label_energy.m_name = "m_label_energy";
			m_label_energy.width = 52;
			m_label_energy.height = 50;
			m_label_energy.padding_left = 18;
			m_label_energy.padding_right = 0;
			m_label_energy.padding_top = 3;
			m_label_energy.padding_bottom = 0;
			m_label_energy.text = "2";
			m_label_energy.text_horizontal_alignment = EPositioning.eCenter;
			m_label_energy.rich_text = false;
			m_label_energy.clip_text = false;
			m_label_energy.max_lines = 0;
			m_label_energy.font_name = "bebasneue";
			m_label_energy.font_size = 22;
			m_label_energy.font_style = FontStyle.Normal;
			m_label_energy.content_color = new Color32(0x21, 0x0F, 0x01, 0xFF);
			m_label_energy.show_text_shadow = true;
			m_label_energy.shadow_color = new Color32(0xE1, 0xC6, 0x17, 0xFF);
			m_label_energy.shadow_offset = new Vector2(0, 1);
			m_label_energy.show_text_outline = false;
			// This icon layer is the same 52x50 size as the label itself, so it forms the label's
			// whole background behind the text.
			m_label_energy.addDisplayElement(new UGUI_DisplayElementBitmap
			{
				m_state = "",
				icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/hud_new/button_next_energy_icon"),
				m_rectangle = new Rect(0, 0, 52, 50),
				m_rule_h = EPositioning.eAbsolute,
				m_rule_v = EPositioning.eAbsolute
			}, false);

			// Aligns the label to the button's left edge with a horizontal offset of -66, and to
			// its vertical center with an offset of -2.
			addRule(m_label_energy, new UGUI_RelativeLayout.RuleDescription
			{
				h_rule = EPositioning.eLeft,
				v_rule = EPositioning.eCenter,
				h_param = -66,
				v_param = -2
			});
		}

		private void decorateMe()
		{
			// With const_left 10 and const_right 30, the edge slices keep their size while the
			// middle stretches. The percentage size modes make the 184x62 source follow the
			// wrapped button size rather than its native size. The three states differ only in
			// texture.
			addDisplayElement(new UGUI_DisplayElement3x3Bitmap
			{
				m_state = "up",
				icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/button_challenge"),
				m_rectangle = new Rect(0, 0, 184, 62),
				m_rule_h = EPositioning.eAbsolute,
				m_rule_v = EPositioning.eAbsolute,
				const_left = 10,
				const_right = 30,
				const_top = 0,
				const_bottom = 0,
				m_width_mode = ESizeMode.ePercentage,
				m_height_mode = ESizeMode.ePercentage,
				horizontal_tiling = false,
				vertical_tiling = false
			}, false);
			addDisplayElement(new UGUI_DisplayElement3x3Bitmap
			{
				m_state = "over",
				icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/button_challenge_hover"),
				m_rectangle = new Rect(0, 0, 184, 62),
				m_rule_h = EPositioning.eAbsolute,
				m_rule_v = EPositioning.eAbsolute,
				const_left = 10,
				const_right = 30,
				const_top = 0,
				const_bottom = 0,
				m_width_mode = ESizeMode.ePercentage,
				m_height_mode = ESizeMode.ePercentage,
				horizontal_tiling = false,
				vertical_tiling = false
			}, false);
			addDisplayElement(new UGUI_DisplayElement3x3Bitmap
			{
				m_state = "down",
				icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/button_challenge_down"),
				m_rectangle = new Rect(0, 0, 184, 62),
				m_rule_h = EPositioning.eAbsolute,
				m_rule_v = EPositioning.eAbsolute,
				const_left = 10,
				const_right = 30,
				const_top = 0,
				const_bottom = 0,
				m_width_mode = ESizeMode.ePercentage,
				m_height_mode = ESizeMode.ePercentage,
				horizontal_tiling = false,
				vertical_tiling = false
			}, false);
		}
	}
}
