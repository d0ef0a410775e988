/*
 * Defines a 20 by 20 chat report button on the sound button base, whose look is a set of bitmaps
 * keyed by state strings. The constructor sets the frame, and createChildren lets the base build
 * its parts before decorateMe attaches the down, up, over and disabled images.
 */
using UnityEngine;
using UGUI;

namespace GameUI
{
	public class UGUI_ButtonChatReport : UGUI_SoundButton
	{
		/// <summary>
		/// The starting frame is 100,100 with a 20 by 20 size, the same size as every bitmap
		/// rectangle added in decorateMe.
		/// </summary>
		public UGUI_ButtonChatReport
			()
		{
			this.x = 100f;
			this.y = 100f;
			this.width = 20f;
			this.height = 20f;
		}
		
		/// <summary>
		/// The base setup runs first, and the state images are added only after it.
		/// </summary>
		public override void createChildren ()
		{
			base.createChildren ();
			this.decorateMe ();
		}
		
		/// <summary>
		/// Adds one bitmap per state string. "down" and "up" share the normal texture, while "over"
		/// and "disabled" each get their own. Every image is pinned at 0,0 by absolute rules, so it
		/// covers the whole 20 by 20 frame.
		/// </summary>
		private void decorateMe ()
		{
			this.addDisplayElement (new UGUI_DisplayElementBitmap
			{
				m_state = "down",
				icon_data = UGUI_Manager.layout_manager.m_textures_manager.get ("GUI_Elements/chat/chat_report_button"),
				m_rectangle = new Rect (0f, 0f, 20f, 20f),
				m_rule_h = UGUI_Component.EPositioning.eAbsolute,
				m_rule_v = UGUI_Component.EPositioning.eAbsolute
			}, false);
			this.addDisplayElement (new UGUI_DisplayElementBitmap
			{
				m_state = "up",
				icon_data = UGUI_Manager.layout_manager.m_textures_manager.get ("GUI_Elements/chat/chat_report_button"),
				m_rectangle = new Rect (0f, 0f, 20f, 20f),
				m_rule_h = UGUI_Component.EPositioning.eAbsolute,
				m_rule_v = UGUI_Component.EPositioning.eAbsolute
			}, false);
			this.addDisplayElement (new UGUI_DisplayElementBitmap
			{
				m_state = "over",
				icon_data = UGUI_Manager.layout_manager.m_textures_manager.get ("GUI_Elements/chat/chat_report_button_hover"),
				m_rectangle = new Rect (0f, 0f, 20f, 20f),
				m_rule_h = UGUI_Component.EPositioning.eAbsolute,
				m_rule_v = UGUI_Component.EPositioning.eAbsolute
			}, false);
			this.addDisplayElement (new UGUI_DisplayElementBitmap
			{
				m_state = "disabled",
				icon_data = UGUI_Manager.layout_manager.m_textures_manager.get ("GUI_Elements/chat/chat_report_button_disabled"),
				m_rectangle = new Rect (0f, 0f, 20f, 20f),
				m_rule_h = UGUI_Component.EPositioning.eAbsolute,
				m_rule_v = UGUI_Component.EPositioning.eAbsolute
			}, false);
		}
	}
}
