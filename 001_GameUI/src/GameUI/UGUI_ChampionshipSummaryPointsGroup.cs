/*
 * Builds the wider total-points piece placed near the end of a ranking row: a large value label at
 * size 34 and a smaller grey unit label to its right. As in the per-column points group, the
 * constructor sets only the group's own size, and both labels are created in createChildren. The
 * label fields are therefore null before that call, and any text assignment must follow it.
 */
using UGUI;
using UnityEngine;
using Model;

namespace GameUI
{
    public class UGUI_ChampionshipSummaryPointsGroup : UGUI_RelativeLayout
    {

		public UGUI_Label m_label_points;
		public UGUI_Label m_label_points_name;
		
		public UGUI_ChampionshipSummaryPointsGroup()
		{
			m_name = "m_hbox_points";
			// The width of 168 is 130 for the value label plus 38 for the unit label, matching the
			// -38 right offset and the 130 left offset below. Padding is set to zero on all sides,
			// so nothing extra is added around the children.
			width = 168;
			height_mode = ESizeMode.eWrap;
			padding_left = 0;
			padding_right = 0;
			padding_top = 0;
			padding_bottom = 0;
		}

		public override void createChildren()
		{
			base.createChildren();
			
			// --- populating layer decorateMe
			decorateMe();
			
			// --- populating layer main
			// m_label_points (UGUI_Label)
			m_label_points = new UGUI_Label();
			this.addChild(m_label_points);
			m_label_points.m_name = "m_label_points";
			m_label_points.width = 130;
			m_label_points.height_mode = ESizeMode.eWrap;
			m_label_points.padding_left = 0;
			m_label_points.padding_right = 0;
			// A top padding of 2 adds space above the size-34 value text; the unit label below has
			// no padding set.
			m_label_points.padding_top = 2;
			m_label_points.padding_bottom = 0;
			m_label_points.text = @"12000.00";
			m_label_points.text_horizontal_alignment = EPositioning.eCenter;
			m_label_points.rich_text = false;
			m_label_points.clip_text = false;
			m_label_points.max_lines = 0;
			m_label_points.font_name = "bebasneue";
			m_label_points.font_size = 34;
			m_label_points.font_style = FontStyle.Normal;
			m_label_points.content_color = new Color32(0xff, 0xff, 0xff, 0xff);
			m_label_points.show_text_shadow = false;
			m_label_points.shadow_color = new Color32(0x00, 0x00, 0x00, 0xff);
			m_label_points.shadow_offset = new Vector2(0, 0);
			m_label_points.show_text_outline = false;
			// With the group 168 wide, the -38 offset puts the right edge at 168 - 38 = 130, and
			// the 130 width then puts the left edge at 0.
			addRule(m_label_points, new RuleDescription { h_rule = EPositioning.eRight, v_rule = EPositioning.eCenter, h_param = -38, v_param = 0 });
			
			// m_label_points_name (UGUI_Label)
			m_label_points_name = new UGUI_Label();
			this.addChild(m_label_points_name);
			m_label_points_name.m_name = "m_label_points_name";
			m_label_points_name.x = 100;
			m_label_points_name.y = 100;
			m_label_points_name.width_mode = ESizeMode.eWrap;
			m_label_points_name.height_mode = ESizeMode.eWrap;
			m_label_points_name.text = @"pkt";
			m_label_points_name.text_horizontal_alignment = EPositioning.eCenter;
			m_label_points_name.rich_text = false;
			m_label_points_name.clip_text = false;
			m_label_points_name.max_lines = 0;
			m_label_points_name.font_name = "bebasneue";
			m_label_points_name.font_size = 18;
			m_label_points_name.font_style = FontStyle.Normal;
			m_label_points_name.content_color = new Color32(0x8a, 0x8a, 0x8a, 0xff);
			m_label_points_name.show_text_shadow = false;
			m_label_points_name.shadow_color = new Color32(0x00, 0x00, 0x00, 0xff);
			m_label_points_name.shadow_offset = new Vector2(0, 0);
			m_label_points_name.show_text_outline = false;
			addRule(m_label_points_name, new RuleDescription { h_rule = EPositioning.eLeft, v_rule = EPositioning.eCenter, h_param = 130, v_param = 0 });
		}


		private void decorateMe()
		{
		}
    }
}
