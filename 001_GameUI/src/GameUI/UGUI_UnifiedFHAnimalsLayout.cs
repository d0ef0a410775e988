/*
 * Builds a 490 by 120 section with a title row anchored at the top and an animals row anchored at
 * the bottom. The title row is a full-width horizontal box. It holds two stretched separator lines
 * and a title label, and each is given a weight in the box. The animals row is created with no
 * children. Its width wraps whatever is added to it later, and it stays centered. All fields are
 * public and stay null until createChildren runs.
 */
using UnityEngine;

namespace GameUI
{
	public class UGUI_UnifiedFHAnimalsLayout : UGUI.UGUI_RelativeLayout
	{
		public UGUI.UGUI_HBox m_hbox_title;
		public UGUI.UGUI_HBox m_hbox_animals;
		public UGUI.UGUI_Icon m_icon_left;
		public UGUI.UGUI_Icon m_icon_right;
		public UGUI.UGUI_Label m_label_title;

		public UGUI_UnifiedFHAnimalsLayout()
		{
			x = 100f;
			y = 100f;
			width = 490f;
			height = 120f;
		}

		public override void createChildren()
		{
			base.createChildren();
			decorateMe();
			m_hbox_title = new UGUI.UGUI_HBox();
			addChild(m_hbox_title);
			m_hbox_title.m_name = "m_hbox_title";
			// A percent_width of 100 makes the title row span the full 490. The 20 gap keeps the
			// title label apart from the separator lines.
			m_hbox_title.percent_width = 100f;
			m_hbox_title.height_mode = UGUI.UGUI_Component.ESizeMode.eWrap;
			m_hbox_title.gaps = 20f;
			m_hbox_title.auto_layout = UGUI.UGUI_Component.EPositioning.eCenter;
			addRule(m_hbox_title, new UGUI.UGUI_RelativeLayout.RuleDescription
			{
				h_rule = UGUI.UGUI_Component.EPositioning.eCenter,
				v_rule = UGUI.UGUI_Component.EPositioning.eTop,
				h_param = 0f,
				v_param = 0f
			});
			m_icon_left = new UGUI.UGUI_Icon();
			// Children are added in the order left separator, right separator, title label.
			// addWeight gives them 1, 3 and 2.
			m_hbox_title.addChild(m_icon_left);
			m_icon_left.m_name = "m_icon_left";
			m_icon_left.percent_width = 100f;
			m_icon_left.height = 2f;
			m_icon_left.icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/summary_new/left_separator_with_alpha");
			// eStretch with percent_width 100 lets the 2-high separator texture fill whatever
			// width the box assigns it.
			m_icon_left.mode = UGUI.UGUI_Icon.EMode.eStretch;
			m_hbox_title.addWeight(m_icon_left, 1);
			m_icon_right = new UGUI.UGUI_Icon();
			m_hbox_title.addChild(m_icon_right);
			m_icon_right.m_name = "m_icon_right";
			m_icon_right.percent_width = 100f;
			m_icon_right.height = 2f;
			m_icon_right.icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/summary_new/right_separator_with_alpha");
			m_icon_right.mode = UGUI.UGUI_Icon.EMode.eStretch;
			m_hbox_title.addWeight(m_icon_right, 3);
			m_label_title = new UGUI.UGUI_Label();
			m_hbox_title.addChild(m_label_title);
			m_label_title.m_name = "m_label_title";
			m_label_title.width_mode = UGUI.UGUI_Component.ESizeMode.eWrap;
			m_label_title.height_mode = UGUI.UGUI_Component.ESizeMode.eWrap;
			m_label_title.padding_left = 0f;
			m_label_title.padding_right = 0f;
			m_label_title.padding_top = 2f;
			m_label_title.padding_bottom = 0f;
			// The title is looked up by key, not hard-coded. Its gray 138,138,138 color and
			// missing shadow set it apart from the white, shadowed counter on the animal tile.
			m_label_title.text = Model.Common.GetText("unified.fh.main.animals.title", null);
			m_label_title.text_horizontal_alignment = UGUI.UGUI_Component.EPositioning.eCenter;
			m_label_title.rich_text = false;
			m_label_title.font_name = "bebasneue";
			m_label_title.font_size = 18;
			m_label_title.font_style = FontStyle.Normal;
			m_label_title.content_color = new Color32(138, 138, 138, 255);
			m_label_title.show_text_shadow = false;
			m_label_title.shadow_color = new Color32(0, 0, 0, 255);
			m_label_title.shadow_offset = new Vector2(0f, 0f);
			m_label_title.show_text_outline = false;
			m_hbox_title.addWeight(m_label_title, 2);
			m_hbox_animals = new UGUI.UGUI_HBox();
			addChild(m_hbox_animals);
			m_hbox_animals.m_name = "m_hbox_animals";
			m_hbox_animals.width_mode = UGUI.UGUI_Component.ESizeMode.eWrap;
			// Height 80 matches the 80-high animal and boss tiles. With wrapped width and gaps of
			// 10, three 110-wide animal tiles give 3 × 110 + 2 × 10 = 350, which still fits inside
			// 490.
			m_hbox_animals.height = 80f;
			m_hbox_animals.gaps = 10f;
			m_hbox_animals.auto_layout = UGUI.UGUI_Component.EPositioning.eCenter;
			// Bottom-center anchoring keeps this row at the bottom of the 120 height while the
			// title row stays at the top.
			addRule(m_hbox_animals, new UGUI.UGUI_RelativeLayout.RuleDescription
			{
				h_rule = UGUI.UGUI_Component.EPositioning.eCenter,
				v_rule = UGUI.UGUI_Component.EPositioning.eBottom,
				h_param = 0f,
				v_param = 0f
			});
		}

		private void decorateMe()
		{
		}
	}
}
