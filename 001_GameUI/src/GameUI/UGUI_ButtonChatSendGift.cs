/*
 * Defines a 20 by 20 chat send-gift button on the sound button base, with its state bitmaps added
 * after the base children are created. Unlike the other chat buttons here, its images are 18 wide
 * and centered rather than pinned at the corner.
 */
using UnityEngine;
using UGUI;

namespace GameUI
{
	public class UGUI_ButtonChatSendGift : UGUI_SoundButton
	{
		/// <summary>
		/// The 20 by 20 frame is slightly wider than the 18 wide images added in decorateMe.
		/// </summary>
		public UGUI_ButtonChatSendGift
			()
		{
			this.x = 100f;
			this.y = 100f;
			this.width = 20f;
			this.height = 20f;
		}
		
		public override void createChildren ()
		{
			base.createChildren ();
			this.decorateMe ();
		}
		
		/// <summary>
		/// All three states use the same texture, so the image does not change on press or hover,
		/// and no element is registered for "disabled". An 18 wide image centered in the 20 wide
		/// frame leaves (20 - 18) / 2 = 1 pixel on each side.
		/// </summary>
		private void decorateMe ()
		{
			this.addDisplayElement (new UGUI_DisplayElementBitmap
			{
				m_state = "down",
				icon_data = UGUI_Manager.layout_manager.m_textures_manager.get ("GUI_Elements/chat/chat_send_gift_button"),
				m_rectangle = new Rect (0f, 0f, 18f, 20f),
				m_rule_h = UGUI_Component.EPositioning.eCenter,
				m_rule_v = UGUI_Component.EPositioning.eCenter
			}, false);
			this.addDisplayElement (new UGUI_DisplayElementBitmap
			{
				m_state = "up",
				icon_data = UGUI_Manager.layout_manager.m_textures_manager.get ("GUI_Elements/chat/chat_send_gift_button"),
				m_rectangle = new Rect (0f, 0f, 18f, 20f),
				m_rule_h = UGUI_Component.EPositioning.eCenter,
				m_rule_v = UGUI_Component.EPositioning.eCenter
			}, false);
			this.addDisplayElement (new UGUI_DisplayElementBitmap
			{
				m_state = "over",
				icon_data = UGUI_Manager.layout_manager.m_textures_manager.get ("GUI_Elements/chat/chat_send_gift_button"),
				m_rectangle = new Rect (0f, 0f, 18f, 20f),
				m_rule_h = UGUI_Component.EPositioning.eCenter,
				m_rule_v = UGUI_Component.EPositioning.eCenter
			}, false);
		}
	}
}
