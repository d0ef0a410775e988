/*
 * Builds a 29 by 29 settings button; after the sound-button base creates its children, decorateMe
 * adds one settings bitmap of the same 29 by 29 size at the origin.
 */
using UGUI;
using UnityEngine;

namespace GameUI
{
	public class UGUI_ButtonSettings : UGUI_SoundButton
	{
		public UGUI_ButtonSettings()
		{
			width = 29f;
			height = 29f;
		}

		public override void createChildren()
		{
			base.createChildren();
			decorateMe();
		}

		private void decorateMe()
		{
			addDisplayElement(new UGUI_DisplayElementBitmap
			{
				m_state = string.Empty,
				icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/hud/settings_button"),
				m_rectangle = new Rect(0f, 0f, 29f, 29f),
				m_rule_h = EPositioning.eAbsolute,
				m_rule_v = EPositioning.eAbsolute
			});
		}
	}
}
