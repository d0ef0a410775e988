/*
 * Lays out one reward as an icon followed by a number in a horizontal box that wraps to its
 * content.
 */
using UGUI;
using UnityEngine;

namespace GameUI
{
	public class UGUI_RewardSlotItemNew : UGUI_HBox
	{
		public UGUI_DelayedIcon m_icon_item;

		public UGUI_Label m_label_number;

		public UGUI_RewardSlotItemNew()
		{
			this.x = 0f;
			this.y = 0f;
			this.width_mode = UGUI_Component.ESizeMode.eWrap;
			this.height_mode = UGUI_Component.ESizeMode.eWrap;
			this.padding_left = 0f;
			this.padding_right = 0f;
			// Top padding is negative here; the number label below adds 7 units of its own top
			// padding.
			this.padding_top = -5f;
			this.padding_bottom = 0f;
		}

		public override void createChildren()
		{
			base.createChildren();
			this.decorateMe();
			this.m_icon_item = new UGUI_DelayedIcon();
			this.addChild(this.m_icon_item);
			this.m_icon_item.m_name = "m_icon_item";
			this.m_icon_item.x = 0f;
			this.m_icon_item.y = 0f;
			this.m_icon_item.width = 60f;
			// Width is set to 60 while height wraps, and both are also capped at 45 by max_width
			// and max_height.
			this.m_icon_item.height_mode = UGUI_Component.ESizeMode.eWrap;
			this.m_icon_item.max_width = 45f;
			this.m_icon_item.max_height = 45f;
			this.m_icon_item.padding_left = 0f;
			this.m_icon_item.padding_right = 0f;
			this.m_icon_item.padding_top = 0f;
			this.m_icon_item.padding_bottom = 0f;
			this.m_icon_item.mode = UGUI_Icon.EMode.eZoom;
			this.m_label_number = new UGUI_Label();
			this.addChild(this.m_label_number);
			this.m_label_number.m_name = "m_label_number";
			this.m_label_number.x = 0f;
			this.m_label_number.y = 0f;
			// Wrap sizing on both axes makes the label's width follow its text, and clip_text off
			// keeps long numbers from being cut.
			this.m_label_number.width_mode = UGUI_Component.ESizeMode.eWrap;
			this.m_label_number.height_mode = UGUI_Component.ESizeMode.eWrap;
			this.m_label_number.padding_left = 0f;
			this.m_label_number.padding_right = 0f;
			this.m_label_number.padding_top = 7f;
			this.m_label_number.padding_bottom = 0f;
			// Set at creation; callers can overwrite it through the public field.
			this.m_label_number.text = "6 666";
			this.m_label_number.text_horizontal_alignment = UGUI_Component.EPositioning.eCenter;
			this.m_label_number.rich_text = false;
			this.m_label_number.clip_text = false;
			this.m_label_number.max_lines = 0;
			this.m_label_number.font_name = "bebasneue";
			// At 36 this is the largest font in these reward and requirement views.
			this.m_label_number.font_size = 36;
			this.m_label_number.font_style = FontStyle.Normal;
			this.m_label_number.content_color = new Color32(255, 255, 255, 255);
			this.m_label_number.show_text_shadow = false;
			this.m_label_number.shadow_color = new Color32(0, 0, 0, 255);
			this.m_label_number.shadow_offset = new Vector2(0f, 0f);
			this.m_label_number.show_text_outline = false;
		}

		private void decorateMe()
		{
		}
	}
}
