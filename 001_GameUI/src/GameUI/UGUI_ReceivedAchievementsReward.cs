/*
 * Builds a fixed-size reward window as a relative layout. createChildren first has decorateMe
 * paint a nine-slice frame and a tiled pattern band. It then adds a title, a description row, a
 * rewards caption, an empty horizontal box for reward items and a share button. Every child except
 * the button is centred and measured from the top: title at 5, description at 76, caption at 140
 * and rewards box at 170. The description row nests a vertical box of two labels beside two
 * stretched separator icons, all sized by weights.
 */
using UnityEngine;
using UGUI;
using SimpleGraphics;

namespace GameUI
{
	public class UGUI_ReceivedAchievementsReward : UGUI_RelativeLayout 
	{
		public UGUI_Label		m_label_title;
		public UGUI_HBox		m_hbox_rewards;
		public UGUI_HBox 		m_hbox_description;
		public UGUI_Label		m_label_rewards;
		public UGUI_ButtonShareBig	m_button_share;
		public UGUI_VBox		m_vbox_inner_description;
		public UGUI_Icon		m_icon_separator_left;
		public UGUI_Icon		m_icon_separator_right;
		public UGUI_Label		m_label_upper_description;
		public UGUI_Label		m_label_lower_description;

		
		public
		UGUI_ReceivedAchievementsReward()
		:	base()
		{
			// Position and size are explicit: 390x370 at (100, 100). The 9-pixel padding equals
			// the nine-slice border constants and the 9,9 origin of the pattern band in
			// decorateMe.
			x = 100;
			y = 100;
			width = 390;
			height = 370;

			padding_left = 9;
			padding_right = 9;
			padding_top = 9;
			padding_bottom = 9;
		}

