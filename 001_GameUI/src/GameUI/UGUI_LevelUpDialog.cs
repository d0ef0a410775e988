/*
 * Lays out a level-up popup with fixed geometry and default texts, which UGUI_ViewLevelUpDialog
 * fills with real text, rewards and click handling after calling createChildren. The 520 by 550
 * dialog holds one 520 by 330 main layout anchored to its bottom centre. Every label, the close
 * button, the reward row and the button row sit inside that layout and are placed by relative
 * rules rather than coordinates. The fields are public so the subclass can reach each child, and
 * they stay null until createChildren has run.
 */
using UnityEngine;
using UGUI;
using SimpleGraphics;

namespace GameUI
{
	public class UGUI_LevelUpDialog : UGUI_RelativeLayout
	{
		public UGUI_Label m_label_title;
		public UGUI_Label m_label_level;
		public UGUI_Label m_label_description;
		public UGUI_Button m_button_close;
		
		/// <summary>
		/// Fixed 500 by 82 row near the bottom of the main layout, into which the subclass adds its
		/// reward list.
		/// </summary>
		public UGUI_HBox m_hbox_rewards;
		
		/// <summary>
		/// Wraps to the size of its buttons, centres them and keeps them 110 units apart.
		/// </summary>
		public UGUI_HBox m_buttons_holder;

		public UGUI_RelativeLayout m_layout_main;
		public UGUI_ButtonGreen m_button_share;
		public UGUI_ButtonGreen m_button_ok;

		/// <summary>
		/// Only the size is set here, so no child field may be used before createChildren has run.
		/// </summary>
		public UGUI_LevelUpDialog() : base()
		{
			width = 520;
			height = 550;
		}
		
