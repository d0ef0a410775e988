/*
 * Builds a fixed 712x222 quest description panel out of child widgets, each placed by a
 * positioning rule. createChildren first runs the base setup and decorateMe, then creates four
 * children of this layout in order: a top description label, a rewards box on the right, a quest
 * view and a requirements bar. The rewards box holds its own label and horizontal box, whose rules
 * are registered on the rewards box rather than on this panel. All child fields are public and
 * stay null until createChildren has run, so code that fills in text or rewards must run after it.
 */
using UnityEngine;
using UGUI;

namespace GameUI
{
	public class UGUI_PanelQuestDescription: UGUI_RelativeLayout
	{
		/// <summary>
		/// Fixes the panel at 712 by 222. The children are sized by their own modes or percentages
		/// inside this area.
		/// </summary>
		public UGUI_PanelQuestDescription():base()
		{
			width = 712;
			height = 222;
		}
		
		/// <summary>
		/// Public so outside code can change the text and contents after createChildren; each is
		/// null before then.
		/// </summary>
		public UGUI_Label m_label_description;
		public UGUI_RelativeLayout m_layout_rewards;
		public UGUI_InvasiveQuestDescription m_view_quest;
		public UGUI_QuestRequirementsBar m_bar_requirements;
		public UGUI_Label m_label_rewards;
		public UGUI_HBox m_hbox_rewards;
		
