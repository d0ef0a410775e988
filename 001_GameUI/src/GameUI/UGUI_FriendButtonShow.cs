/*
 * Defines the 30x27 show arrow button with one bitmap for each pointer state. createChildren runs
 * the base setup and then decorateMe, which registers the up, down and over images, each covering
 * the whole button.
 */
using UGUI;
using SimpleGraphics;
using UnityEngine;

namespace GameUI
{
	public class UGUI_FriendButtonShow : UGUI_SoundButton
	{
		public UGUI_FriendButtonShow()
		{
			// The 100,100 position is only a starting value; UGUI_FriendsBar also attaches a
			// layout rule to this button inside its tab panel.
			x = 100;
			y = 100;
			width = 30;
			height = 27;
		}

		public override void createChildren()
		{
			base.createChildren();

			decorateMe();
		}

		private void decorateMe()
		{
			addDisplayElement(new UGUI_DisplayElementBitmap() { m_state = "up", icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/friends/friends_arrow_show"), m_rectangle = new Rect(0, 0, 30, 27), m_rule_h = UGUI_Component.EPositioning.eAbsolute, m_rule_v = UGUI_Component.EPositioning.eAbsolute }, false);
			addDisplayElement(new UGUI_DisplayElementBitmap() { m_state = "down", icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/friends/friends_arrow_show_down"), m_rectangle = new Rect(0, 0, 30, 27), m_rule_h = UGUI_Component.EPositioning.eAbsolute, m_rule_v = UGUI_Component.EPositioning.eAbsolute }, false);
			addDisplayElement(new UGUI_DisplayElementBitmap() { m_state = "over", icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/friends/friends_arrow_show_hover"), m_rectangle = new Rect(0, 0, 30, 27), m_rule_h = UGUI_Component.EPositioning.eAbsolute, m_rule_v = UGUI_Component.EPositioning.eAbsolute }, false);
		}
	}
}
