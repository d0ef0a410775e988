/*
 * Builds an album tab as a relative layout in a fixed 900 by 462 area with two framed regions: a
 * 108-high top strip and a 343-high animals area anchored to the bottom. The top strip splits into
 * two 450-wide halves placed left and right. The left half shows a localized album-value header
 * over a points number and a points badge; the right shows a region header over a ranking filter
 * dropdown. Each element is placed by a RuleDescription passed to addRule on its direct parent,
 * except the top strip, which gets x and y of 0 directly. The animals area gets a frame but no
 * content in this class.
 */
using Model;
using UGUI;
using UnityEngine;

namespace GameUI
{
	public class UGUI_PlayerProfileTabAlbum : UGUI_RelativeLayout
	{
		/// <summary>
		/// The top strip; it holds m_layout_album_value and m_layout_region_choice, each 450 by
		/// 108.
		/// </summary>
		public UGUI_RelativeLayout m_layout_top;

		public UGUI_RelativeLayout m_layout_animals;

		public UGUI_RelativeLayout m_layout_album_value;

		public UGUI_RelativeLayout m_layout_region_choice;

		public UGUI_Label m_label_album_value;

		/// <summary>
		/// The bottom row of the left half, holding the points number and the badge beside it.
		/// </summary>
		public UGUI_RelativeLayout m_layout_points;

		public UGUI_Label m_label_points;

		public UGUI_Label m_label_points_pkt;

		public UGUI_Label m_label_region_choice;

		public UGUI_RankingFilterDropdown m_filterRegion;

		public UGUI_PlayerProfileTabAlbum()
		{
			base.x = 112f;
			base.y = 60f;
			base.width = 900f;
			base.height = 462f;
		}

