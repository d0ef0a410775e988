/*
 * Builds a 32 by 32 sound button with no text in the GenUI namespace. decorateMe registers the
 * same info texture three times, under up, down and an empty state name. Each copy fills the full
 * 32 by 32 area, and no over or disabled entry is added.
 */
using UGUI;
using UnityEngine;

namespace GenUI
{
	public class UGUI_ButtonInfo : UGUI_SoundButton
	{
		public UGUI_ButtonInfo() : base()
		{
			x = 0;
			y = 0;
			// The 32 by 32 size equals the rectangle of each bitmap below.
			width = 32;
			height = 32;
		}
		
		public override void createChildren()
		{
			base.createChildren();
			decorateMe();
		}
		
		private void decorateMe()
		{
			base.addDisplayElement(new UGUI_DisplayElementBitmap
			{
			    m_state = "up",
			    icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common/item_info"),
			    m_rectangle = new Rect(0, 0, 32, 32),
			    m_rule_h = UGUI_Component.EPositioning.eAbsolute,
			    m_rule_v = UGUI_Component.EPositioning.eAbsolute
			}, false);
			// The down entry is identical to up, with the same texture and rectangle, so pressing
			// the button does not change the image used.
			base.addDisplayElement(new UGUI_DisplayElementBitmap
			{
			    m_state = "down",
			    icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common/item_info"),
			    m_rectangle = new Rect(0, 0, 32, 32),
			    m_rule_h = UGUI_Component.EPositioning.eAbsolute,
			    m_rule_v = UGUI_Component.EPositioning.eAbsolute
			}, false);
			// A third copy is registered under an empty state name rather than under one of the
			// named states.
			base.addDisplayElement(new UGUI_DisplayElementBitmap
			{
			    m_state = string.Empty,
			    icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common/item_info"),
			    m_rectangle = new Rect(0, 0, 32, 32),
			    m_rule_h = UGUI_Component.EPositioning.eAbsolute,
			    m_rule_v = UGUI_Component.EPositioning.eAbsolute
			}, false);
		}
	}
}
