/*
 * Lays out one reward entry in a fixed 127 by 70 area. An empty-state icon is pinned near the left
 * edge, a full-state icon sits left of centre and a count label right of centre. Callers reach all
 * three through the public fields.
 */
using UGUI;
using UnityEngine;

namespace GameUI
{
	public class UGUI_RewardsTooltipReward : UGUI_RelativeLayout
	{
		public UGUI_DelayedIcon m_icon_empty;

		public UGUI_DelayedIcon m_icon_full;

		public UGUI_Label m_label_count;

		public UGUI_RewardsTooltipReward()
		{
			this.width = 127f;
			// Fixed size, unlike the wrap-sized slot and tooltip boxes beside it.
			this.height = 70f;
		}

		public override void createChildren()
		{
			base.createChildren();
			this.decorateMe();
			this.m_icon_empty = new UGUI_DelayedIcon();
			this.addChild(this.m_icon_empty);
			this.m_icon_empty.m_name = "m_icon_empty";
			this.m_icon_empty.width_mode = UGUI_Component.ESizeMode.eWrap;
			this.m_icon_empty.height_mode = UGUI_Component.ESizeMode.eWrap;
			this.m_icon_empty.icon_data = new SimpleGraphics.IconData
			{
				m_texture = UGUI_Manager.layout_manager.m_textures_manager.getTexture(string.Empty),
				m_uv = SimpleGraphics.IconData.RECT_STANDARD,
				m_name = string.Empty
			};
			// With eOriginal and wrap sizing on both axes, the icon takes the size of its image.
			this.m_icon_empty.mode = UGUI_Icon.EMode.eOriginal;
			// Anchored to the left edge with an h_param of -20, while the other two children are
			// placed from the centre.
			this.addRule(this.m_icon_empty, new UGUI_RelativeLayout.RuleDescription
			{
				h_rule = UGUI_Component.EPositioning.eLeft,
				v_rule = UGUI_Component.EPositioning.eCenter,
				h_param = -20f,
				v_param = 0f
			});
			this.m_icon_full = new UGUI_DelayedIcon();
			this.addChild(this.m_icon_full);
			this.m_icon_full.m_name = "m_icon_full";
			this.m_icon_full.width_mode = UGUI_Component.ESizeMode.eWrap;
			this.m_icon_full.height_mode = UGUI_Component.ESizeMode.eWrap;
			this.m_icon_full.icon_data = new SimpleGraphics.IconData
			{
				m_texture = UGUI_Manager.layout_manager.m_textures_manager.getTexture(string.Empty),
				m_uv = SimpleGraphics.IconData.RECT_STANDARD,
				m_name = string.Empty
			};
			this.m_icon_full.mode = UGUI_Icon.EMode.eOriginal;
			// Centred with an h_param of -31; the count label uses +30, so icon and number sit on
			// either side of the middle, their offsets 61 units apart.
			this.addRule(this.m_icon_full, new UGUI_RelativeLayout.RuleDescription
			{
				h_rule = UGUI_Component.EPositioning.eCenter,
				v_rule = UGUI_Component.EPositioning.eCenter,
				h_param = -31f,
				v_param = 0f
			});
			this.m_label_count = new UGUI_Label();
			this.addChild(this.m_label_count);
			this.m_label_count.m_name = "m_label_count";
			// Wrap sizing lets the count grow with its digits, and clip_text off keeps them whole.
			this.m_label_count.width_mode = UGUI_Component.ESizeMode.eWrap;
			this.m_label_count.height_mode = UGUI_Component.ESizeMode.eWrap;
			// Starts at "0"; callers write the count through m_label_count.
			this.m_label_count.text = "0";
			this.m_label_count.text_horizontal_alignment = UGUI_Component.EPositioning.eCenter;
			this.m_label_count.rich_text = false;
			this.m_label_count.clip_text = false;
			this.m_label_count.max_lines = 0;
			this.m_label_count.font_name = "bebasneue";
			this.m_label_count.font_size = 18;
			this.m_label_count.font_style = FontStyle.Normal;
			this.m_label_count.content_color = new Color32(255, 255, 255, 255);
			this.m_label_count.show_text_shadow = false;
			this.m_label_count.shadow_color = new Color32(0, 0, 0, 255);
			this.m_label_count.shadow_offset = new Vector2(0f, 0f);
			this.m_label_count.show_text_outline = false;
			this.addRule(this.m_label_count, new UGUI_RelativeLayout.RuleDescription
			{
				h_rule = UGUI_Component.EPositioning.eCenter,
				v_rule = UGUI_Component.EPositioning.eCenter,
				h_param = 30f,
				v_param = 0f
			});
		}

		private void decorateMe()
		{
		}
	}
}