		/// <summary>
		/// Each child is added with addChild before its properties are set, and its rule is
		/// registered on the layout that directly contains it.
		/// </summary>
		public override void createChildren ()
		{
			base.createChildren ();
			
			decorateMe();
			
			// Wrap modes let the label take the size of its text rather than a fixed box.
			m_label_description = new UGUI_Label();
			addChild(m_label_description);
			m_label_description.width_mode = ESizeMode.eWrap;
			m_label_description.height_mode = ESizeMode.eWrap;
			m_label_description.text = "Zadanie do wykonania" ;
			m_label_description.text_horizontal_alignment = EPositioning.eCenter;
			m_label_description.font_name = "arial_black";
			m_label_description.font_size = 14;
			m_label_description.font_style = FontStyle.Normal;
			m_label_description.content_color = new Color32(0xff,0xff,0xff,0xff);
			m_label_description.show_text_shadow = true;
			m_label_description.shadow_color = new Color32(0x00,0x00,0x00,0xff);
			m_label_description.shadow_offset = new Vector2(1,1);
			m_label_description.show_text_outline = false;
			// The label is held 10 units in by h_param and sits at zero vertical offset.
			addRule(m_label_description, new RuleDescription{ h_rule = EPositioning.eTop, v_rule = EPositioning.eTop, h_param = 10, v_param = 0});
			
			// Fixed 285x135 box. Its bottom padding of 10 reserves space under the content.
			m_layout_rewards = new UGUI_RelativeLayout();
			addChild(m_layout_rewards);
			m_layout_rewards.width = 285;
			m_layout_rewards.height = 135;
			m_layout_rewards.padding_left = 0;
			m_layout_rewards.padding_right = 0;
			m_layout_rewards.padding_top = 0;
			m_layout_rewards.padding_bottom = 10;
			{
				// Background for the rewards box. It goes onto m_layout_rewards, not the panel, so
				// it is sized against the box's 285x135 area.
				UGUI_DisplayElement3x3Bitmap item = new UGUI_DisplayElement3x3Bitmap();
				item.m_state = string.Empty;
				item.icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common/quest_desc");
				item.m_rectangle = new Rect(0f, 0f, 32f, 134f);
				item.m_rule_h = UGUI_Component.EPositioning.eCenter;
				item.m_rule_v = UGUI_Component.EPositioning.eCenter;
				item.const_left = 4f;
				item.const_right = 4f;
				item.const_top = 32f;
				item.const_bottom = 4f;
				item.m_width_mode = UGUI_Component.ESizeMode.ePercentage;
				item.m_height_mode = UGUI_Component.ESizeMode.ePercentage;
				item.horizontal_tiling = false;
				item.vertical_tiling = false;
				
				m_layout_rewards.addDisplayElement(item, false);
			}
			// Sits at the right edge, 30 units down by v_param. m_view_quest uses the same
			// vertical offset.
			addRule(m_layout_rewards, new RuleDescription{ h_rule = EPositioning.eRight, v_rule = EPositioning.eTop, h_param = 0, v_param = 30});
			
			m_label_rewards = new UGUI_Label();
			// This child belongs to m_layout_rewards, so its rule below must go to
			// m_layout_rewards.addRule; a rule added to this panel would refer to a child the
			// panel does not hold.
			m_layout_rewards.addChild(m_label_rewards);
			m_label_rewards.width_mode = ESizeMode.eWrap;
			m_label_rewards.height_mode = ESizeMode.eWrap;
			m_label_rewards.padding_left = 0;
			m_label_rewards.padding_right = 0;
			m_label_rewards.padding_top = 0;
			m_label_rewards.padding_bottom = 0;
			m_label_rewards.text = "Nagrody:" ;
			m_label_rewards.text_horizontal_alignment = EPositioning.eCenter;
			m_label_rewards.font_name = "arial_black";
			m_label_rewards.font_size = 14;
			m_label_rewards.font_style = FontStyle.Normal;
			m_label_rewards.content_color = new Color32(0xff,0xff,0xff,0xff);
			m_label_rewards.show_text_shadow = true;
			m_label_rewards.shadow_color = new Color32(0x00,0x00,0x00,0xff);
			m_label_rewards.shadow_offset = new Vector2(1,1);
			m_label_rewards.show_text_outline = false;
			m_layout_rewards.addRule(m_label_rewards, new RuleDescription{ h_rule = EPositioning.eTop, v_rule = EPositioning.eTop, h_param = 16, v_param = 2});
			
			// Wrap sizing means the box grows with whatever children are later added. gaps adds 15
			// units between them.
			m_hbox_rewards = new UGUI_HBox();
			m_layout_rewards.addChild(m_hbox_rewards);
			m_hbox_rewards.width_mode = ESizeMode.eWrap;
			m_hbox_rewards.height_mode = ESizeMode.eWrap;
			m_hbox_rewards.gaps = 15;
			m_hbox_rewards.auto_layout = EPositioning.eCenter;
			m_layout_rewards.addRule(m_hbox_rewards, new RuleDescription{ h_rule = EPositioning.eCenter, v_rule = EPositioning.eRight, h_param = 0, v_param = 0});
			
			m_view_quest = new UGUI_InvasiveQuestDescription();
			addChild(m_view_quest);
			{
				// Uses the same texture and source rectangle as the rewards background but larger
				// const insets (8, 8, 40, 8 against 4, 4, 32, 4), so the same art is framed with
				// wider margins.
				UGUI_DisplayElement3x3Bitmap item = new UGUI_DisplayElement3x3Bitmap();
				item.m_state = string.Empty;
				item.icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common/quest_desc");
				item.m_rectangle = new Rect(0f, 0f, 32f, 134f);
				item.m_rule_h = UGUI_Component.EPositioning.eCenter;
				item.m_rule_v = UGUI_Component.EPositioning.eCenter;
				item.const_left = 8f;
				item.const_right = 8f;
				item.const_top = 40f;
				item.const_bottom = 8f;
				item.m_width_mode = UGUI_Component.ESizeMode.ePercentage;
				item.m_height_mode = UGUI_Component.ESizeMode.ePercentage;
				item.horizontal_tiling = false;
				item.vertical_tiling = false;
				
				m_view_quest.addDisplayElement(item, false);
			}
			addRule(m_view_quest, new RuleDescription{ h_rule = EPositioning.eTop, v_rule = EPositioning.eTop, h_param = 0, v_param = 30});
			
			m_bar_requirements = new UGUI_QuestRequirementsBar();
			addChild(m_bar_requirements);
			// Spans the full panel width at a fixed height of 50.
			m_bar_requirements.percent_width = 100;
			m_bar_requirements.height = 50;
			addRule(m_bar_requirements, new RuleDescription{ h_rule = EPositioning.eCenter, v_rule = EPositioning.eRight, h_param = 0, v_param = 0});
	
		}
		
		private void decorateMe()
		{
			
		}
	}
	
}
