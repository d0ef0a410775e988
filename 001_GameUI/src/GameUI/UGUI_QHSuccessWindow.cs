/*
 * Assembles a 900 by 465 success window from prebuilt sections. Each section is placed by a
 * top-anchored, horizontally centered rule: the success title at offset 0, the shared middle
 * section at 105, and the rewards section at 310. Its layout matches UGUI_QHFailedWindow, which
 * uses a failure title and adds a helper section at the same 310 offset.
 */
namespace GameUI
{
	using UGUI;
	using Model;
	using UnityEngine;
	
	// UGUI_Window
	public class UGUI_QHSuccessWindow : UGUI_RelativeLayout
	{
		public UGUI_QuestHuntSucceedTitle m_layout_top;
		public UGUI_QuestHuntFinishedMiddle m_layout_middle;
		public UGUI_QuestHuntFinishedBottomRewards m_layout_bottom;
		
		public UGUI_QHSuccessWindow()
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
			
			this.m_layout_top = new UGUI_QuestHuntSucceedTitle();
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
		}

		private void decorateMe()
		{
		}
	}
}