		public override void
		createChildren()
		{
			// Base children are created before the decoration and the layout children, matching
			// the banner class.
			base.createChildren();
			decorateMe();
			
			m_label_title = new UGUI_Label();
			addChild(m_label_title);
			m_label_title.m_name = "m_label_title";
			m_label_title.width_mode = UGUI_Component.ESizeMode.eWrap;
			m_label_title.height_mode = UGUI_Component.ESizeMode.eWrap;
			m_label_title.text = Model.Common.GetText("received.achievements.reward");
			m_label_title.text_horizontal_alignment = UGUI_Component.EPositioning.eCenter;
			m_label_title.rich_text = false;
			m_label_title.font_name = "bebasneue";
			m_label_title.font_size = 36;
			m_label_title.font_style = FontStyle.Normal;
			// The title is drawn in orange with a black shadow offset 2 pixels downward on the y
			// axis. Unlike the description labels, it has rich text off.
			m_label_title.content_color = new Color32(255, 167, 0, 255);
			m_label_title.show_text_shadow = true;
			m_label_title.shadow_color = new Color32(0, 0, 0, 255);
			m_label_title.shadow_offset = new Vector2(0, -2);
			m_label_title.show_text_outline = false;

			addRule(m_label_title, new UGUI_RelativeLayout.RuleDescription() { h_rule = EPositioning.eCenter, v_rule = EPositioning.eTop, h_param = 0, v_param = 5 });
			
			m_hbox_rewards = new UGUI_HBox();
			addChild(m_hbox_rewards);
			m_hbox_rewards.m_name = "m_hbox_rewards";
			m_hbox_rewards.width_mode = UGUI_Component.ESizeMode.eWrap;
			// Height is fixed at 90, and the 90x90 minimums keep that footprint while the box
			// holds no items. Width wraps, so each added item widens it, with 25 pixels between
			// items. At v_param 170 plus 90, the box ends at 260 of the 370-pixel height.
			m_hbox_rewards.height = 90;
			m_hbox_rewards.min_width = 90;
			m_hbox_rewards.min_height = 90;
			m_hbox_rewards.padding_left = 00;
			m_hbox_rewards.padding_right = 00;
			m_hbox_rewards.padding_top = 00;
			m_hbox_rewards.padding_bottom = 00;
			m_hbox_rewards.gaps = 25;
			m_hbox_rewards.auto_layout = UGUI_Component.EPositioning.eCenter;
			
			addRule(m_hbox_rewards, new UGUI_RelativeLayout.RuleDescription() { h_rule = EPositioning.eCenter, v_rule = EPositioning.eTop, h_param = 0, v_param = 170 });
			
			m_hbox_description = new UGUI_HBox();
			addChild(m_hbox_description);
			m_hbox_description.m_name = "m_hbox_description";
			// At 100 percent width the row spans the whole window, inset by 5-pixel side padding.
			// Its children are centred with 7-pixel gaps.
			m_hbox_description.percent_width = 100;
			m_hbox_description.height_mode = UGUI_Component.ESizeMode.eWrap;
			m_hbox_description.padding_left = 5;
			m_hbox_description.padding_right = 5;
			m_hbox_description.padding_top = 00;
			m_hbox_description.padding_bottom = 00;
			m_hbox_description.gaps = 7;
			m_hbox_description.auto_layout = UGUI_Component.EPositioning.eCenter;
		
			addRule(m_hbox_description, new UGUI_RelativeLayout.RuleDescription() { h_rule = EPositioning.eCenter, v_rule = EPositioning.eTop, h_param = 0, v_param = 76 });
				
				m_vbox_inner_description = new UGUI_VBox();
				m_hbox_description.addChild(m_vbox_inner_description);
				m_vbox_inner_description.m_name = "m_vbox_inner_description";
				m_vbox_inner_description.width_mode = UGUI_Component.ESizeMode.eWrap;
				m_vbox_inner_description.height_mode = UGUI_Component.ESizeMode.eWrap;

				m_vbox_inner_description.padding_left = 00;
				m_vbox_inner_description.padding_right = 00;
				m_vbox_inner_description.padding_top = 00;
				m_vbox_inner_description.padding_bottom = 00;
				// A negative gap of -11 makes the two stacked labels overlap by 11 pixels instead
				// of being spaced apart.
				m_vbox_inner_description.gaps = -11;
				m_vbox_inner_description.auto_layout = UGUI_Component.EPositioning.eCenter;
				
				// In this row, the label box gets weight 2 and the two separators get 1 and 3, in
				// the order they were added.
				m_hbox_description.addWeight(m_vbox_inner_description, 2);
				
					m_label_upper_description = new UGUI_Label();
					m_vbox_inner_description.addChild(m_label_upper_description);
					m_label_upper_description.m_name = "m_label_upper_description";
					m_label_upper_description.width_mode = UGUI_Component.ESizeMode.eWrap;
					m_label_upper_description.height_mode = UGUI_Component.ESizeMode.eWrap;
					m_label_upper_description.text = "ZAJALES 666 POZYCJE";
						m_label_upper_description.text_horizontal_alignment = UGUI_Component.EPositioning.eCenter;
						// Rich text is enabled on both description labels, so markup in their text
						// is interpreted, unlike the title and caption.
						m_label_upper_description.rich_text = true;
						m_label_upper_description.clip_text = false;
						m_label_upper_description.max_lines = 0;
						m_label_upper_description.font_name = "bebasneue";
						m_label_upper_description.font_size = 26;
						m_label_upper_description.font_style = FontStyle.Normal;
						m_label_upper_description.content_color = new Color32(255, 255, 255, 255);
						m_label_upper_description.show_text_shadow = true;
						m_label_upper_description.shadow_color = new Color32(0, 0, 0, 255);
						m_label_upper_description.shadow_offset = new Vector2(0, -2);
						m_label_upper_description.show_text_outline = false;

					// Within the vertical box, the upper label has weight 1 and the lower label
					// weight 2. The upper label uses the larger 26-point font against 18 for the
					// lower one.
					m_vbox_inner_description.addWeight(m_label_upper_description,	1);
					
					m_label_lower_description = new UGUI_Label();
					m_vbox_inner_description.addChild(m_label_lower_description);
					m_label_lower_description.m_name = "m_label_lower_description";
					m_label_lower_description.width_mode = UGUI_Component.ESizeMode.eWrap;
					m_label_lower_description.height_mode = UGUI_Component.ESizeMode.eWrap;
					m_label_lower_description.text = "W TURNIEJU";
					m_label_lower_description.text_horizontal_alignment = UGUI_Component.EPositioning.eCenter;
					m_label_lower_description.rich_text = true;
					m_label_lower_description.clip_text = false;
					m_label_lower_description.max_lines = 0;
					m_label_lower_description.font_name = "bebasneue";
					m_label_lower_description.font_size = 18;
					m_label_lower_description.font_style = FontStyle.Normal;
					m_label_lower_description.content_color = new Color32(255, 255, 255, 255);
					m_label_lower_description.show_text_shadow = true;
					m_label_lower_description.shadow_color = new Color32(0, 0, 0, 255);
					m_label_lower_description.shadow_offset = new Vector2(0, -2);
					m_label_lower_description.show_text_outline = false;
					
					m_vbox_inner_description.addWeight(m_label_lower_description,	2);
					 
					
				
				m_icon_separator_left = new UGUI_Icon();
				m_hbox_description.addChild(m_icon_separator_left);
				m_icon_separator_left.m_name = "m_icon_separator_left";
				m_icon_separator_left.percent_width = 100;
				m_icon_separator_left.height = 2;
				// Both separators use the same separator texture in eStretch mode. With 100
				// percent width and a 2-pixel height, each becomes a thin line sized by its weight
				// in the row.
				m_icon_separator_left.icon_data = new IconData(){m_texture = UGUI_Manager.layout_manager.m_textures_manager.getTexture("GUI_Elements/common_new/separator"), m_uv = IconData.RECT_STANDARD, m_name = "GUI_Elements/common_new/separator"};
					m_icon_separator_left.mode = UGUI_Icon.EMode.eStretch;
				
				m_hbox_description.addWeight(m_icon_separator_left,	1);
				
				m_icon_separator_right = new UGUI_Icon();
				m_hbox_description.addChild(m_icon_separator_right);
				m_icon_separator_right.m_name = "m_icon_separator_right";
				m_icon_separator_right.percent_width = 100;
				m_icon_separator_right.height = 2;
				m_icon_separator_right.icon_data = new IconData(){m_texture = UGUI_Manager.layout_manager.m_textures_manager.getTexture("GUI_Elements/common_new/separator"), m_uv = IconData.RECT_STANDARD, m_name = "GUI_Elements/common_new/separator"};
					m_icon_separator_right.mode = UGUI_Icon.EMode.eStretch;
					
				m_hbox_description.addWeight(m_icon_separator_right, 3);
			
			m_label_rewards = new UGUI_Label();
			addChild(m_label_rewards);
			m_label_rewards.m_name = "m_label_rewards";
			m_label_rewards.width_mode = UGUI_Component.ESizeMode.eWrap;
			m_label_rewards.height_mode = UGUI_Component.ESizeMode.eWrap;
			m_label_rewards.text = Model.Common.GetText("achievements.description.of.rewards");
			m_label_rewards.text_horizontal_alignment = UGUI_Component.EPositioning.eCenter;
			m_label_rewards.rich_text = false;
			m_label_rewards.font_name = string.Empty;
			m_label_rewards.font_size = 0;
			m_label_rewards.font_style = FontStyle.Normal;
			m_label_rewards.content_color = new Color32(255, 255, 255, 255);
			m_label_rewards.show_text_shadow = false;
			m_label_rewards.shadow_color = new Color32(0, 0, 0, 255);
			m_label_rewards.shadow_offset = new Vector2(0, 0);
			m_label_rewards.show_text_outline = false;
					
			// The caption at 140 sits between the description row at 76 and the rewards box at
			// 170.
			addRule(m_label_rewards, new UGUI_RelativeLayout.RuleDescription() { h_rule = EPositioning.eCenter, v_rule = EPositioning.eTop, h_param = 0, v_param = 140 });
			
			m_button_share = new UGUI_ButtonShareBig();
			addChild(m_button_share);
			m_button_share.m_name = "m_button_share";
			m_button_share.text = Model.Common.GetText("window.hunted.animal.share");
			m_button_share.text_horizontal_alignment = UGUI_Component.EPositioning.eCenter;
			m_button_share.rich_text = false;
					
			// The share button is the only child anchored to the bottom edge, with a -25 offset.
			// Its text comes from a localization key.
			addRule(m_button_share, new UGUI_RelativeLayout.RuleDescription() { h_rule = EPositioning.eCenter, v_rule = EPositioning.eBottom, h_param = 0, v_param = -25 });
		}
		
