/*
 * Builds one row of a tournament rewards table: a position label, a cup column, a button and three
 * reward slots, placed left to right inside an 875 by 60 relative layout. The constructor sets the
 * row's default frame. createChildren calls the base, then decorateMe to attach separator bitmaps,
 * then creates each child, adds it, and registers a positioning rule either with the row or, for
 * the cups, with the cup column. The three cups share one centered position and so overlap in the
 * same spot. The fields are public so other code can reach each child after it is built.
 */
using UnityEngine;
using Model;
using GameUI;

namespace GameUI
{
	public class UGUI_TournamentRewardsLine : UGUI.UGUI_RelativeLayout
	{
		public UGUI.UGUI_Label m_label_position;
		public UGUI.UGUI_RelativeLayout m_layout_cup;
		public UGUI_ChampionshipRewardElement m_layout_reward_1;
		public UGUI_ChampionshipRewardElement m_layout_reward_2;
		public UGUI_ChampionshipRewardElement m_layout_reward_3;
		public UGUI_ButtonSmallGreenRanking m_button_more;
		public UGUI_GoldCup m_cup_gold;
		public UGUI_SilverCup m_cup_silver;
		public UGUI_BronzeCup m_cup_bronze;
		/// <summary>
		/// Default frame for the row; the 875 width leaves room for the last reward slot, which
		/// starts at 695.
		/// </summary>
		public UGUI_TournamentRewardsLine() 
		{
			x = 100f;
			y = 100f;
			width = 875f;
			height = 60f;
		}
		public override void createChildren() 
		{
			// decorateMe runs before any child is added, so the row's own bitmaps are in place
			// first.
			base.createChildren();
			decorateMe();
			m_label_position = new UGUI.UGUI_Label();
			addChild(m_label_position);
			m_label_position.m_name = "m_label_position";
			m_label_position.x = 100f;
			m_label_position.y = 100f;
			m_label_position.width = 90f;
			m_label_position.height = 60f;
			// Placeholder text; the real position is not set in this class.
			m_label_position.text = "1";
			m_label_position.text_horizontal_alignment = UGUI.UGUI_Component.EPositioning.eCenter;
			m_label_position.rich_text = false;
			m_label_position.clip_text = false;
			m_label_position.max_lines = 0;
			LHFonts.applyDefinition(m_label_position, 2);
			// Set after applyDefinition, so this size, not any size the definition sets, is what
			// the label keeps.
			m_label_position.font_size = 20;
			// Pinned to the row's left edge, so the label fills columns 0 to 90.
			addRule(m_label_position, new UGUI.UGUI_RelativeLayout.RuleDescription()
			{
				h_rule = UGUI.UGUI_Component.EPositioning.eLeft,
				v_rule = UGUI.UGUI_Component.EPositioning.eCenter,
				h_param = 0f,
				v_param = 0f
			});
			m_layout_cup = new UGUI.UGUI_RelativeLayout();
			addChild(m_layout_cup);
			m_layout_cup.m_name = "m_layout_cup";
			m_layout_cup.width = 155f;
			m_layout_cup.height = 60f;
			// Draws a 2 by 49 divider at x 0, vertically centered, marking the left edge of the
			// cup column.
			m_layout_cup.addDisplayElement(new UGUI.UGUI_DisplayElementBitmap()
			{
				m_state = string.Empty, 
				icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/table_separator"),
				m_rectangle = new Rect(0f, 0f, 2f, 49f), 
				m_rule_h = UGUI.UGUI_Component.EPositioning.eAbsolute, 
				m_rule_v = UGUI.UGUI_Component.EPositioning.eCenter, 
			}, false);
			// h_param 90 equals the label's width, so the cup column starts where the label ends
			// and, being 155 wide, ends at 245.
			addRule(m_layout_cup, new UGUI.UGUI_RelativeLayout.RuleDescription()
			{
				h_rule = UGUI.UGUI_Component.EPositioning.eLeft,
				v_rule = UGUI.UGUI_Component.EPositioning.eCenter,
				h_param = 90f,
				v_param = 0f
			});
			// Each cup is centered in the cup column with no offset, so all three occupy the same
			// spot.
			m_cup_gold = new UGUI_GoldCup();
			m_layout_cup.addChild(m_cup_gold);
			m_cup_gold.m_name = "m_cup_gold";
			m_layout_cup.addRule(m_cup_gold, new UGUI.UGUI_RelativeLayout.RuleDescription()
			{
				h_rule = UGUI.UGUI_Component.EPositioning.eCenter,
				v_rule = UGUI.UGUI_Component.EPositioning.eCenter,
				h_param = 0f,
				v_param = 0f
			});
			m_cup_silver = new UGUI_SilverCup();
			m_layout_cup.addChild(m_cup_silver);
			m_cup_silver.m_name = "m_cup_silver";
			m_layout_cup.addRule(m_cup_silver, new UGUI.UGUI_RelativeLayout.RuleDescription()
			{
				h_rule = UGUI.UGUI_Component.EPositioning.eCenter,
				v_rule = UGUI.UGUI_Component.EPositioning.eCenter,
				h_param = 0f,
				v_param = 0f
			});
			m_cup_bronze = new UGUI_BronzeCup();
			m_layout_cup.addChild(m_cup_bronze);
			m_cup_bronze.m_name = "m_cup_bronze";
			m_layout_cup.addRule(m_cup_bronze, new UGUI.UGUI_RelativeLayout.RuleDescription()
			{
				h_rule = UGUI.UGUI_Component.EPositioning.eCenter,
				v_rule = UGUI.UGUI_Component.EPositioning.eCenter,
				h_param = 0f,
				v_param = 0f
			});
			// Reward slots sit at 395, 545 and 695, 150 apart, each vertically centered in the
			// row.
			m_layout_reward_1 = new UGUI_ChampionshipRewardElement();
			addChild(m_layout_reward_1);
			m_layout_reward_1.m_name = "m_layout_reward_1";
			addRule(m_layout_reward_1, new UGUI.UGUI_RelativeLayout.RuleDescription()
			{
				h_rule = UGUI.UGUI_Component.EPositioning.eLeft,
				v_rule = UGUI.UGUI_Component.EPositioning.eCenter,
				h_param = 395f,
				v_param = 0f
			});
			m_layout_reward_2 = new UGUI_ChampionshipRewardElement();
			addChild(m_layout_reward_2);
			m_layout_reward_2.m_name = "m_layout_reward_2";
			addRule(m_layout_reward_2, new UGUI.UGUI_RelativeLayout.RuleDescription()
			{
				h_rule = UGUI.UGUI_Component.EPositioning.eLeft,
				v_rule = UGUI.UGUI_Component.EPositioning.eCenter,
				h_param = 545f,
				v_param = 0f
			});
			m_layout_reward_3 = new UGUI_ChampionshipRewardElement();
			addChild(m_layout_reward_3);
			m_layout_reward_3.m_name = "m_layout_reward_3";
			addRule(m_layout_reward_3, new UGUI.UGUI_RelativeLayout.RuleDescription()
			{
				h_rule = UGUI.UGUI_Component.EPositioning.eLeft,
				v_rule = UGUI.UGUI_Component.EPositioning.eCenter,
				h_param = 695f,
				v_param = 0f
			});
			m_button_more = new UGUI_ButtonSmallGreenRanking();
			addChild(m_button_more);
			m_button_more.m_name = "m_button_more";
			// Caption is looked up by key with no format arguments.
			m_button_more.text = Common.GetText("button.show.cup", null);
			m_button_more.text_horizontal_alignment = UGUI.UGUI_Component.EPositioning.eCenter;
			m_button_more.rich_text = false;
			// h_param 245 is 90 plus 155, placing the button right after the cup column and before
			// the first reward slot at 395.
			addRule(m_button_more, new UGUI.UGUI_RelativeLayout.RuleDescription()
			{
				h_rule = UGUI.UGUI_Component.EPositioning.eLeft,
				v_rule = UGUI.UGUI_Component.EPositioning.eCenter,
				h_param = 245f,
				v_param = 0f
			});
		}

