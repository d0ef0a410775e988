/*
 * Builds a 110 by 70 reward cell: two delayed icons at one shared spot, a count label to their
 * right, and an explosion view attached inside the label. The empty and full icons get identical
 * rules, so as built they overlap. The explosion is a child of the label rather than of the cell,
 * so its position follows the label. All fields stay null until createChildren runs.
 */
using UnityEngine;

namespace GameUI
{
	public class UGUI_UnifiedFHEventReward : UGUI.UGUI_RelativeLayout
	{
		public UGUI_DelayedIcon m_icon_empty;
		public UGUI_DelayedIcon m_icon_full;
		public UGUI.UGUI_Label m_label_count;
		public UGUI_ViewExplosion m_explosion;

		/// <summary>
		/// Unlike the other tiles, only the size is set here. x and y are left to the base class.
		/// </summary>
		public UGUI_UnifiedFHEventReward()
		{
			width = 110f;
			height = 70f;
		}

		public override void createChildren()
		{
			base.createChildren();
			decorateMe();
			m_icon_empty = new UGUI_DelayedIcon();
			addChild(m_icon_empty);
			m_icon_empty.m_name = "m_icon_empty";
			m_icon_empty.width_mode = UGUI.UGUI_Component.ESizeMode.eWrap;
			m_icon_empty.height_mode = UGUI.UGUI_Component.ESizeMode.eWrap;
			m_icon_empty.icon_data = new SimpleGraphics.IconData
			{
				m_texture = UGUI_Manager.layout_manager.m_textures_manager.getTexture(string.Empty),
				m_uv = SimpleGraphics.IconData.RECT_STANDARD,
				m_name = string.Empty
			};
			m_icon_empty.mode = UGUI.UGUI_Icon.EMode.eOriginal;
			// Left -20 starts the icon 20 to the left of the cell's own left edge, so it can reach
			// past the cell bounds. m_icon_full below uses the same rule and lands on the same
			// spot.
			addRule(m_icon_empty, new UGUI.UGUI_RelativeLayout.RuleDescription
			{
				h_rule = UGUI.UGUI_Component.EPositioning.eLeft,
				v_rule = UGUI.UGUI_Component.EPositioning.eCenter,
				h_param = -20f,
				v_param = 0f
			});
			m_icon_full = new UGUI_DelayedIcon();
			addChild(m_icon_full);
			m_icon_full.m_name = "m_icon_full";
			m_icon_full.width_mode = UGUI.UGUI_Component.ESizeMode.eWrap;
			m_icon_full.height_mode = UGUI.UGUI_Component.ESizeMode.eWrap;
			m_icon_full.icon_data = new SimpleGraphics.IconData
			{
				m_texture = UGUI_Manager.layout_manager.m_textures_manager.getTexture(string.Empty),
				m_uv = SimpleGraphics.IconData.RECT_STANDARD,
				m_name = string.Empty
			};
			m_icon_full.mode = UGUI.UGUI_Icon.EMode.eOriginal;
			addRule(m_icon_full, new UGUI.UGUI_RelativeLayout.RuleDescription
			{
				h_rule = UGUI.UGUI_Component.EPositioning.eLeft,
				v_rule = UGUI.UGUI_Component.EPositioning.eCenter,
				h_param = -20f,
				v_param = 0f
			});
			m_label_count = new UGUI.UGUI_Label();
			addChild(m_label_count);
			m_label_count.m_name = "m_label_count";
			m_label_count.width_mode = UGUI.UGUI_Component.ESizeMode.eWrap;
			m_label_count.height_mode = UGUI.UGUI_Component.ESizeMode.eWrap;
			// The label starts as 0 and wraps to its text, anchored at left 66. A longer count
			// widens it into the remaining 44 of the 110-wide cell.
			m_label_count.text = "0";
			m_label_count.text_horizontal_alignment = UGUI.UGUI_Component.EPositioning.eCenter;
			m_label_count.rich_text = false;
			m_label_count.clip_text = false;
			m_label_count.max_lines = 0;
			m_label_count.font_name = "bebasneue";
			m_label_count.font_size = 18;
			m_label_count.font_style = FontStyle.Normal;
			m_label_count.content_color = new Color32(255, 255, 255, 255);
			m_label_count.show_text_shadow = false;
			m_label_count.shadow_color = new Color32(0, 0, 0, 255);
			m_label_count.shadow_offset = new Vector2(0f, 0f);
			m_label_count.show_text_outline = false;
			addRule(m_label_count, new UGUI.UGUI_RelativeLayout.RuleDescription
			{
				h_rule = UGUI.UGUI_Component.EPositioning.eLeft,
				v_rule = UGUI.UGUI_Component.EPositioning.eCenter,
				h_param = 66f,
				v_param = 0f
			});
			m_explosion = new UGUI_ViewExplosion();
			// The explosion is added to the label and positioned with the label's own addRule,
			// centered on it. This keeps it on the count as the label's wrapped width changes.
			m_label_count.addChild(m_explosion);
			m_explosion.m_name = "m_explosion";
			m_label_count.addRule(m_explosion, new UGUI.UGUI_RelativeLayout.RuleDescription
			{
				h_rule = UGUI.UGUI_Component.EPositioning.eCenter,
				v_rule = UGUI.UGUI_Component.EPositioning.eCenter,
				h_param = 0f,
				v_param = 0f
			});
		}

		private void decorateMe()
		{
		}
	}
}
