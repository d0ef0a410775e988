/*
 * Builds one 875 by 60 row of a championship reward table as a relative layout of columns placed
 * by left offsets. From left to right it holds a 90 wide position label, a 155 wide cup cell at
 * 90, a green ranking button at 245, and three reward elements at 395, 545 and 695. decorateMe
 * draws a header separator and two vertical edges behind them. Every child is exposed as a public
 * field, so other code can fill in the position, cups and rewards after createChildren has run.
 */
using UnityEngine;
using UGUI;
using Model;

namespace GameUI
{
	public class UGUI_ChampionshipRewardsLine : UGUI_RelativeLayout
	{
		/// <summary>
		/// The 875 by 60 size is the row that the column offsets in createChildren are laid out
		/// against.
		/// </summary>
		public UGUI_ChampionshipRewardsLine
			()
		{
			this.x = 100f;
			this.y = 100f;
			this.width = 875f;
			this.height = 60f;
		}
		
		/// <summary>
		/// decorateMe runs before any child is added, so its separators are in place first. Each
		/// child is then created, added to its parent, configured, and given a RuleDescription. The
		/// rule goes to the layout that holds the child, which is this row for most children and
		/// m_layout_cup for the three cups.
		/// </summary>
		public override void createChildren ()
		{
			base.createChildren ();
			this.decorateMe ();
			// The position column is 90 wide and pinned to the left edge with offset 0, so it
			// spans 0 to 90. The next column starts exactly at 90.
			this.m_label_position = new UGUI_Label ();
			this.addChild (this.m_label_position);
			this.m_label_position.m_name = "m_label_position";
			this.m_label_position.x = 100f;
			this.m_label_position.y = 100f;
			this.m_label_position.width = 90f;
			this.m_label_position.height = 60f;
			// "1" is only the initial text. Other code can overwrite it through the public field.
			this.m_label_position.text = "1";
			this.m_label_position.text_horizontal_alignment = UGUI_Component.EPositioning.eCenter;
			this.m_label_position.rich_text = false;
			this.m_label_position.clip_text = false;
			this.m_label_position.max_lines = 0;
			// font_size is set after applyDefinition, so 20 is the final size even if definition 2
			// carries its own size.
			LHFonts.applyDefinition (this.m_label_position, 2);
			this.m_label_position.font_size = 20;
			UGUI_Label label_position = this.m_label_position;
			UGUI_RelativeLayout.RuleDescription ruleDescription = new UGUI_RelativeLayout.RuleDescription ();
			ruleDescription.h_rule = UGUI_Component.EPositioning.eLeft;
			ruleDescription.v_rule = UGUI_Component.EPositioning.eCenter;
			ruleDescription.h_param = 0f;
			ruleDescription.v_param = 0f;
			this.addRule (label_position, ruleDescription);
			// The cup cell is 155 wide and placed at left offset 90, so it spans 90 to 245. That
			// is exactly where m_button_more starts.
			this.m_layout_cup = new UGUI_RelativeLayout ();
			this.addChild (this.m_layout_cup);
			this.m_layout_cup.m_name = "m_layout_cup";
			this.m_layout_cup.width = 155f;
			this.m_layout_cup.height = 60f;
			// A 2 by 49 separator at the cell's left edge, centered vertically, divides the
			// position column from the cup column.
			this.m_layout_cup.addDisplayElement (new UGUI_DisplayElementBitmap
			{
				m_state = string.Empty,
				icon_data = UGUI_Manager.layout_manager.m_textures_manager.get ("GUI_Elements/common_new/table_separator"),
				m_rectangle = new Rect (0f, 0f, 2f, 49f),
				m_rule_h = UGUI_Component.EPositioning.eAbsolute,
				m_rule_v = UGUI_Component.EPositioning.eCenter
			}, false);
			UGUI_RelativeLayout uGUI_RelativeLayout = this.m_layout_cup;
			UGUI_RelativeLayout.RuleDescription ruleDescription2 = new UGUI_RelativeLayout.RuleDescription ();
			ruleDescription2.h_rule = UGUI_Component.EPositioning.eLeft;
			ruleDescription2.v_rule = UGUI_Component.EPositioning.eCenter;
			ruleDescription2.h_param = 90f;
			ruleDescription2.v_param = 0f;
			this.addRule (uGUI_RelativeLayout, ruleDescription2);
			// The gold, silver and bronze cups all get the same centered rule inside m_layout_cup,
			// so they occupy one spot on top of each other. Nothing in this class hides any of
			// them.
			this.m_cup_gold = new UGUI_GoldCup ();
			this.m_layout_cup.addChild (this.m_cup_gold);
			this.m_cup_gold.m_name = "m_cup_gold";
			UGUI_RelativeLayout uGUI_RelativeLayout2 = this.m_layout_cup;
			UGUI_GoldCup cup_gold = this.m_cup_gold;
			UGUI_RelativeLayout.RuleDescription ruleDescription3 = new UGUI_RelativeLayout.RuleDescription ();
			ruleDescription3.h_rule = UGUI_Component.EPositioning.eCenter;
			ruleDescription3.v_rule = UGUI_Component.EPositioning.eCenter;
			ruleDescription3.h_param = 0f;
			ruleDescription3.v_param = 0f;
			uGUI_RelativeLayout2.addRule (cup_gold, ruleDescription3);
			this.m_cup_silver = new UGUI_SilverCup ();
			this.m_layout_cup.addChild (this.m_cup_silver);
			this.m_cup_silver.m_name = "m_cup_silver";
			UGUI_RelativeLayout uGUI_RelativeLayout3 = this.m_layout_cup;
			UGUI_SilverCup cup_silver = this.m_cup_silver;
			UGUI_RelativeLayout.RuleDescription ruleDescription4 = new UGUI_RelativeLayout.RuleDescription ();
			ruleDescription4.h_rule = UGUI_Component.EPositioning.eCenter;
			ruleDescription4.v_rule = UGUI_Component.EPositioning.eCenter;
			ruleDescription4.h_param = 0f;
			ruleDescription4.v_param = 0f;
			uGUI_RelativeLayout3.addRule (cup_silver, ruleDescription4);
			this.m_cup_bronze = new UGUI_BronzeCup ();
			this.m_layout_cup.addChild (this.m_cup_bronze);
			this.m_cup_bronze.m_name = "m_cup_bronze";
			UGUI_RelativeLayout uGUI_RelativeLayout4 = this.m_layout_cup;
			UGUI_BronzeCup cup_bronze = this.m_cup_bronze;
			UGUI_RelativeLayout.RuleDescription ruleDescription5 = new UGUI_RelativeLayout.RuleDescription ();
			ruleDescription5.h_rule = UGUI_Component.EPositioning.eCenter;
			ruleDescription5.v_rule = UGUI_Component.EPositioning.eCenter;
			ruleDescription5.h_param = 0f;
			ruleDescription5.v_param = 0f;
			uGUI_RelativeLayout4.addRule (cup_bronze, ruleDescription5);
			// The three reward elements are spaced 150 apart, at 395, 545 and 695. The last one
			// starts 875 - 695 = 180 pixels before the row's right edge.
			this.m_layout_reward_1 = new UGUI_ChampionshipRewardElement ();
			this.addChild (this.m_layout_reward_1);
			this.m_layout_reward_1.m_name = "m_layout_reward_1";
			UGUI_ChampionshipRewardElement layout_reward_ = this.m_layout_reward_1;
			UGUI_RelativeLayout.RuleDescription ruleDescription6 = new UGUI_RelativeLayout.RuleDescription ();
			ruleDescription6.h_rule = UGUI_Component.EPositioning.eLeft;
			ruleDescription6.v_rule = UGUI_Component.EPositioning.eCenter;
			ruleDescription6.h_param = 395f;
			ruleDescription6.v_param = 0f;
			this.addRule (layout_reward_, ruleDescription6);
			this.m_layout_reward_2 = new UGUI_ChampionshipRewardElement ();
			this.addChild (this.m_layout_reward_2);
			this.m_layout_reward_2.m_name = "m_layout_reward_2";
			UGUI_ChampionshipRewardElement layout_reward_2 = this.m_layout_reward_2;
			UGUI_RelativeLayout.RuleDescription ruleDescription7 = new UGUI_RelativeLayout.RuleDescription ();
			ruleDescription7.h_rule = UGUI_Component.EPositioning.eLeft;
			ruleDescription7.v_rule = UGUI_Component.EPositioning.eCenter;
			ruleDescription7.h_param = 545f;
			ruleDescription7.v_param = 0f;
			this.addRule (layout_reward_2, ruleDescription7);
			this.m_layout_reward_3 = new UGUI_ChampionshipRewardElement ();
			this.addChild (this.m_layout_reward_3);
			this.m_layout_reward_3.m_name = "m_layout_reward_3";
			UGUI_ChampionshipRewardElement layout_reward_3 = this.m_layout_reward_3;
			UGUI_RelativeLayout.RuleDescription ruleDescription8 = new UGUI_RelativeLayout.RuleDescription ();
			ruleDescription8.h_rule = UGUI_Component.EPositioning.eLeft;
			ruleDescription8.v_rule = UGUI_Component.EPositioning.eCenter;
			ruleDescription8.h_param = 695f;
			ruleDescription8.v_param = 0f;
			this.addRule (layout_reward_3, ruleDescription8);
			// The button label comes from Common.GetText with the key "button.show.cup". It sits
			// at left offset 245, right after the cup cell ends.
			this.m_button_more = new UGUI_ButtonSmallGreenRanking ();
			this.addChild (this.m_button_more);
			this.m_button_more.m_name = "m_button_more";
			this.m_button_more.text = Common.GetText ("button.show.cup", null);
			this.m_button_more.text_horizontal_alignment = UGUI_Component.EPositioning.eCenter;
			this.m_button_more.rich_text = false;
			UGUI_ButtonSmallGreenRanking button_more = this.m_button_more;
			UGUI_RelativeLayout.RuleDescription ruleDescription9 = new UGUI_RelativeLayout.RuleDescription ();
			ruleDescription9.h_rule = UGUI_Component.EPositioning.eLeft;
			ruleDescription9.v_rule = UGUI_Component.EPositioning.eCenter;
			ruleDescription9.h_param = 245f;
			ruleDescription9.v_param = 0f;
			this.addRule (button_more, ruleDescription9);
		}
		
