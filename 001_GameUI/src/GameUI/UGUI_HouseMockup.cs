/*
 * Builds a full-size placeholder screen: a wood background tiled in both directions and one 200 by
 * 200 "MAP" button centered on it. The button is public so a subclass can attach a click handler
 * after createChildren.
 */
using Model;
using UGUI;
using UnityEngine;

namespace GameUI
{
	public class UGUI_HouseMockup : UGUI_RelativeLayout
	{
		public UGUI_ButtonGreenResizable m_button_show_map;

		public UGUI_HouseMockup()
		{
			this.x = 0f;
			this.y = 0f;
			this.percent_width = 100f;
			this.percent_height = 100f;
		}

		public override void createChildren()
		{
			base.createChildren();
			// The background is added before the button, after the base children exist.
			this.decorateMe();
			this.m_button_show_map = new UGUI_ButtonGreenResizable();
			this.addChild(this.m_button_show_map);
			this.m_button_show_map.width = 200f;
			this.m_button_show_map.height = 200f;
			this.m_button_show_map.text = "MAP";
			this.m_button_show_map.text_horizontal_alignment = UGUI_Component.EPositioning.eCenter;
			this.addRule(this.m_button_show_map, new UGUI_RelativeLayout.RuleDescription
			{
				h_rule = UGUI_Component.EPositioning.eCenter,
				v_rule = UGUI_Component.EPositioning.eCenter,
				h_param = 0f,
				v_param = 0f
			});
		}

		private void decorateMe()
		{
			// Percentage size modes with tiling let the 512 by 512 bitmap repeat across whatever
			// area the layout covers.
			this.addDisplayElement(new UGUI_DisplayElementResizableBitmap
			{
				m_state = string.Empty,
				icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/mapa/world_map_wood_bg"),
				m_rectangle = new Rect(0f, 0f, 512f, 512f),
				m_rule_h = UGUI_Component.EPositioning.eCenter,
				m_rule_v = UGUI_Component.EPositioning.eCenter,
				m_width_mode = UGUI_Component.ESizeMode.ePercentage,
				m_height_mode = UGUI_Component.ESizeMode.ePercentage,
				horizontal_tiling = true,
				vertical_tiling = true
			}, false);
		}
	}
}
