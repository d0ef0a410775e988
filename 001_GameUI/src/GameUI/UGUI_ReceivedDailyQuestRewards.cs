/*
 * Builds a fixed 390 by 370 rewards window. createChildren first calls the base version and
 * decorateMe, which paints a nine-slice window background and a tiled pattern strip. It then adds
 * a title, a description row, a rewards caption, an empty rewards row and a share button. Each
 * direct child is placed by an addRule anchor, not by the order it is added, so the top offsets 5,
 * 76, 140 and 170 and the bottom-anchored share button set the vertical layout. Most texts come
 * from Model.Common.GetText keys; the two description labels get literal text here.
 */
using UnityEngine;
using UGUI;

namespace GameUI
{
	public class UGUI_ReceivedDailyQuestRewards : UGUI_RelativeLayout
	{
		public UGUI_Label m_label_title;
		public UGUI_HBox m_hbox_rewards;
		public UGUI_HBox m_hbox_description;
		public UGUI_Label m_label_rewards;
		public UGUI_ButtonShareBig m_button_share;
		public UGUI_VBox m_vbox_inner_description;
		public UGUI_Icon m_icon_separator_left;
		public UGUI_Icon m_icon_separator_right;
		public UGUI_Label m_label_upper_description;
		public UGUI_Label m_label_lower_description;
		
		public UGUI_ReceivedDailyQuestRewards() : base()
		{
			// A padding of 9 on every side matches the 9-unit borders that decorateMe sets on the
			// background image.
			x = 100.0f;
			y = 100.0f;
			width = 390.0f;
			height = 370.0f;
			padding_left = 9.0f;
			padding_right = 9.0f;
			padding_top = 9.0f;
			padding_bottom = 9.0f;
		}
		
