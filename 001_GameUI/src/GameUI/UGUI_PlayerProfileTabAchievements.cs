/*
 * Lays out an achievements tab in a fixed 912 by 478 area: a horizontal row of two columns above a
 * bottom bar. The left column is a relative layout that places a framed header and a scroll view
 * by offset rules. The right column is a vertical box with a top bar over a second scroll view,
 * both added with weights. Three frames are built from the same separator texture, each as a new
 * display element, and attached to the left header, the right column and the right scroll view.
 * Only structure and sizes are set here; the scroll views and bars get no content in this class.
 */
using Model;
using UGUI;
using UnityEngine;

namespace GameUI
{
	public class UGUI_PlayerProfileTabAchievements : UGUI_VBox
	{
		public UGUI_HBox m_main_layout;

		public UGUI_TabAchievementsBottomBar m_bottom_bar;

		public UGUI_RelativeLayout m_left_column;

		public UGUI_VBox m_right_column;

		public UGUI_Label m_left_column_header;

		public UGUI_ScrollViewAchievements m_left_column_locations_scrollview;

		public UGUI_ViewTabAchievementsTopBar m_right_column_header;

		public UGUI_ScrollViewAchievements m_right_column_achievements_scrollview;

		public UGUI_PlayerProfileTabAchievements()
		{
			base.x = 112f;
			base.y = 60f;
			base.width = 912f;
			base.height = 478f;
		}

