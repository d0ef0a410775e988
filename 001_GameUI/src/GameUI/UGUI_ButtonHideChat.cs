/*
 * Defines a 30 by 28 button for the chat top bar on the sound button base, drawn with state
 * bitmaps of the "hide" texture family. The constructor sets the frame, and createChildren builds
 * the base parts before decorateMe registers images for down, up, over and disabled.
 */
using UnityEngine;
using UGUI;

namespace GameUI
{
	public class UGUI_ButtonHideChat : UGUI_SoundButton
	{
		/// <summary>
		/// The 30 by 28 size matches every bitmap rectangle in decorateMe, so each image fills the
		/// button exactly.
		/// </summary>
		public UGUI_ButtonHideChat
			()
		{
			this.x = 100f;
			this.y = 100f;
			this.width = 30f;
			this.height = 28f;
		}
		
		/// <summary>
		/// The base children are created first, and then the state images are layered on.
		/// </summary>
		public override void createChildren ()
		{
			base.createChildren ();
			this.decorateMe ();
		}
		
		/// <summary>
		/// "down" and "over" have their own textures, while "up" and "disabled" reuse the plain
		/// hide texture. As a result, a disabled button looks the same as an idle one. All images
		/// sit at 0,0 with absolute rules.
		/// </summary>
		private void decorateMe ()
		{
			this.addDisplayElement (new UGUI_DisplayElementBitmap
			{
				m_state = "down",
				icon_data = UGUI_Manager.layout_manager.m_textures_manager.get ("GUI_Elements/chat/chat_topbar_hide_button_down"),
				m_rectangle = new Rect (0f, 0f, 30f, 28f),
				m_rule_h = UGUI_Component.EPositioning.eAbsolute,
				m_rule_v = UGUI_Component.EPositioning.eAbsolute
			}, false);
			this.addDisplayElement (new UGUI_DisplayElementBitmap
			{
				m_state = "up",
				icon_data = UGUI_Manager.layout_manager.m_textures_manager.get ("GUI_Elements/chat/chat_topbar_hide_button"),
				m_rectangle = new Rect (0f, 0f, 30f, 28f),
				m_rule_h = UGUI_Component.EPositioning.eAbsolute,
				m_rule_v = UGUI_Component.EPositioning.eAbsolute
			}, false);
			this.addDisplayElement (new UGUI_DisplayElementBitmap
			{
				m_state = "over",
				icon_data = UGUI_Manager.layout_manager.m_textures_manager.get ("GUI_Elements/chat/chat_topbar_hide_button_hover"),
				m_rectangle = new Rect (0f, 0f, 30f, 28f),
				m_rule_h = UGUI_Component.EPositioning.eAbsolute,
				m_rule_v = UGUI_Component.EPositioning.eAbsolute
			}, false);
			this.addDisplayElement (new UGUI_DisplayElementBitmap
			{
				m_state = "disabled",
				icon_data = UGUI_Manager.layout_manager.m_textures_manager.get ("GUI_Elements/chat/chat_topbar_hide_button"),
				m_rectangle = new Rect (0f, 0f, 30f, 28f),
				m_rule_h = UGUI_Component.EPositioning.eAbsolute,
				m_rule_v = UGUI_Component.EPositioning.eAbsolute
			}, false);
		}
	}
}