		public override void createChildren()
		{
			base.createChildren();
			// The background elements are added before any child, in the same createChildren pass.
			decorateMe();
			m_label_title = new UGUI_Label();
			addChild(m_label_title);
			m_label_title.m_name = "m_label_title";
			// A wrapped size lets the title grow with its localized text, and the center rule
			// keeps it centered at any width.
			m_label_title.width_mode = ESizeMode.eWrap;
			m_label_title.height_mode = ESizeMode.eWrap;
			m_label_title.text = Model.Common.GetText("received.daily.quest.rewards");
			m_label_title.text_horizontal_alignment = EPositioning.eCenter;
			m_label_title.rich_text = false;
			m_label_title.font_name = "bebasneue";
			m_label_title.font_size = 36;
			m_label_title.font_style = FontStyle.Normal;
			// The title text is orange (255, 167, 0) with a black shadow offset by 2 units on the
			// vertical axis.
			m_label_title.content_color = new Color32(255, 167, 0, 255);
			m_label_title.show_text_shadow = true;
			m_label_title.shadow_color = new Color32(0, 0, 0, 255);
			m_label_title.shadow_offset = new Vector2(0.0f,-2.0f);
			m_label_title.show_text_outline = false;
			addRule(m_label_title,new RuleDescription{h_rule = EPositioning.eCenter,v_rule = EPositioning.eTop,h_param = 0.0f,v_param = 5.0f});
			m_hbox_rewards = new UGUI_HBox();
			addChild(m_hbox_rewards);
			m_hbox_rewards.m_name = "m_hbox_rewards";
			m_hbox_rewards.width_mode = ESizeMode.eWrap;
			// Width wraps the content, but height is fixed at 90. The minimum sizes keep the row
			// at least 90 by 90 when it holds little or nothing, and createChildren adds no
			// children to it.
			m_hbox_rewards.height = 90f;
			m_hbox_rewards.min_width = 90f;
			m_hbox_rewards.min_height = 90f;
			m_hbox_rewards.padding_left = 0f;
			m_hbox_rewards.padding_right = 0f;
			m_hbox_rewards.padding_top = 0f;
			m_hbox_rewards.padding_bottom = 0f;
			// Any children placed in this row are spaced 25 apart and centered as a group.
			m_hbox_rewards.gaps = 25f;
			m_hbox_rewards.auto_layout = EPositioning.eCenter;
			addRule(m_hbox_rewards,new RuleDescription{h_rule = EPositioning.eCenter,v_rule = EPositioning.eTop,h_param = 0.0f,v_param = 170.0f});
			m_hbox_description = new UGUI_HBox();
			addChild(m_hbox_description);
			m_hbox_description.m_name = "m_hbox_description";
			// percent_width of 100 makes the row span its parent's width, with 5 units of padding
			// on each side and 7 units between children.
			m_hbox_description.percent_width = 100f;
			m_hbox_description.height_mode = ESizeMode.eWrap;
			m_hbox_description.padding_left = 5f;
			m_hbox_description.padding_right = 5f;
			m_hbox_description.padding_top = 0f;
			m_hbox_description.padding_bottom = 0f;
			m_hbox_description.gaps = 7f;
			m_hbox_description.auto_layout = EPositioning.eCenter;
			addRule(m_hbox_description,new RuleDescription{h_rule = EPositioning.eCenter,v_rule = EPositioning.eTop,h_param = 0.0f,v_param = 76.0f});
			m_vbox_inner_description = new UGUI_VBox();
			m_hbox_description.addChild(m_vbox_inner_description);
			m_vbox_inner_description.m_name = "m_vbox_inner_description";
			m_vbox_inner_description.width_mode = ESizeMode.eWrap;
			m_vbox_inner_description.height_mode = ESizeMode.eWrap;
			m_vbox_inner_description.padding_left = 0f;
			m_vbox_inner_description.padding_right = 0f;
			m_vbox_inner_description.padding_top = 0f;
			m_vbox_inner_description.padding_bottom = 0f;
			// A gap of -11 overlaps the two description lines, pulling the lower 18-point line up
			// under the 26-point one.
			m_vbox_inner_description.gaps = -11f;
			m_vbox_inner_description.auto_layout = EPositioning.eCenter;
			// Children of this row get weight 2 for the text column, 1 for the first separator and
			// 3 for the second, in the order they are added.
			m_hbox_description.addWeight(m_vbox_inner_description,2);
			m_label_upper_description = new UGUI_Label();
			m_vbox_inner_description.addChild(m_label_upper_description);
			m_label_upper_description.m_name = "m_label_upper_description";
			m_label_upper_description.width_mode = ESizeMode.eWrap;
			m_label_upper_description.height_mode = ESizeMode.eWrap;
			m_label_upper_description.text = @"ZAJALES 666 POZYCJE";
			m_label_upper_description.text_horizontal_alignment = EPositioning.eCenter;
			// Rich text is on for both description lines, so their text can carry markup, unlike
			// the title and the rewards caption.
			m_label_upper_description.rich_text = true;
			m_label_upper_description.clip_text = false;
			m_label_upper_description.max_lines = 0;
			m_label_upper_description.font_name = "bebasneue";
			m_label_upper_description.font_size = 26;
			m_label_upper_description.font_style = FontStyle.Normal;
			m_label_upper_description.content_color = new Color32(255, 255, 255, 255);
			m_label_upper_description.show_text_shadow = true;
			m_label_upper_description.shadow_color = new Color32(0, 0, 0, 255);
			m_label_upper_description.shadow_offset = new Vector2(0.0f,-2.0f);
			m_label_upper_description.show_text_outline = false;
			m_vbox_inner_description.addWeight(m_label_upper_description,1);
			m_label_lower_description = new UGUI_Label();
			m_vbox_inner_description.addChild(m_label_lower_description);
			m_label_lower_description.m_name = "m_label_lower_description";
			m_label_lower_description.width_mode = ESizeMode.eWrap;
			m_label_lower_description.height_mode = ESizeMode.eWrap;
			m_label_lower_description.text = @"W TURNIEJU";
			m_label_lower_description.text_horizontal_alignment = EPositioning.eCenter;
			m_label_lower_description.rich_text = true;
			m_label_lower_description.clip_text = false;
			m_label_lower_description.max_lines = 0;
			m_label_lower_description.font_name = "bebasneue";
			m_label_lower_description.font_size = 18;
			m_label_lower_description.font_style = FontStyle.Normal;
			m_label_lower_description.content_color = new Color32(255, 255, 255, 255);
			m_label_lower_description.show_text_shadow = true;
			m_label_lower_description.shadow_color = new Color32(0, 0, 0, 255);
			m_label_lower_description.shadow_offset = new Vector2(0.0f,-2.0f);
			m_label_lower_description.show_text_outline = false;
			m_vbox_inner_description.addWeight(m_label_lower_description,2);
			m_icon_separator_left = new UGUI_Icon();
			m_hbox_description.addChild(m_icon_separator_left);
			m_icon_separator_left.m_name = "m_icon_separator_left";
			m_icon_separator_left.percent_width = 100f;
			m_icon_separator_left.height = 2f;
			// Both separators build an IconData from the same separator texture with the standard
			// UV rectangle. It is stretched to fill a 2-unit-high strip across the full percent
			// width.
			m_icon_separator_left.icon_data = new SimpleGraphics.IconData{
				m_texture = UGUI_Manager.layout_manager.m_textures_manager.getTexture("GUI_Elements/common_new/separator"),
				m_uv = SimpleGraphics.IconData.RECT_STANDARD,
				m_name = "GUI_Elements/common_new/separator"
				};
			m_icon_separator_left.mode = UGUI_Icon.EMode.eStretch;
			m_hbox_description.addWeight(m_icon_separator_left,1);
			m_icon_separator_right = new UGUI_Icon();
			m_hbox_description.addChild(m_icon_separator_right);
			m_icon_separator_right.m_name = "m_icon_separator_right";
			m_icon_separator_right.percent_width = 100f;
			m_icon_separator_right.height = 2f;
			m_icon_separator_right.icon_data = new SimpleGraphics.IconData{
				m_texture = UGUI_Manager.layout_manager.m_textures_manager.getTexture("GUI_Elements/common_new/separator"),
				m_uv = SimpleGraphics.IconData.RECT_STANDARD,
				m_name = "GUI_Elements/common_new/separator"
				};
			m_icon_separator_right.mode = UGUI_Icon.EMode.eStretch;
			m_hbox_description.addWeight(m_icon_separator_right,3);
			m_label_rewards = new UGUI_Label();
			addChild(m_label_rewards);
			m_label_rewards.m_name = "m_label_rewards";
			m_label_rewards.width_mode = ESizeMode.eWrap;
			m_label_rewards.height_mode = ESizeMode.eWrap;
			m_label_rewards.text = Model.Common.GetText("daily.quest.description.of.rewards");
			m_label_rewards.text_horizontal_alignment = EPositioning.eCenter;
			m_label_rewards.rich_text = false;
			m_label_rewards.font_name = "";
			m_label_rewards.font_size = 0;
			m_label_rewards.font_style = FontStyle.Normal;
			m_label_rewards.content_color = new Color32(255, 255, 255, 255);
			m_label_rewards.show_text_shadow = false;
			m_label_rewards.shadow_color = new Color32(0, 0, 0, 255);
			m_label_rewards.shadow_offset = new Vector2(0.0f,0.0f);
			m_label_rewards.show_text_outline = false;
			// Sits 140 from the top, between the description row at 76 and the rewards row at 170.
			addRule(m_label_rewards,new RuleDescription{h_rule = EPositioning.eCenter,v_rule = EPositioning.eTop,h_param = 0.0f,v_param = 140.0f});
			m_button_share = new UGUI_ButtonShareBig();
			addChild(m_button_share);
			m_button_share.m_name = "m_button_share";
			m_button_share.text = Model.Common.GetText("window.hunted.animal.share");
			m_button_share.text_horizontal_alignment = EPositioning.eCenter;
			m_button_share.rich_text = false;
			// Anchored to the bottom center rather than the top, so it is placed against the
			// window's bottom edge at the fixed 370 height, with an offset of -25.
			addRule(m_button_share,new RuleDescription{h_rule = EPositioning.eCenter,v_rule = EPositioning.eBottom,h_param = 0.0f,v_param = -25.0f});
		}
		private void decorateMe()
		{
			// The 3x3 bitmap keeps 9-unit corners and edges unscaled while the middle stretches.
			// The percentage size modes let the 256 by 256 source follow the window's size instead
			// of its own.
			var local_1 = new UGUI_DisplayElement3x3Bitmap();
			local_1.m_state = "";
			local_1.icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/window_bg");
			local_1.m_rectangle = new Rect(0.0f, 0.0f, 256.0f, 256.0f);
			local_1.m_rule_h = EPositioning.eAbsolute;
			local_1.m_rule_v = EPositioning.eAbsolute;
			local_1.const_left = 9f;
			local_1.const_right = 9f;
			local_1.const_top = 9f;
			local_1.const_bottom = 9f;
			local_1.m_width_mode = ESizeMode.ePercentage;
			local_1.m_height_mode = ESizeMode.ePercentage;
			local_1.horizontal_tiling = false;
			local_1.vertical_tiling = false;
			addDisplayElement(local_1,false);
			var local_2 = new UGUI_DisplayElementResizableBitmap();
			local_2.m_state = "";
			local_2.icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/pattern");
			// The pattern strip starts at 9,9, inside the padding. It is 372 wide, which is 390
			// minus 9 on each side, so it spans the inner width exactly, and it tiles in both
			// directions instead of stretching.
			local_2.m_rectangle = new Rect(9.0f, 9.0f, 372.0f, 60.0f);
			local_2.m_rule_h = EPositioning.eAbsolute;
			local_2.m_rule_v = EPositioning.eAbsolute;
			local_2.m_width_mode = ESizeMode.eExplicit;
			local_2.m_height_mode = ESizeMode.eWrap;
			local_2.horizontal_tiling = true;
			local_2.vertical_tiling = true;
			addDisplayElement(local_2,false);
		}
	}
}
