/*
 * Builds a small tooltip box of three centered labels: a localized heading, a rank-name line and a
 * smaller localized footer. The constructor sizes, pads and centers the box itself. createChildren
 * then creates each label, adds it with addChild, styles it and gives it a layout weight of 1, 2
 * and 4 in that order. The footer also carries a thin separator bitmap, attached as a display
 * element of that label.
 */
using Model;
using UGUI;
using UnityEngine;

namespace GameUI
{
	public class UGUI_PlayerProfileRankTooltip : UGUI_VBox
	{
		public UGUI_Label m_label_top;

		public UGUI_Label m_label_middle;

		public UGUI_Label m_label_bottom;

		public UGUI_PlayerProfileRankTooltip()
		{
			base.width_mode = UGUI_Component.ESizeMode.eWrap;
			base.height_mode = UGUI_Component.ESizeMode.eWrap;
			base.padding_left = 5f;
			base.padding_right = 5f;
			base.padding_top = 2f;
			base.padding_bottom = 3f;
			base.gaps = -8f;
			base.auto_layout = UGUI_Component.EPositioning.eCenter;
		}

		public override void createChildren()
		{
			// The base runs first, so anything it sets up comes before the labels added below.
			base.createChildren();
			this.decorateMe();
			this.m_label_top = new UGUI_Label();
			this.addChild(this.m_label_top);
			this.m_label_top.m_name = "m_label_top";
			this.m_label_top.width_mode = UGUI_Component.ESizeMode.eWrap;
			this.m_label_top.height_mode = UGUI_Component.ESizeMode.eWrap;
			this.m_label_top.text = Common.GetText("player.profile.rank.tooltip.top", null);
			this.m_label_top.text_horizontal_alignment = UGUI_Component.EPositioning.eCenter;
			this.m_label_top.rich_text = false;
			// font_size is assigned after applyDefinition, so 20 is the size that stays even if
			// the definition sets its own.
			LHFonts.applyDefinition(this.m_label_top, LHFonts.eDefinitionFontID.FONT_ID_DEFAULT_BOLD);
			this.m_label_top.font_size = 20;
			this.addWeight(this.m_label_top, 1);
			this.m_label_middle = new UGUI_Label();
			this.addChild(this.m_label_middle);
			this.m_label_middle.m_name = "m_label_middle";
			this.m_label_middle.x = 100f;
			this.m_label_middle.y = 100f;
			this.m_label_middle.width_mode = UGUI_Component.ESizeMode.eWrap;
			this.m_label_middle.height_mode = UGUI_Component.ESizeMode.eWrap;
			// A fixed literal, unlike the other two labels, which use Common.GetText; nothing in
			// this class replaces it.
			this.m_label_middle.text = "DEBIUTANT";
			this.m_label_middle.text_horizontal_alignment = UGUI_Component.EPositioning.eCenter;
			this.m_label_middle.rich_text = false;
			this.m_label_middle.clip_text = false;
			// Only this label turns off clip_text and sets max_lines to 0, and only this one uses
			// the FONT_ID_RANK_NAME definition.
			this.m_label_middle.max_lines = 0;
			LHFonts.applyDefinition(this.m_label_middle, LHFonts.eDefinitionFontID.FONT_ID_RANK_NAME);
			this.m_label_middle.font_size = 20;
			this.addWeight(this.m_label_middle, 2);
			this.m_label_bottom = new UGUI_Label();
			this.addChild(this.m_label_bottom);
			this.m_label_bottom.m_name = "m_label_bottom";
			this.m_label_bottom.width_mode = UGUI_Component.ESizeMode.eWrap;
			this.m_label_bottom.height_mode = UGUI_Component.ESizeMode.eWrap;
			this.m_label_bottom.padding_left = 0f;
			this.m_label_bottom.padding_right = 0f;
			this.m_label_bottom.padding_top = 7f;
			this.m_label_bottom.padding_bottom = 0f;
			this.m_label_bottom.text = Common.GetText("player.profile.rank.tooltip.bottom", null);
			this.m_label_bottom.text_horizontal_alignment = UGUI_Component.EPositioning.eCenter;
			this.m_label_bottom.rich_text = false;
			LHFonts.applyDefinition(this.m_label_bottom, LHFonts.eDefinitionFontID.FONT_ID_SMALL);
			this.m_label_bottom.font_size = 13;
			// The separator belongs to m_label_bottom through addDisplayElement below, not to this
			// box, so it gets no weight of its own.
			UGUI_DisplayElementResizableBitmap separator = new UGUI_DisplayElementResizableBitmap
			{
				m_state = string.Empty,
				icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/separator")
			};
			// The rectangle 0,3,120,2 is read with width in ePercentage mode and height in
			// eExplicit mode. A y of 3 plus a height of 2 ends at 5, within the 7 of top padding
			// set on this label.
			separator.m_rectangle = new Rect(0f, 3f, 120f, 2f);
			separator.m_rule_h = UGUI_Component.EPositioning.eAbsolute;
			separator.m_rule_v = UGUI_Component.EPositioning.eAbsolute;
			separator.m_width_mode = UGUI_Component.ESizeMode.ePercentage;
			separator.m_height_mode = UGUI_Component.ESizeMode.eExplicit;
			separator.horizontal_tiling = false;
			separator.vertical_tiling = false;
			this.m_label_bottom.addDisplayElement(separator, false);
			this.addWeight(this.m_label_bottom, 4);
		}

		private void decorateMe()
		{
		}
	}
}