		void decorateMe()
		{
			// The frame is a 3x3 bitmap whose 9-pixel border constants equal the window padding.
			// Both of its size modes are ePercentage, while the band added next uses an explicit
			// width and wrapped height.
			var bg = new UGUI_DisplayElement3x3Bitmap();
			bg.m_state = string.Empty;
						bg.icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/window_bg");
						bg.m_rectangle = new Rect(0, 0, 256, 256);
						bg.m_rule_h = EPositioning.eAbsolute;
						bg.m_rule_v = EPositioning.eAbsolute;
						
						bg.const_left = 9;
						bg.const_right = 9;
						bg.const_top = 9;
						bg.const_bottom = 9;
						
						bg.m_width_mode = UGUI_Component.ESizeMode.ePercentage;
						bg.m_height_mode = UGUI_Component.ESizeMode.ePercentage;
						bg.horizontal_tiling = false;
						bg.vertical_tiling = false;
			addDisplayElement(bg, false);
			
			// The pattern band starts at (9, 9) and is 372 wide, and 9 + 372 + 9 = 390 fills the
			// window width inside the padding. It is 60 tall, so it ends at 69. It tiles in both
			// directions instead of stretching.
			var bg1 = new UGUI_DisplayElementResizableBitmap()
					{
						m_state = string.Empty,
						icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/pattern"),
						m_rectangle = new Rect(9, 9, 372, 60),
						m_rule_h = EPositioning.eAbsolute,
						m_rule_v = EPositioning.eAbsolute,
						m_width_mode = ESizeMode.eExplicit,
						m_height_mode = ESizeMode.eWrap,
						horizontal_tiling = true,
						vertical_tiling = true
					};
			addDisplayElement(bg1, false);
			
		}
		
	}
}
