using UGUI;
using UnityEngine;

namespace GameUI
{
	/// <summary>
	/// Layout of the weapon upgrade screen, filling its parent: the weapon's name and the region
	/// buttons along the top, the weapon display with an arrow on each side to go to the
	/// previous and next weapon, the statistics box on the right, the box for the upgrades or
	/// the buying and locked information below the display, and the continue button at the
	/// bottom right. The view (UGUI_ViewWeaponUpgrade) fills the boxes.
	/// </summary>
	public class UGUI_WeaponUpgradeNew : UGUI_RelativeLayout
	{
		public UGUI_Label m_header_label;
		public UGUI_HBox m_region_icons_holder;
		public UGUI_RelativeLayout m_display;
		public UGUI_ButtonSquareScrollLeft m_arrow_left;
		public UGUI_ButtonSquareScrollRight m_arrow_right;
		public UGUI_RelativeLayout m_stats_box;
		public UGUI_Label m_stats_label;
		public UGUI_RelativeLayout m_additional_info_box;
		public UGUI_ButtonNext m_button_continue;

		public UGUI_WeaponUpgradeNew() : base()
		{
			percent_width = 100;
			percent_height = 100;
			padding_left = 20;
			padding_right = 20;
			padding_top = 10;
			padding_bottom = 10;
		}

		public override void createChildren()
		{
			base.createChildren();
			decorateMe();

			m_header_label = new UGUI_Label();
			addChild(m_header_label);
			m_header_label.m_name = "m_header_label";
			m_header_label.width_mode = ESizeMode.eWrap;
			m_header_label.height_mode = ESizeMode.eWrap;
			m_header_label.text = string.Empty;
			m_header_label.text_horizontal_alignment = EPositioning.eCenter;
			m_header_label.rich_text = false;
			m_header_label.font_size = 30;
			addRule(m_header_label, new UGUI_RelativeLayout.RuleDescription(){h_rule = EPositioning.eLeft, v_rule = EPositioning.eTop, h_param = 0, v_param = 0});

			m_region_icons_holder = new UGUI_HBox();
			addChild(m_region_icons_holder);
			m_region_icons_holder.m_name = "m_region_icons_holder";
			m_region_icons_holder.width_mode = ESizeMode.eWrap;
			m_region_icons_holder.height_mode = ESizeMode.eWrap;
			m_region_icons_holder.gaps = 5;
			addRule(m_region_icons_holder, new UGUI_RelativeLayout.RuleDescription(){h_rule = EPositioning.eRight, v_rule = EPositioning.eTop, h_param = 0, v_param = 0});

			// The display takes the left 60% of the screen between the header and the info box.
			m_display = new UGUI_RelativeLayout();
			addChild(m_display);
			m_display.m_name = "m_display";
			m_display.percent_width = 60;
			m_display.percent_height = 50;
			addRule(m_display, new UGUI_RelativeLayout.RuleDescription(){h_rule = EPositioning.eLeft, v_rule = EPositioning.eTop, h_param = 0, v_param = 50});

			m_arrow_left = new UGUI_ButtonSquareScrollLeft();
			m_display.addChild(m_arrow_left);
			m_arrow_left.m_name = "m_arrow_left";
			m_arrow_left.width = 36;
			m_arrow_left.height = 40;
			m_arrow_left.zet_order = 1;
			m_display.addRule(m_arrow_left, new UGUI_RelativeLayout.RuleDescription(){h_rule = EPositioning.eLeft, v_rule = EPositioning.eCenter, h_param = 0, v_param = 0});

			m_arrow_right = new UGUI_ButtonSquareScrollRight();
			m_display.addChild(m_arrow_right);
			m_arrow_right.m_name = "m_arrow_right";
			m_arrow_right.width = 36;
			m_arrow_right.height = 40;
			m_arrow_right.zet_order = 1;
			m_display.addRule(m_arrow_right, new UGUI_RelativeLayout.RuleDescription(){h_rule = EPositioning.eRight, v_rule = EPositioning.eCenter, h_param = 0, v_param = 0});

			m_stats_box = new UGUI_RelativeLayout();
			addChild(m_stats_box);
			m_stats_box.m_name = "m_stats_box";
			m_stats_box.percent_width = 38;
			m_stats_box.percent_height = 50;
			addRule(m_stats_box, new UGUI_RelativeLayout.RuleDescription(){h_rule = EPositioning.eRight, v_rule = EPositioning.eTop, h_param = 0, v_param = 50});

			m_stats_label = new UGUI_Label();
			m_stats_box.addChild(m_stats_label);
			m_stats_label.m_name = "m_stats_label";
			m_stats_label.width_mode = ESizeMode.eWrap;
			m_stats_label.height_mode = ESizeMode.eWrap;
			m_stats_label.text_horizontal_alignment = EPositioning.eCenter;
			m_stats_label.rich_text = false;
			m_stats_label.font_size = 22;
			m_stats_box.addRule(m_stats_label, new UGUI_RelativeLayout.RuleDescription(){h_rule = EPositioning.eCenter, v_rule = EPositioning.eTop, h_param = 0, v_param = 5});

			m_additional_info_box = new UGUI_RelativeLayout();
			addChild(m_additional_info_box);
			m_additional_info_box.m_name = "m_additional_info_box";
			m_additional_info_box.percent_width = 60;
			m_additional_info_box.percent_height = 35;
			addRule(m_additional_info_box, new UGUI_RelativeLayout.RuleDescription(){h_rule = EPositioning.eLeft, v_rule = EPositioning.eBottom, h_param = 0, v_param = 0});

			m_button_continue = new UGUI_ButtonNext();
			addChild(m_button_continue);
			m_button_continue.m_name = "m_button_continue";
			m_button_continue.width = 185;
			m_button_continue.height = 55;
			m_button_continue.text = Model.Common.GetText("weapon.upgrade.continue", null);
			addRule(m_button_continue, new UGUI_RelativeLayout.RuleDescription(){h_rule = EPositioning.eRight, v_rule = EPositioning.eBottom, h_param = 0, v_param = 0});
		}

		private void decorateMe()
		{
		}
	}
}
