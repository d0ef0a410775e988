/*
 * Builds a fixed 276 by 112 sound button with a set caption, a green background bitmap and a
 * top-anchored icon bitmap. When its parent is a relative layout, it also centers itself there
 * with a horizontal offset of -150. All visuals are attached in createChildren, after the base
 * class has built its own children.
 */
using UGUI;
using UnityEngine;
using Model;

namespace GameUI
{
	public class UGUI_ButtonBackToGame : UGUI_SoundButton
	{
		public UGUI_ButtonBackToGame()
		{
			width                  = 276f;
			height                 = 112f;
			padding_left           = 0;
			padding_right          = 0;
			// A padding_top of 50 pushes the caption down, away from the icon that is anchored to
			// the top of the button.
			padding_top            = 50;
			padding_bottom         = 0;
			text                   = "wróć do gry";
			text_horizontal_alignment = EPositioning.eCenter;
			rich_text              = false;
			font_name              = "Arial_Black";
			font_size              = 20;
			font_style             = FontStyle.Normal;
			content_color          = new Color32(255, 255, 255, 255);
			show_text_shadow       = true;
			shadow_color           = new Color32(0, 0, 0, 255);
			shadow_offset          = new Vector2(1, 1);
			show_text_outline      = false;
		}

		public override void createChildren()
		{
			base.createChildren();
			decorateMe();

			// The as-cast gives null when m_parent is unset or is another container type, and then
			// no rule is added and the parent places the button. The -150 offset mirrors the +150
			// used by UGUI_ButtonBackToMap.
			UGUI_RelativeLayout parent_rel_layout = m_parent as UGUI_RelativeLayout;
			if (parent_rel_layout != null)
			{
				parent_rel_layout.addRule(this, new UGUI_RelativeLayout.RuleDescription { h_rule = EPositioning.eCenter, v_rule = EPositioning.eCenter, h_param = -150, v_param = 0});
			}
		}

		private void decorateMe()
		{
			// The background fills the whole 276 by 112 area at absolute 0,0. The second bitmap is
			// a 162 by 46 icon, centered horizontally and placed 15 units down from the top.
			addDisplayElement(new UGUI_DisplayElementBitmap
				{
					m_state        = string.Empty,
					icon_data      = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common/big_green_button_mode"),
					m_rectangle    = new Rect(0, 0, 276, 112),
					m_rule_h       = EPositioning.eAbsolute,
					m_rule_v       = EPositioning.eAbsolute,
					
				});

			addDisplayElement(new UGUI_DisplayElementBitmap
				{
					m_state        = string.Empty,
					icon_data      = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common/back_to_game"),
					m_rectangle    = new Rect(0, 15, 162, 46),
					m_rule_h       = EPositioning.eCenter,
					m_rule_v       = EPositioning.eTop,
				});
		}
		
	}
}
