/*
 * Lays out a 450 by 70 strip that holds three reward views side by side, all centred vertically.
 * Coins sit at left offset 10, experience at 160 and the custom reward at 310. Two separator
 * bitmaps are added by decorateMe before the children are built, and they fall in the gaps between
 * the slots.
 */
using UnityEngine;
using UGUI;
using SimpleGraphics;

namespace GameUI
{
	public class UGUI_FHRewardsSummary : UGUI_RelativeLayout
	{
		public UGUI_ViewUnifiedFHEventReward m_reward_exp;
		public UGUI_ViewUnifiedFHEventReward m_reward_coins;
		public UGUI_ViewUnifiedFHEventReward m_reward_custom;

		/// <summary>
		/// Default placement at 100,100 and a fixed 450 by 70 size. The slot offsets and separator
		/// positions below assume this width.
		/// </summary>
		public UGUI_FHRewardsSummary() : base()
		{
			x = 100;
			y = 100;
			width = 450;
			height = 70;
		}

		public override void createChildren ()
		{
			base.createChildren ();

			decorateMe();

			m_reward_exp=new UGUI_ViewUnifiedFHEventReward();
			addChild(m_reward_exp);
			m_reward_exp.m_name="m_reward_exp";
			// Horizontal order on screen follows h_param, not the order of creation: coins at 10,
			// experience at 160, custom at 310.
			addRule(m_reward_exp, new RuleDescription{h_rule=EPositioning.eLeft, v_rule=EPositioning.eCenter, h_param=160, v_param=0});

			m_reward_coins=new UGUI_ViewUnifiedFHEventReward();
			addChild(m_reward_coins);
			m_reward_coins.m_name="m_reward_coins";
			addRule(m_reward_coins, new RuleDescription{h_rule=EPositioning.eLeft, v_rule=EPositioning.eCenter, h_param=10, v_param=0});

			m_reward_custom=new UGUI_ViewUnifiedFHEventReward();
			addChild(m_reward_custom);
			m_reward_custom.m_name="m_reward_custom";
			addRule(m_reward_custom, new RuleDescription{h_rule=EPositioning.eLeft, v_rule=EPositioning.eCenter, h_param=310, v_param=0});
		}

		/// <summary>
		/// The separators are 2 wide and 49 tall, placed at absolute x 150 and 303. That puts each
		/// one just before the experience slot at 160 and the custom slot at 310.
		/// </summary>
		void decorateMe()
		{
			addDisplayElement(new UGUI_DisplayElementBitmap{
				m_state=string.Empty,
				icon_data=UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/table_separator"),
				m_rectangle=new Rect(150, 0, 2, 49),
				m_rule_h=EPositioning.eAbsolute,
				m_rule_v=EPositioning.eCenter
			}, false);

			addDisplayElement(new UGUI_DisplayElementBitmap{
				m_state=string.Empty,
				icon_data=UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/table_separator"),
				m_rectangle=new Rect(303, 0, 2, 49),
				m_rule_h=EPositioning.eAbsolute,
				m_rule_v=EPositioning.eCenter
			}, false);
		}
	}
}