		public override void createChildren()
		{
			// The base children are built first, and this dialog's children are added after them.
			base.createChildren();
			
			decorateMe();

			m_layout_main = new UGUI_RelativeLayout();
			addChild(m_layout_main);
			
			m_layout_main.m_name = "m_layout_main";
			m_layout_main.width = 520;
			m_layout_main.height = 330;
			{
				// Nine-slice background: the 8-unit borders of the 40 by 40 texture stay fixed
				// while the middle is stretched, because tiling is off, and the width and height
				// use percentage modes.
				UGUI_DisplayElement3x3Bitmap de = new UGUI_DisplayElement3x3Bitmap();
				de.m_state = string.Empty;
				de.icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common/popup_bg");
				de.m_rectangle = new Rect(0, 0, 40, 40);
				de.m_rule_h = EPositioning.eCenter;
				de.m_rule_v = EPositioning.eCenter;
				de.const_left = 8;
				de.const_right = 8;
				de.const_top = 8;
				de.const_bottom = 8;
				de.m_width_mode = ESizeMode.ePercentage;
				de.m_height_mode = ESizeMode.ePercentage;
				de.horizontal_tiling = false;
				de.vertical_tiling = false;
				m_layout_main.addDisplayElement(de, false);
			}

			// The level background and the ribbon use negative offsets from the top edge (-235 and
			// -40). The ribbon is 600 wide, so when centred on the 520-wide layout it overhangs
			// each side by 40 units.
			m_layout_main.addDisplayElement(new UGUI_DisplayElementBitmap()
                {
                    m_state = string.Empty, 
                    icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/level_up/level_up_level_bg"),
                    m_rectangle = new Rect(0, -235, 376, 248), 
                    m_rule_h = EPositioning.eCenter, 
                    m_rule_v = EPositioning.eTop 
                }, false);
			m_layout_main.addDisplayElement(new UGUI_DisplayElementBitmap()
			    {
			        m_state = string.Empty, 
			        icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/level_up/level_up_ribbon"),
			        m_rectangle = new Rect(0, -40, 600, 104), 
			        m_rule_h = EPositioning.eCenter, 
			        m_rule_v = EPositioning.eTop 
			    }, false);
			
			// Anchors the main layout to the dialog's bottom centre with no offset; with a
			// 550-high dialog and a 330-high layout, 220 units remain above it.
			addRule(m_layout_main, new UGUI_RelativeLayout.RuleDescription() { h_rule = EPositioning.eCenter, v_rule = EPositioning.eBottom, h_param = 0f, v_param = 0f });
			
			// The title wraps to the size of its text; the subclass replaces this text with a
			// localized string.
			m_label_title = new UGUI_Label();
			m_layout_main.addChild(m_label_title);
			m_label_title.m_name = "m_label_title";
			m_label_title.width_mode = ESizeMode.eWrap;
			m_label_title.height_mode = ESizeMode.eWrap;
			m_label_title.text = "NOWY POZIOM!";
			m_label_title.text_horizontal_alignment = EPositioning.eCenter;
			m_label_title.rich_text = false;
			m_label_title.clip_text = false;
			m_label_title.max_lines = 0;
			m_label_title.font_name = "Arial_Black";
			m_label_title.font_size = 24;
			m_label_title.font_style = FontStyle.Normal;
			m_label_title.content_color = new Color32(65, 41, 29, 255);
			m_label_title.show_text_shadow = true;
			m_label_title.shadow_color = new Color32(227, 213, 99, 255);
			m_label_title.shadow_offset = new Vector2(1, 1);
			m_label_title.show_text_outline = false;
			m_layout_main.addRule(m_label_title, new UGUI_RelativeLayout.RuleDescription() { h_rule = EPositioning.eCenter, v_rule = EPositioning.eTop, h_param = 0f, v_param = -2f });
			
			m_label_level = new UGUI_Label();
			m_layout_main.addChild(m_label_level);
			m_label_level.m_name = "m_label_level";
			m_label_level.width_mode = ESizeMode.eWrap;
			m_label_level.height_mode = ESizeMode.eWrap;
			// This default is overwritten with the current level number by the subclass.
			m_label_level.text = "99";
			m_label_level.text_horizontal_alignment = EPositioning.eCenter;
			m_label_level.rich_text = false;
			m_label_level.clip_text = false;
			m_label_level.max_lines = 0;
			m_label_level.font_name = "Arial_Black";
			m_label_level.font_size = 80;
			m_label_level.font_style = FontStyle.Normal;
			m_label_level.content_color = new Color32(255, 255, 255, 255);
			m_label_level.show_text_shadow = true;
			m_label_level.shadow_color = new Color32(0, 0, 0, 255);
			m_label_level.shadow_offset = new Vector2(1, 1);
			m_label_level.show_text_outline = false;
			// The level number uses a -120 offset from the top, the same sign as the background
			// bitmaps.
			m_layout_main.addRule(m_label_level, new UGUI_RelativeLayout.RuleDescription() { h_rule = EPositioning.eCenter, v_rule = EPositioning.eTop, h_param = 0f, v_param = -120f });
			
			m_label_description = new UGUI_Label();
			m_layout_main.addChild(m_label_description);
			m_label_description.m_name = "m_label_description";
			// A fixed width of 400 with wrapped height makes long descriptions grow downward
			// instead of widening the dialog.
			m_label_description.width = 400;
			m_label_description.height_mode = ESizeMode.eWrap;
			m_label_description.text = "Gratulacje! Zdobyłeś nowy poziom!";
			m_label_description.text_horizontal_alignment = EPositioning.eCenter;
			m_label_description.rich_text = false;
			m_label_description.clip_text = false;
			m_label_description.max_lines = 0;
			m_label_description.font_name = "Arial_Black";
			m_label_description.font_size = 18;
			m_label_description.font_style = FontStyle.Normal;
			m_label_description.content_color = new Color32(255, 255, 255, 255);
			m_label_description.show_text_shadow = true;
			m_label_description.shadow_color = new Color32(0, 0, 0, 255);
			m_label_description.shadow_offset = new Vector2(1, 1);
			m_label_description.show_text_outline = false;
			m_layout_main.addRule(m_label_description, new UGUI_RelativeLayout.RuleDescription() { h_rule = EPositioning.eCenter, v_rule = EPositioning.eTop, h_param = 0f, v_param = 50f });
			
			// A 16 by 16 button whose single bitmap fills it exactly.
			m_button_close = new UGUI_Button();
			m_layout_main.addChild(m_button_close);
			m_button_close.m_name = "m_button_close";
			m_button_close.width = 16;
			m_button_close.height = 16;
			m_button_close.addDisplayElement(new UGUI_DisplayElementBitmap()
                {
                    m_state = string.Empty, 
                    icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common/button_close"),
                    m_rectangle = new Rect(0, 0, 16, 16), 
                    m_rule_h = EPositioning.eCenter, 
                    m_rule_v = EPositioning.eCenter 
                }, false);
			m_layout_main.addRule(m_button_close, new UGUI_RelativeLayout.RuleDescription() { h_rule = EPositioning.eBottom, v_rule = EPositioning.eTop, h_param = 0f, v_param = 0f });
			
			m_hbox_rewards = new UGUI_HBox();
			m_layout_main.addChild(m_hbox_rewards);
			m_hbox_rewards.m_name = "m_hbox_rewards";
			m_hbox_rewards.width = 500;
			m_hbox_rewards.height = 82;
			// Sits 90 units up from the bottom rule, while the buttons row uses 31, so the rewards
			// appear above the buttons.
			m_layout_main.addRule(m_hbox_rewards, new UGUI_RelativeLayout.RuleDescription() { h_rule = EPositioning.eCenter, v_rule = EPositioning.eBottom, h_param = 0f, v_param = -90f });
			
			m_buttons_holder = new UGUI_HBox();
			m_layout_main.addChild(m_buttons_holder);
			m_buttons_holder.m_name = "m_buttons_holder";
			m_buttons_holder.x = 100f;
			m_buttons_holder.y = 100f;
			m_buttons_holder.width_mode = ESizeMode.eWrap;
			m_buttons_holder.height_mode = ESizeMode.eWrap;
			m_buttons_holder.gaps = 110;
			m_buttons_holder.auto_layout = EPositioning.eCenter;
			m_layout_main.addRule(m_buttons_holder, new UGUI_RelativeLayout.RuleDescription() { h_rule = EPositioning.eCenter, v_rule = EPositioning.eBottom, h_param = 0f, v_param = -31f });
			
			// The share button is added before OK. The subclass may hide it, which leaves only OK
			// in the wrapped row.
			m_button_share = new UGUI_ButtonGreen();
			m_buttons_holder.addChild(m_button_share);
			m_button_share.m_name = "m_button_share";
			m_button_share.text = "Pochwal się";
			m_button_share.text_horizontal_alignment = EPositioning.eCenter;
			m_button_share.rich_text = false;
			m_button_share.clip_text = false;
			m_button_share.max_lines = 0;
			m_button_ok = new UGUI_ButtonGreen();
			m_buttons_holder.addChild(m_button_ok);
			m_button_ok.m_name = "m_button_ok";
			m_button_ok.text = "OK";
			m_button_ok.text_horizontal_alignment = EPositioning.eCenter;
			m_button_ok.rich_text = false;
			m_button_ok.clip_text = false;
			m_button_ok.max_lines = 0;
		}
		
		#region decoration
		
		private void decorateMe()
		{
		}
		
		#endregion
	}
}