		/// <summary>
		/// Adds three resizable bitmaps to the row: a horizontal header separator and two vertical
		/// separators, one per side.
		/// </summary>
		private void decorateMe()
		{
			UGUI.UGUI_DisplayElementResizableBitmap _display = new UGUI.UGUI_DisplayElementResizableBitmap();
			 _display.m_state = string.Empty;
			 _display.icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/separator_header");
			 // With a percentage width and an explicit height, this bitmap stretches across the
			 // row while staying 2 high at its top left.
			 _display.m_rectangle = new Rect(0f, 0f, 2f, 2f);
			 _display.m_rule_h = UGUI.UGUI_Component.EPositioning.eAbsolute;
			 _display.m_rule_v = UGUI.UGUI_Component.EPositioning.eAbsolute;
			 _display.m_width_mode = UGUI.UGUI_Component.ESizeMode.ePercentage;
			 _display.m_height_mode = UGUI.UGUI_Component.ESizeMode.eExplicit;
			 _display.horizontal_tiling = false;
			 _display.vertical_tiling = false;
			addDisplayElement(_display, false);
			_display = new UGUI.UGUI_DisplayElementResizableBitmap();
			 _display.m_state = string.Empty;
			 _display.icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/separator_vertical");
			 // The -1 offset with a left rule moves the left separator one unit outside the row's
			 // left edge.
			 _display.m_rectangle = new Rect(-1f, 0f, 2f, 2f);
			 _display.m_rule_h = UGUI.UGUI_Component.EPositioning.eLeft;
			 _display.m_rule_v = UGUI.UGUI_Component.EPositioning.eAbsolute;
			 _display.m_width_mode = UGUI.UGUI_Component.ESizeMode.eWrap;
			 // Percentage height lets the vertical separator follow the row's height, while eWrap
			 // keeps the bitmap's own width.
			 _display.m_height_mode = UGUI.UGUI_Component.ESizeMode.ePercentage;
			 _display.horizontal_tiling = false;
			 _display.vertical_tiling = false;
			addDisplayElement(_display, false);
			_display = new UGUI.UGUI_DisplayElementResizableBitmap();
			 _display.m_state = string.Empty;
			 _display.icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/separator_vertical");
			 // Mirrors the left separator: a +1 offset with a right rule places it against the
			 // row's right edge.
			 _display.m_rectangle = new Rect(1f, 0f, 2f, 2f);
			 _display.m_rule_h = UGUI.UGUI_Component.EPositioning.eRight;
			 _display.m_rule_v = UGUI.UGUI_Component.EPositioning.eAbsolute;
			 _display.m_width_mode = UGUI.UGUI_Component.ESizeMode.eWrap;
			 _display.m_height_mode = UGUI.UGUI_Component.ESizeMode.ePercentage;
			 _display.horizontal_tiling = false;
			 _display.vertical_tiling = false;
			addDisplayElement(_display, false);
		}


	}
}
