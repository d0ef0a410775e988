using UGUI;
using UnityEngine;

namespace GameUI
{
	/// <summary>
	/// Layout of the chat panel, 300 wide: the header with the two channel tabs and the hide
	/// button, the content with the posts (scrolled, newest at the bottom), the input line and
	/// the send button, and the minimized state with only the show button.
	/// </summary>
	public class UGUI_ChatWidget : UGUI_RelativeLayout
	{
		public UGUI_RelativeLayout m_header;
		public UGUI_ViewChatTab m_task1;
		public UGUI_ViewChatTab m_task2;
		public UGUI_ButtonHideChat m_hide_btn;
		public UGUI_RelativeLayout m_content;
		public UGUI_ScrollView m_posts_wrapper;
		public UGUI_TextField m_chat_input;
		public UGUI_ButtonGreenMedium m_send_btn;
		public UGUI_RelativeLayout m_minimized;
		public UGUI_ButtonShowChat m_show_btn;

		public UGUI_ChatWidget() : base()
		{
			this.width = 300f;
			this.height = 400f;
		}

		public override void createChildren()
		{
			base.createChildren();
			decorateMe();

			// header, 30 high, at the top
			this.m_header = new UGUI_RelativeLayout();
			this.addChild(this.m_header);
			this.m_header.m_name = "m_header";
			this.m_header.percent_width = 100f;
			this.m_header.height = 30f;
			this.addRule(this.m_header, new UGUI_RelativeLayout.RuleDescription{
				h_rule = UGUI_Component.EPositioning.eLeft,
				v_rule = UGUI_Component.EPositioning.eTop,
				h_param = 0f,
				v_param = 0f } );

			this.m_task1 = new UGUI_ViewChatTab();
			this.m_header.addChild(this.m_task1);
			this.m_task1.m_name = "m_task1";
			this.m_header.addRule(this.m_task1, new UGUI_RelativeLayout.RuleDescription{
				h_rule = UGUI_Component.EPositioning.eLeft,
				v_rule = UGUI_Component.EPositioning.eTop,
				h_param = 0f,
				v_param = 0f } );

			this.m_task2 = new UGUI_ViewChatTab();
			this.m_header.addChild(this.m_task2);
			this.m_task2.m_name = "m_task2";
			this.m_header.addRule(this.m_task2, new UGUI_RelativeLayout.RuleDescription{
				h_rule = UGUI_Component.EPositioning.eLeft,
				v_rule = UGUI_Component.EPositioning.eTop,
				h_param = 125f,
				v_param = 0f } );

			this.m_hide_btn = new UGUI_ButtonHideChat();
			this.m_header.addChild(this.m_hide_btn);
			this.m_hide_btn.m_name = "m_hide_btn";
			this.m_header.addRule(this.m_hide_btn, new UGUI_RelativeLayout.RuleDescription{
				h_rule = UGUI_Component.EPositioning.eRight,
				v_rule = UGUI_Component.EPositioning.eCenter,
				h_param = 0f,
				v_param = 0f } );

			// content, below the header
			this.m_content = new UGUI_RelativeLayout();
			this.addChild(this.m_content);
			this.m_content.m_name = "m_content";
			this.m_content.percent_width = 100f;
			this.m_content.height = 370f;
			this.m_content.padding_left = 5f;
			this.m_content.padding_right = 5f;
			this.m_content.padding_top = 5f;
			this.m_content.padding_bottom = 5f;
			this.addRule(this.m_content, new UGUI_RelativeLayout.RuleDescription{
				h_rule = UGUI_Component.EPositioning.eLeft,
				v_rule = UGUI_Component.EPositioning.eTop,
				h_param = 0f,
				v_param = 30f } );

			this.m_posts_wrapper = new UGUI_ScrollView();
			this.m_content.addChild(this.m_posts_wrapper);
			this.m_posts_wrapper.m_name = "m_posts_wrapper";
			this.m_posts_wrapper.percent_width = 100f;
			this.m_posts_wrapper.height = 315f;
			this.m_content.addRule(this.m_posts_wrapper, new UGUI_RelativeLayout.RuleDescription{
				h_rule = UGUI_Component.EPositioning.eLeft,
				v_rule = UGUI_Component.EPositioning.eTop,
				h_param = 0f,
				v_param = 0f } );

			this.m_chat_input = new UGUI_TextField();
			this.m_content.addChild(this.m_chat_input);
			// The widget sends on Enter only while the focused control bears this name.
			this.m_chat_input.m_name = "m_chat_input";
			this.m_chat_input.width = 200f;
			this.m_chat_input.height = 30f;
			this.m_content.addRule(this.m_chat_input, new UGUI_RelativeLayout.RuleDescription{
				h_rule = UGUI_Component.EPositioning.eLeft,
				v_rule = UGUI_Component.EPositioning.eBottom,
				h_param = 0f,
				v_param = 0f } );

			this.m_send_btn = new UGUI_ButtonGreenMedium();
			this.m_content.addChild(this.m_send_btn);
			this.m_send_btn.m_name = "m_send_btn";
			this.m_send_btn.width = 80f;
			this.m_send_btn.height = 30f;
			this.m_content.addRule(this.m_send_btn, new UGUI_RelativeLayout.RuleDescription{
				h_rule = UGUI_Component.EPositioning.eRight,
				v_rule = UGUI_Component.EPositioning.eBottom,
				h_param = 0f,
				v_param = 0f } );

			// minimized: the show button alone, at the bottom left
			this.m_minimized = new UGUI_RelativeLayout();
			this.addChild(this.m_minimized);
			this.m_minimized.m_name = "m_minimized";
			this.m_minimized.width_mode = UGUI_Component.ESizeMode.eWrap;
			this.m_minimized.height_mode = UGUI_Component.ESizeMode.eWrap;
			this.addRule(this.m_minimized, new UGUI_RelativeLayout.RuleDescription{
				h_rule = UGUI_Component.EPositioning.eLeft,
				v_rule = UGUI_Component.EPositioning.eBottom,
				h_param = 0f,
				v_param = 0f } );

			this.m_show_btn = new UGUI_ButtonShowChat();
			this.m_minimized.addChild(this.m_show_btn);
			this.m_show_btn.m_name = "m_show_btn";
			this.m_minimized.addRule(this.m_show_btn, new UGUI_RelativeLayout.RuleDescription{
				h_rule = UGUI_Component.EPositioning.eLeft,
				v_rule = UGUI_Component.EPositioning.eTop,
				h_param = 0f,
				v_param = 0f } );
		}

		private void decorateMe()
		{
		}
	}
}