		public override void createChildren()
		{
			// The base runs first, so its own setup is done before the columns and bar are added.
			base.createChildren();
			this.decorateMe();
			this.m_main_layout = new UGUI_HBox();
			this.addChild(this.m_main_layout);
			this.m_main_layout.m_name = "m_main_layout";
			this.m_main_layout.width_mode = UGUI_Component.ESizeMode.eWrap;
			this.m_main_layout.height_mode = UGUI_Component.ESizeMode.eWrap;
			// The main row gets weight 0 and the bottom bar, added last, gets weight 1; these are
			// the only two children added directly to this box.
			this.addWeight(this.m_main_layout, 0);
			this.m_left_column = new UGUI_RelativeLayout();
			this.m_main_layout.addChild(this.m_left_column);
			this.m_left_column.m_name = "m_left_column";
			// The column is 280 by 417, and the scroll view below fills its height exactly from
			// its offset: 35 + 382 = 417.
			this.m_left_column.width = 280f;
			this.m_left_column.height = 417f;
			this.m_left_column_header = new UGUI_Label();
			this.m_left_column.addChild(this.m_left_column_header);
			this.m_left_column_header.m_name = "m_left_column_header";
			// The header is 281 wide against the column's 280, and it is placed by a centering
			// rule rather than an edge rule.
			this.m_left_column_header.width = 281f;
			this.m_left_column_header.height = 34f;
			this.m_left_column_header.text = Common.GetText("window.achievements.choose", null);
			this.m_left_column_header.text_horizontal_alignment = UGUI_Component.EPositioning.eCenter;
			this.m_left_column_header.rich_text = false;
			LHFonts.applyDefinition(this.m_left_column_header, LHFonts.eDefinitionFontID.FONT_ID_TITLE);
			this.m_left_column_header.font_size = 22;
			UGUI_DisplayElement3x3Bitmap frame = new UGUI_DisplayElement3x3Bitmap
			{
				m_state = string.Empty,
				icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/separator_frame")
			};
			// A 9 by 9 source rectangle with insets of 5 left and right and 2 top and bottom; the
			// two right-column frames below use 2 on every side.
			frame.m_rectangle = new Rect(0f, 0f, 9f, 9f);
			frame.m_rule_h = UGUI_Component.EPositioning.eLeft;
			frame.m_rule_v = UGUI_Component.EPositioning.eAbsolute;
			frame.const_left = 5f;
			frame.const_right = 5f;
			frame.const_top = 2f;
			frame.const_bottom = 2f;
			frame.m_width_mode = UGUI_Component.ESizeMode.ePercentage;
			frame.m_height_mode = UGUI_Component.ESizeMode.ePercentage;
			frame.horizontal_tiling = false;
			frame.vertical_tiling = false;
			this.m_left_column_header.addDisplayElement(frame, false);
			UGUI_RelativeLayout.RuleDescription headerRule = new UGUI_RelativeLayout.RuleDescription();
			headerRule.h_rule = UGUI_Component.EPositioning.eCenter;
			headerRule.v_rule = UGUI_Component.EPositioning.eTop;
			headerRule.h_param = 0f;
			// A top rule with v_param -3 puts the 34-high header at -3 to 31, which leaves 4 units
			// before the scroll view's offset of 35.
			headerRule.v_param = -3f;
			this.m_left_column.addRule(this.m_left_column_header, headerRule);
			this.m_left_column_locations_scrollview = new UGUI_ScrollViewAchievements();
			this.m_left_column.addChild(this.m_left_column_locations_scrollview);
			this.m_left_column_locations_scrollview.m_name = "m_left_column_locations_scrollview";
			// percent_width 100 ties the width to the column. padding_right is 7 here, where the
			// right scroll view uses 6.
			this.m_left_column_locations_scrollview.percent_width = 100f;
			this.m_left_column_locations_scrollview.height = 382f;
			this.m_left_column_locations_scrollview.padding_left = 0f;
			this.m_left_column_locations_scrollview.padding_right = 7f;
			this.m_left_column_locations_scrollview.padding_top = 0f;
			this.m_left_column_locations_scrollview.padding_bottom = 0f;
			UGUI_RelativeLayout.RuleDescription scrollviewRule = new UGUI_RelativeLayout.RuleDescription();
			scrollviewRule.h_rule = UGUI_Component.EPositioning.eCenter;
			scrollviewRule.v_rule = UGUI_Component.EPositioning.eTop;
			scrollviewRule.h_param = 0f;
			scrollviewRule.v_param = 35f;
			this.m_left_column.addRule(this.m_left_column_locations_scrollview, scrollviewRule);
			this.m_right_column = new UGUI_VBox();
			// The right column is added to the same row after the left one. It places its children
			// with addWeight, not with addRule.
			this.m_main_layout.addChild(this.m_right_column);
			this.m_right_column.m_name = "m_right_column";
			this.m_right_column.width = 633f;
			this.m_right_column.height = 424f;
			// The frame variable now holds a new element. The frame already attached to the left
			// header is a separate object, so the settings below don't touch it.
			frame = new UGUI_DisplayElement3x3Bitmap
			{
				m_state = string.Empty,
				icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/separator_frame")
			};
			frame.m_rectangle = new Rect(0f, 0f, 9f, 9f);
			frame.m_rule_h = UGUI_Component.EPositioning.eLeft;
			frame.m_rule_v = UGUI_Component.EPositioning.eAbsolute;
			frame.const_left = 2f;
			frame.const_right = 2f;
			frame.const_top = 2f;
			frame.const_bottom = 2f;
			frame.m_width_mode = UGUI_Component.ESizeMode.ePercentage;
			frame.m_height_mode = UGUI_Component.ESizeMode.ePercentage;
			frame.horizontal_tiling = false;
			frame.vertical_tiling = false;
			this.m_right_column.addDisplayElement(frame, false);
			this.m_right_column_header = new UGUI_ViewTabAchievementsTopBar();
			this.m_right_column.addChild(this.m_right_column_header);
			this.m_right_column_header.m_name = "m_right_column_header";
			this.m_right_column_header.width = 631f;
			this.m_right_column_header.height = 110f;
			// The 110-high top bar gets weight 0 in the right column.
			this.m_right_column.addWeight(this.m_right_column_header, 0);
			this.m_right_column_achievements_scrollview = new UGUI_ScrollViewAchievements();
			this.m_right_column.addChild(this.m_right_column_achievements_scrollview);
			this.m_right_column_achievements_scrollview.m_name = "m_right_column_achievements_scrollview";
			this.m_right_column_achievements_scrollview.width = 632f;
			// Height is percent_height 100 with a fixed width of 632. Unlike the header, this view
			// gets no addWeight call.
			this.m_right_column_achievements_scrollview.percent_height = 100f;
			this.m_right_column_achievements_scrollview.padding_left = 0f;
			this.m_right_column_achievements_scrollview.padding_right = 6f;
			this.m_right_column_achievements_scrollview.padding_top = 0f;
			this.m_right_column_achievements_scrollview.padding_bottom = 0f;
			frame = new UGUI_DisplayElement3x3Bitmap
			{
				m_state = string.Empty,
				icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/separator_frame")
			};
			frame.m_rectangle = new Rect(0f, 0f, 9f, 9f);
			frame.m_rule_h = UGUI_Component.EPositioning.eLeft;
			frame.m_rule_v = UGUI_Component.EPositioning.eAbsolute;
			frame.const_left = 2f;
			frame.const_right = 2f;
			frame.const_top = 2f;
			frame.const_bottom = 2f;
			frame.m_width_mode = UGUI_Component.ESizeMode.ePercentage;
			frame.m_height_mode = UGUI_Component.ESizeMode.ePercentage;
			frame.horizontal_tiling = false;
			frame.vertical_tiling = false;
			this.m_right_column_achievements_scrollview.addDisplayElement(frame, false);
			// The bottom bar gets no size here, only its name and its weight.
			this.m_bottom_bar = new UGUI_TabAchievementsBottomBar();
			this.addChild(this.m_bottom_bar);
			this.m_bottom_bar.m_name = "m_bottom_bar";
			this.addWeight(this.m_bottom_bar, 1);
		}

		private void decorateMe()
		{
		}
	}
}