		/// <summary>
		/// Adds three resizable bitmaps with empty state strings. The first is a 2 pixel header
		/// separator whose width follows the percentage mode while its height stays at the explicit
		/// 2. The other two are vertical separators with wrapped width and percentage height,
		/// anchored to the left and right edges with mirrored x offsets of -1 and +1. Tiling is off
		/// for all three.
		/// </summary>
		private void decorateMe ()
		{
			UGUI_DisplayElementResizableBitmap uGUI_DisplayElementResizableBitmap = new UGUI_DisplayElementResizableBitmap ();
			uGUI_DisplayElementResizableBitmap.m_state = string.Empty;
			uGUI_DisplayElementResizableBitmap.icon_data = UGUI_Manager.layout_manager.m_textures_manager.get ("GUI_Elements/common_new/separator_header");
			uGUI_DisplayElementResizableBitmap.m_rectangle = new Rect (0f, 0f, 2f, 2f);
			uGUI_DisplayElementResizableBitmap.m_rule_h = UGUI_Component.EPositioning.eAbsolute;
			uGUI_DisplayElementResizableBitmap.m_rule_v = UGUI_Component.EPositioning.eAbsolute;
			uGUI_DisplayElementResizableBitmap.m_width_mode = UGUI_Component.ESizeMode.ePercentage;
			uGUI_DisplayElementResizableBitmap.m_height_mode = UGUI_Component.ESizeMode.eExplicit;
			uGUI_DisplayElementResizableBitmap.horizontal_tiling = false;
			uGUI_DisplayElementResizableBitmap.vertical_tiling = false;
			this.addDisplayElement (uGUI_DisplayElementResizableBitmap, false);
			uGUI_DisplayElementResizableBitmap = new UGUI_DisplayElementResizableBitmap ();
			uGUI_DisplayElementResizableBitmap.m_state = string.Empty;
			uGUI_DisplayElementResizableBitmap.icon_data = UGUI_Manager.layout_manager.m_textures_manager.get ("GUI_Elements/common_new/separator_vertical");
			uGUI_DisplayElementResizableBitmap.m_rectangle = new Rect (-1f, 0f, 2f, 2f);
			uGUI_DisplayElementResizableBitmap.m_rule_h = UGUI_Component.EPositioning.eLeft;
			uGUI_DisplayElementResizableBitmap.m_rule_v = UGUI_Component.EPositioning.eAbsolute;
			uGUI_DisplayElementResizableBitmap.m_width_mode = UGUI_Component.ESizeMode.eWrap;
			uGUI_DisplayElementResizableBitmap.m_height_mode = UGUI_Component.ESizeMode.ePercentage;
			uGUI_DisplayElementResizableBitmap.horizontal_tiling = false;
			uGUI_DisplayElementResizableBitmap.vertical_tiling = false;
			this.addDisplayElement (uGUI_DisplayElementResizableBitmap, false);
			uGUI_DisplayElementResizableBitmap = new UGUI_DisplayElementResizableBitmap ();
			uGUI_DisplayElementResizableBitmap.m_state = string.Empty;
			uGUI_DisplayElementResizableBitmap.icon_data = UGUI_Manager.layout_manager.m_textures_manager.get ("GUI_Elements/common_new/separator_vertical");
			uGUI_DisplayElementResizableBitmap.m_rectangle = new Rect (1f, 0f, 2f, 2f);
			uGUI_DisplayElementResizableBitmap.m_rule_h = UGUI_Component.EPositioning.eRight;
			uGUI_DisplayElementResizableBitmap.m_rule_v = UGUI_Component.EPositioning.eAbsolute;
			uGUI_DisplayElementResizableBitmap.m_width_mode = UGUI_Component.ESizeMode.eWrap;
			uGUI_DisplayElementResizableBitmap.m_height_mode = UGUI_Component.ESizeMode.ePercentage;
			uGUI_DisplayElementResizableBitmap.horizontal_tiling = false;
			uGUI_DisplayElementResizableBitmap.vertical_tiling = false;
			this.addDisplayElement (uGUI_DisplayElementResizableBitmap, false);
		}
		
		/// <summary>
		/// The position text for the row, set to "1" at creation.
		/// </summary>
		public UGUI_Label m_label_position;
		
		/// <summary>
		/// The container for the separator and the three cups. It is positioned by this row's
		/// rules, while the cups are positioned by its own rules.
		/// </summary>
		public UGUI_RelativeLayout m_layout_cup;
		
		public UGUI_ChampionshipRewardElement m_layout_reward_1;
		
		public UGUI_ChampionshipRewardElement m_layout_reward_2;
		
		public UGUI_ChampionshipRewardElement m_layout_reward_3;
		
		/// <summary>
		/// The green ranking button with the localized "button.show.cup" text.
		/// </summary>
		public UGUI_ButtonSmallGreenRanking m_button_more;
		
		/// <summary>
		/// The gold, silver and bronze cup fields all share the same centered spot inside
		/// m_layout_cup.
		/// </summary>
		public UGUI_GoldCup m_cup_gold;
		
		public UGUI_SilverCup m_cup_silver;
		
		public UGUI_BronzeCup m_cup_bronze;
	}
}
