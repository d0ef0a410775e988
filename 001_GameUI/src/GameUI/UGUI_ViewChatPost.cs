using UGUI;
using UnityEngine;

namespace GameUI
{
	/// <summary>
	/// One post in the chat: the author's name (a click on it asks the chat widget to show the
	/// author's profile), the text, a report button and, on other players' posts, a send-gift
	/// button.
	/// </summary>
	public class UGUI_ViewChatPost : UGUI_VBox
	{
		public bool m_show_send_gift_btn;

		public UGUI_HBox m_header;
		public UGUI_Label m_label_author;
		public UGUI_ButtonChatReport m_report_btn;
		public UGUI_ButtonChatSendGift m_send_gift_btn;
		public UGUI_Label m_label_payload;

		private Chat.ChatPost m_chatPost;
		private bool m_dirtyPost;

		public UGUI_ViewChatPost() : base()
		{
			this.width = 245f;
			this.height_mode = UGUI_Component.ESizeMode.eWrap;
			this.gaps = 2f;
			this.auto_layout = UGUI_Component.EPositioning.eLeft;
		}

		public Chat.ChatPost chatPost
		{
			get { return m_chatPost; }
			set
			{
				m_chatPost = value;
				m_dirtyPost = true;
				invalidateProperties();
			}
		}

		public override void createChildren()
		{
			base.createChildren();

			this.m_header = new UGUI_HBox();
			this.addChild(this.m_header);
			this.m_header.m_name = "m_header";
			this.m_header.width_mode = UGUI_Component.ESizeMode.eWrap;
			this.m_header.height_mode = UGUI_Component.ESizeMode.eWrap;
			this.m_header.gaps = 5f;
			this.addWeight(this.m_header, 0);

			this.m_label_author = new UGUI_Label();
			this.m_header.addChild(this.m_label_author);
			this.m_label_author.m_name = "m_label_author";
			this.m_label_author.width_mode = UGUI_Component.ESizeMode.eWrap;
			this.m_label_author.height_mode = UGUI_Component.ESizeMode.eWrap;
			this.m_label_author.rich_text = false;
			this.m_label_author.font_size = 14;
			this.m_label_author.font_style = FontStyle.Bold;
			this.m_label_author.mouse_opaque = true;
			this.m_label_author.generate_click = true;
			this.m_label_author.addEventListener(UGUI_Event.EType.eClick, onClickAuthor);
			this.m_header.addWeight(this.m_label_author, 0);

			this.m_report_btn = new UGUI_ButtonChatReport();
			this.m_header.addChild(this.m_report_btn);
			this.m_report_btn.m_name = "m_report_btn";
			this.m_report_btn.addEventListener(UGUI_Event.EType.eClick, onClickReport);
			this.m_header.addWeight(this.m_report_btn, 1);

			this.m_send_gift_btn = new UGUI_ButtonChatSendGift();
			this.m_header.addChild(this.m_send_gift_btn);
			this.m_send_gift_btn.m_name = "m_send_gift_btn";
			this.m_send_gift_btn.addEventListener(UGUI_Event.EType.eClick, onClickSendGift);
			this.m_header.addWeight(this.m_send_gift_btn, 2);

			this.m_label_payload = new UGUI_Label();
			this.addChild(this.m_label_payload);
			this.m_label_payload.m_name = "m_label_payload";
			this.m_label_payload.percent_width = 100f;
			this.m_label_payload.height_mode = UGUI_Component.ESizeMode.eWrap;
			this.m_label_payload.text_horizontal_alignment = UGUI_Component.EPositioning.eLeft;
			this.m_label_payload.rich_text = false;
			this.m_label_payload.clip_text = false;
			this.m_label_payload.max_lines = 0;
			this.m_label_payload.font_size = 14;
			this.addWeight(this.m_label_payload, 1);

			m_dirtyPost = true;
			invalidateProperties();
		}

		public override void commitProperties()
		{
			base.commitProperties();

			if (m_dirtyPost && m_label_payload != null)
			{
				m_dirtyPost = false;
				m_send_gift_btn.visible = m_show_send_gift_btn;
				if (m_chatPost != null)
				{
					m_label_author.text = m_chatPost.player.Username;
					m_label_payload.text = m_chatPost.payload;
				}
			}
		}

		private void onClickAuthor(UGUI_Event ugui_event)
		{
			if (m_chatPost != null && UGUI_ViewChatWidget.Get.showPlayerProfile != null)
			{
				UGUI_ViewChatWidget.Get.showPlayerProfile(m_chatPost.player.PortalId);
			}
		}

		private void onClickReport(UGUI_Event ugui_event)
		{
			if (m_chatPost != null)
			{
				m_chatPost.report();
				m_report_btn.enabled = false;
			}
		}

		private void onClickSendGift(UGUI_Event ugui_event)
		{
			if (m_chatPost != null && UGUI_ViewChatWidget.Get.showSendGiftToPlayer != null)
			{
				UGUI_ViewChatWidget.Get.showSendGiftToPlayer(m_chatPost.player);
			}
		}
	}
}
