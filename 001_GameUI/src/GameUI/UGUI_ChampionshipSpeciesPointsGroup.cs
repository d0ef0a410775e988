/*
 * Builds a fixed-width piece that shows a points value with a grey unit label to its right, both
 * in bebasneue at size 18. The constructor sets only the group's own size. The two labels are
 * created and anchored in createChildren, so m_label_points and m_label_points_name stay null
 * until that call has run, and any code that sets their text has to come after it.
 */
using UGUI;
using UnityEngine;
using Model;

namespace GameUI
{
    public class UGUI_ChampionshipSpeciesPointsGroup : UGUI_RelativeLayout
    {

		public UGUI_Label m_label_points;
		public UGUI_Label m_label_points_name;

		public UGUI_ChampionshipSpeciesPointsGroup()
		{
			m_name = "m_hbox_points";
			// The 110 width is split by the child rules below into a 70-wide value label and a
			// unit label that starts at x 70, which leaves 40 for the unit label.
			width = 110;
			height_mode = ESizeMode.eWrap;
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
			m_label_points.width = 70;
			m_label_points.height_mode = ESizeMode.eWrap;
			// This is design-time text; what the row shows is whatever is later assigned to this
			// label.
			m_label_points.text = @"999,99";
			m_label_points.text_horizontal_alignment = EPositioning.eCenter;
			m_label_points.rich_text = false;
			m_label_points.clip_text = false;
			m_label_points.max_lines = 0;
			m_label_points.font_name = "bebasneue";
			m_label_points.font_size = 18;
			m_label_points.font_style = FontStyle.Normal;
			m_label_points.content_color = new Color32(0xff, 0xff, 0xff, 0xff);
			m_label_points.show_text_shadow = false;
			m_label_points.shadow_color = new Color32(0x00, 0x00, 0x00, 0xff);
			m_label_points.shadow_offset = new Vector2(0, 0);
			m_label_points.show_text_outline = false;
			// In a group 110 wide, anchoring this 70-wide label to the right at -40 puts it at 110
			// - 40 = 70 on the right and 0 on the left. Its right edge therefore meets the unit
			// label's left offset of 70.
			addRule(m_label_points, new RuleDescription { h_rule = EPositioning.eRight, v_rule = EPositioning.eCenter, h_param = -40, v_param = 0 });
			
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
			addRule(m_label_points_name, new RuleDescription { h_rule = EPositioning.eLeft, v_rule = EPositioning.eCenter, h_param = 70, v_param = 0 });
		}


		private void decorateMe()
		{
		}
    }
}
