/*
 * Builds a fixed 276 by 112 sound button with a set caption, the same green background bitmap as
 * the back-to-game button and its own icon. When its parent is a relative layout, it centers
 * itself there with a horizontal offset of +150. Both bitmaps are attached in createChildren,
 * after the base class has built its children.
 */
using UGUI;
using UnityEngine;
using Model;

namespace GameUI
{
	public class UGUI_ButtonBackToMap : UGUI_SoundButton
	{
		public UGUI_ButtonBackToMap()
		{
			width                  = 276f;
			height                 = 112f;
			padding_left           = 0;
			padding_right          = 0;
			// A padding_top of 50 moves the caption below the icon, which is anchored at the top
			// of the button.
			padding_top            = 50;
			padding_bottom         = 0;
			text                   = "wróć do mapy";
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

			// No rule is added if the parent is missing or is not a UGUI_RelativeLayout, because
			// the as-cast then yields null. The +150 mirrors the -150 of UGUI_ButtonBackToGame.
			UGUI_RelativeLayout parent_rel_layout = m_parent as UGUI_RelativeLayout;
			if (parent_rel_layout != null)
			{
				parent_rel_layout.addRule(this, new UGUI_RelativeLayout.RuleDescription { h_rule = EPositioning.eCenter, v_rule = EPositioning.eCenter, h_param = 150, v_param = 0});
			}
		}

		private void decorateMe()
		{
			addDisplayElement(new UGUI_DisplayElementBitmap
				{
					m_state        = string.Empty,
					icon_data      = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common/big_green_button_mode"),
					m_rectangle    = new Rect(0, 0, 276, 112),
					m_rule_h       = EPositioning.eAbsolute,
					m_rule_v       = EPositioning.eAbsolute,
					
				});

			// The icon is 68 by 56, centered horizontally and placed 15 units from the top, over
			// the background that covers the full 276 by 112 at 0,0.
			addDisplayElement(new UGUI_DisplayElementBitmap
				{
					m_state        = string.Empty,
					icon_data      = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common/back_to_map"),
					m_rectangle    = new Rect(0, 15, 68, 56),
					m_rule_h       = EPositioning.eCenter,
					m_rule_v       = EPositioning.eTop,
				});
		}
		
	}
}