		public override void createChildren()
		{
			// The base runs first, so its setup is done before these children are added.
			base.createChildren();
			this.decorateMe();
			this.m_layout_top = new UGUI_RelativeLayout();
			this.addChild(this.m_layout_top);
			this.m_layout_top.m_name = "m_layout_top";
			// This child is placed by explicit x and y of 0, not by addRule like every other child
			// here. With the animals area held to the bottom, the 462 height leaves 462 - 108 -
			// 343 = 11 units between the two regions.
			this.m_layout_top.x = 0f;
			this.m_layout_top.y = 0f;
			this.m_layout_top.percent_width = 100f;
			this.m_layout_top.height = 108f;
			this.m_layout_top.padding_left = 0f;
			this.m_layout_top.padding_right = 0f;
			this.m_layout_top.padding_top = 0f;
			this.m_layout_top.padding_bottom = 0f;
			UGUI_DisplayElement3x3Bitmap frame = new UGUI_DisplayElement3x3Bitmap
			{
				m_state = string.Empty,
				icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/separator_frame")
			};
			// A 16 by 16 source rectangle with 4-unit insets on all sides; the animals frame below
			// repeats these values exactly.
			frame.m_rectangle = new Rect(0f, 0f, 16f, 16f);
			frame.m_rule_h = UGUI_Component.EPositioning.eAbsolute;
			frame.m_rule_v = UGUI_Component.EPositioning.eAbsolute;
			frame.const_left = 4f;
			frame.const_right = 4f;
			frame.const_top = 4f;
			frame.const_bottom = 4f;
			frame.m_width_mode = UGUI_Component.ESizeMode.ePercentage;
			frame.m_height_mode = UGUI_Component.ESizeMode.ePercentage;
			frame.horizontal_tiling = false;
			frame.vertical_tiling = false;
			this.m_layout_top.addDisplayElement(frame, false);
			this.m_layout_album_value = new UGUI_RelativeLayout();
			this.m_layout_top.addChild(this.m_layout_album_value);
			this.m_layout_album_value.m_name = "m_layout_album_value";
			// Both halves are 450 wide, and 450 + 450 = 900, the root's width. So the eLeft and
			// eRight rules with h_param 0 put them edge to edge.
			this.m_layout_album_value.width = 450f;
			this.m_layout_album_value.height = 108f;
			UGUI_RelativeLayout.RuleDescription albumValueRule = new UGUI_RelativeLayout.RuleDescription();
			albumValueRule.h_rule = UGUI_Component.EPositioning.eLeft;
			albumValueRule.v_rule = UGUI_Component.EPositioning.eTop;
			albumValueRule.h_param = 0f;
			albumValueRule.v_param = 0f;
			this.m_layout_top.addRule(this.m_layout_album_value, albumValueRule);
			this.m_label_album_value = new UGUI_Label();
			this.m_layout_album_value.addChild(this.m_label_album_value);
			this.m_label_album_value.m_name = "m_label_album_value";
			this.m_label_album_value.percent_width = 100f;
			// The header is 40 high at the top of its 108-high half, and the 60-high points row is
			// held to the bottom, so 108 - 40 - 60 = 8 units separate them.
			this.m_label_album_value.height = 40f;
			this.m_label_album_value.text = Common.GetText("album.value", null);
			this.m_label_album_value.text_horizontal_alignment = UGUI_Component.EPositioning.eCenter;
			this.m_label_album_value.rich_text = false;
			LHFonts.applyDefinition(this.m_label_album_value, LHFonts.eDefinitionFontID.FONT_ID_HEADER);
			this.m_label_album_value.font_size = 26;
			UGUI_DisplayElementResizableBitmap pattern = new UGUI_DisplayElementResizableBitmap
			{
				m_state = string.Empty,
				icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/pattern")
			};
			// A 3 by 3 pattern with tiling on both axes, unlike the frames, which have tiling off.
			pattern.m_rectangle = new Rect(0f, 0f, 3f, 3f);
			pattern.m_rule_h = UGUI_Component.EPositioning.eAbsolute;
			pattern.m_rule_v = UGUI_Component.EPositioning.eAbsolute;
			pattern.m_width_mode = UGUI_Component.ESizeMode.ePercentage;
			pattern.m_height_mode = UGUI_Component.ESizeMode.ePercentage;
			pattern.horizontal_tiling = true;
			pattern.vertical_tiling = true;
			this.m_label_album_value.addDisplayElement(pattern, false);
			UGUI_RelativeLayout.RuleDescription albumLabelRule = new UGUI_RelativeLayout.RuleDescription();
			albumLabelRule.h_rule = UGUI_Component.EPositioning.eCenter;
			albumLabelRule.v_rule = UGUI_Component.EPositioning.eTop;
			albumLabelRule.h_param = 0f;
			albumLabelRule.v_param = 0f;
			this.m_layout_album_value.addRule(this.m_label_album_value, albumLabelRule);
			this.m_layout_points = new UGUI_RelativeLayout();
			this.m_layout_album_value.addChild(this.m_layout_points);
			this.m_layout_points.m_name = "m_layout_points";
			this.m_layout_points.percent_width = 100f;
			this.m_layout_points.height = 60f;
			UGUI_RelativeLayout.RuleDescription pointsLayoutRule = new UGUI_RelativeLayout.RuleDescription();
			pointsLayoutRule.h_rule = UGUI_Component.EPositioning.eRight;
			pointsLayoutRule.v_rule = UGUI_Component.EPositioning.eBottom;
			pointsLayoutRule.h_param = 0f;
			pointsLayoutRule.v_param = 0f;
			this.m_layout_album_value.addRule(this.m_layout_points, pointsLayoutRule);
			this.m_label_points = new UGUI_Label();
			this.m_layout_points.addChild(this.m_label_points);
			this.m_label_points.m_name = "m_label_points";
			this.m_label_points.width_mode = UGUI_Component.ESizeMode.eWrap;
			this.m_label_points.height_mode = UGUI_Component.ESizeMode.eWrap;
			// Starts as a fixed literal; nothing in this class sets it from data.
			this.m_label_points.text = "800.32";
			this.m_label_points.text_horizontal_alignment = UGUI_Component.EPositioning.eCenter;
			this.m_label_points.rich_text = false;
			this.m_label_points.clip_text = false;
			this.m_label_points.max_lines = 0;
			// The font is set by name with an explicit orange color instead of an LHFonts
			// definition. Shadow and outline are switched off, though a shadow color and offset
			// are still assigned.
			this.m_label_points.font_name = "bebasneue";
			this.m_label_points.font_size = 62;
			this.m_label_points.font_style = FontStyle.Normal;
			this.m_label_points.content_color = new Color32(255, 167, 0, 255);
			this.m_label_points.show_text_shadow = false;
			this.m_label_points.shadow_color = new Color32(0, 0, 0, 255);
			this.m_label_points.shadow_offset = new Vector2(0f, 0f);
			this.m_label_points.show_text_outline = false;
			UGUI_RelativeLayout.RuleDescription pointsRule = new UGUI_RelativeLayout.RuleDescription();
			pointsRule.h_rule = UGUI_Component.EPositioning.eRight;
			pointsRule.v_rule = UGUI_Component.EPositioning.eCenter;
			// The number and the badge both use eRight rules in the same row, the number at
			// h_param -160 and the 41-wide badge at -110, so their offsets differ by 50.
			pointsRule.h_param = -160f;
			pointsRule.v_param = 0f;
			this.m_layout_points.addRule(this.m_label_points, pointsRule);
			this.m_label_points_pkt = new UGUI_Label();
			this.m_layout_points.addChild(this.m_label_points_pkt);
			this.m_label_points_pkt.m_name = "m_label_points_pkt";
			this.m_label_points_pkt.width = 41f;
			this.m_label_points_pkt.height = 35f;
			// The text comes from the score.pts.name key. The fixed 41 by 35 size matches the
			// background rectangle set below, which is centered on both axes.
			this.m_label_points_pkt.text = Common.GetText("score.pts.name", null);
			this.m_label_points_pkt.text_horizontal_alignment = UGUI_Component.EPositioning.eCenter;
			this.m_label_points_pkt.rich_text = false;
			this.m_label_points_pkt.font_name = "bebasneue";
			this.m_label_points_pkt.font_size = 18;
			this.m_label_points_pkt.font_style = FontStyle.Normal;
			// Gray 127,127,127 sets the badge apart from the 255,167,0 color of the number.
			this.m_label_points_pkt.content_color = new Color32(127, 127, 127, 255);
			this.m_label_points_pkt.show_text_shadow = false;
			this.m_label_points_pkt.shadow_color = new Color32(0, 0, 0, 255);
			this.m_label_points_pkt.shadow_offset = new Vector2(0f, 0f);
			this.m_label_points_pkt.show_text_outline = false;
			UGUI_DisplayElementBitmap pointsBackground = new UGUI_DisplayElementBitmap
			{
				m_state = string.Empty,
				icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/quest_number_bg")
			};
			pointsBackground.m_rectangle = new Rect(0f, 0f, 41f, 35f);
			pointsBackground.m_rule_h = UGUI_Component.EPositioning.eCenter;
			pointsBackground.m_rule_v = UGUI_Component.EPositioning.eCenter;
			// The background is a display element of the badge label, so it follows that label and
			// needs no rule of its own.
			this.m_label_points_pkt.addDisplayElement(pointsBackground, false);
			UGUI_RelativeLayout.RuleDescription pointsPktRule = new UGUI_RelativeLayout.RuleDescription();
			pointsPktRule.h_rule = UGUI_Component.EPositioning.eRight;
			pointsPktRule.v_rule = UGUI_Component.EPositioning.eCenter;
			pointsPktRule.h_param = -110f;
			pointsPktRule.v_param = 0f;
			this.m_layout_points.addRule(this.m_label_points_pkt, pointsPktRule);
			this.m_layout_region_choice = new UGUI_RelativeLayout();
			this.m_layout_top.addChild(this.m_layout_region_choice);
			this.m_layout_region_choice.m_name = "m_layout_region_choice";
			this.m_layout_region_choice.width = 450f;
			// Same 450 by 108 size as the album-value half; its eRight rule with h_param 0 holds
			// it to the strip's right edge.
			this.m_layout_region_choice.height = 108f;
			UGUI_RelativeLayout.RuleDescription regionLayoutRule = new UGUI_RelativeLayout.RuleDescription();
			regionLayoutRule.h_rule = UGUI_Component.EPositioning.eRight;
			regionLayoutRule.v_rule = UGUI_Component.EPositioning.eTop;
			regionLayoutRule.h_param = 0f;
			regionLayoutRule.v_param = 0f;
			this.m_layout_top.addRule(this.m_layout_region_choice, regionLayoutRule);
			this.m_label_region_choice = new UGUI_Label();
			this.m_layout_region_choice.addChild(this.m_label_region_choice);
			this.m_label_region_choice.m_name = "m_label_region_choice";
			this.m_label_region_choice.percent_width = 100f;
			this.m_label_region_choice.height = 40f;
			// Localized from album.region.choice, with the same HEADER definition, size 26 and
			// pattern background as the album-value header.
			this.m_label_region_choice.text = Common.GetText("album.region.choice", null);
			this.m_label_region_choice.text_horizontal_alignment = UGUI_Component.EPositioning.eCenter;
			this.m_label_region_choice.rich_text = false;
			LHFonts.applyDefinition(this.m_label_region_choice, LHFonts.eDefinitionFontID.FONT_ID_HEADER);
			this.m_label_region_choice.font_size = 26;
			pattern = new UGUI_DisplayElementResizableBitmap
			{
				m_state = string.Empty,
				icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/pattern")
			};
			pattern.m_rectangle = new Rect(0f, 0f, 3f, 3f);
			pattern.m_rule_h = UGUI_Component.EPositioning.eAbsolute;
			pattern.m_rule_v = UGUI_Component.EPositioning.eAbsolute;
			pattern.m_width_mode = UGUI_Component.ESizeMode.ePercentage;
			pattern.m_height_mode = UGUI_Component.ESizeMode.ePercentage;
			pattern.horizontal_tiling = true;
			pattern.vertical_tiling = true;
			this.m_label_region_choice.addDisplayElement(pattern, false);
			UGUI_RelativeLayout.RuleDescription regionLabelRule = new UGUI_RelativeLayout.RuleDescription();
			regionLabelRule.h_rule = UGUI_Component.EPositioning.eCenter;
			regionLabelRule.v_rule = UGUI_Component.EPositioning.eTop;
			regionLabelRule.h_param = 0f;
			regionLabelRule.v_param = 0f;
			this.m_layout_region_choice.addRule(this.m_label_region_choice, regionLabelRule);
			// The dropdown gets no size here. Its rule centers it and holds it to the bottom edge
			// with v_param -16.
			this.m_filterRegion = new UGUI_RankingFilterDropdown();
			this.m_layout_region_choice.addChild(this.m_filterRegion);
			this.m_filterRegion.m_name = "m_filterRegion";
			UGUI_RelativeLayout.RuleDescription filterRule = new UGUI_RelativeLayout.RuleDescription();
			filterRule.h_rule = UGUI_Component.EPositioning.eCenter;
			filterRule.v_rule = UGUI_Component.EPositioning.eBottom;
			filterRule.h_param = 0f;
			filterRule.v_param = -16f;
			this.m_layout_region_choice.addRule(this.m_filterRegion, filterRule);
			this.m_layout_animals = new UGUI_RelativeLayout();
			this.addChild(this.m_layout_animals);
			this.m_layout_animals.m_name = "m_layout_animals";
			this.m_layout_animals.percent_width = 100f;
			// Full width and 343 high, placed on the root by a center and bottom rule below, not
			// by explicit coordinates.
			this.m_layout_animals.height = 343f;
			frame = new UGUI_DisplayElement3x3Bitmap
			{
				m_state = string.Empty,
				icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/separator_frame")
			};
			frame.m_rectangle = new Rect(0f, 0f, 16f, 16f);
			frame.m_rule_h = UGUI_Component.EPositioning.eAbsolute;
			frame.m_rule_v = UGUI_Component.EPositioning.eAbsolute;
			frame.const_left = 4f;
			frame.const_right = 4f;
			frame.const_top = 4f;
			frame.const_bottom = 4f;
			frame.m_width_mode = UGUI_Component.ESizeMode.ePercentage;
			frame.m_height_mode = UGUI_Component.ESizeMode.ePercentage;
			frame.horizontal_tiling = false;
			frame.vertical_tiling = false;
			this.m_layout_animals.addDisplayElement(frame, false);
			UGUI_RelativeLayout.RuleDescription animalsRule = new UGUI_RelativeLayout.RuleDescription();
			animalsRule.h_rule = UGUI_Component.EPositioning.eCenter;
			animalsRule.v_rule = UGUI_Component.EPositioning.eBottom;
			animalsRule.h_param = 0f;
			animalsRule.v_param = 0f;
			// This rule is added on the root itself, while every other rule here is added on an
			// inner layout.
			this.addRule(this.m_layout_animals, animalsRule);
		}

		private void decorateMe()
		{
		}
	}
}
