/*
 * Assembles a 900 by 465 failure window from prebuilt sections. Each section is placed by a
 * top-anchored, horizontally centered rule: the failure title at offset 0, the shared middle
 * section at 105, and both the rewards section and a helper section at 310. It matches
 * UGUI_QHSuccessWindow except for the title type and the extra helper section.
 */
namespace GameUI
{
	using UGUI;
	using Model;
	using UnityEngine;
	
	// UGUI_Window
	public class UGUI_QHFailedWindow : UGUI_RelativeLayout
	{
		public UGUI_QuestHuntFailedTitle m_layout_top;
		public UGUI_QuestHuntFinishedMiddle m_layout_middle;
		public UGUI_QuestHuntFinishedBottomRewards m_layout_bottom;
		public UGUI_QuestHuntFinishedBottomHelper m_layout_bottom_help;
		
		public UGUI_QHFailedWindow()
		{
			this.x = 100f;
			this.y = 100f;
			this.width = 900f;
			this.height = 465f;
		}

		public override void createChildren()
		{
			base.createChildren();
			decorateMe();
			
			this.m_layout_top = new UGUI_QuestHuntFailedTitle();
			this.addChild(this.m_layout_top);
			this.m_layout_top.m_name = "m_layout_top";
			this.addRule(this.m_layout_top, new UGUI.UGUI_RelativeLayout.RuleDescription{h_rule=UGUI.UGUI_Component.EPositioning.eCenter, v_rule=UGUI.UGUI_Component.EPositioning.eTop, h_param=0f, v_param=0f});
			
			this.m_layout_middle = new UGUI_QuestHuntFinishedMiddle();
			this.addChild(this.m_layout_middle);
			this.m_layout_middle.m_name = "m_layout_middle";
			this.addRule(this.m_layout_middle, new UGUI.UGUI_RelativeLayout.RuleDescription{h_rule=UGUI.UGUI_Component.EPositioning.eCenter, v_rule=UGUI.UGUI_Component.EPositioning.eTop, h_param=0f, v_param=105f});
			
			this.m_layout_bottom = new UGUI_QuestHuntFinishedBottomRewards();
			this.addChild(this.m_layout_bottom);
			this.m_layout_bottom.m_name = "m_layout_bottom";
			this.addRule(this.m_layout_bottom, new UGUI.UGUI_RelativeLayout.RuleDescription{h_rule=UGUI.UGUI_Component.EPositioning.eCenter, v_rule=UGUI.UGUI_Component.EPositioning.eTop, h_param=0f, v_param=310f});
			
			// This section gets the same 310 offset and centering as m_layout_bottom, so the two
			// sections share one place in the window.
			this.m_layout_bottom_help = new UGUI_QuestHuntFinishedBottomHelper();
			this.addChild(this.m_layout_bottom_help);
			this.m_layout_bottom_help.m_name = "m_layout_bottom_help";
			this.addRule(this.m_layout_bottom_help, new UGUI.UGUI_RelativeLayout.RuleDescription{h_rule=UGUI.UGUI_Component.EPositioning.eCenter, v_rule=UGUI.UGUI_Component.EPositioning.eTop, h_param=0f, v_param=310f});
			
		}

		private void decorateMe()
		{
		}
	}
}
