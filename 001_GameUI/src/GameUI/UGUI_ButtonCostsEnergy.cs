/*
 * Wraps a green medium button and an energy-cost label in a relative layout that takes its size
 * from the button. The button sits at 0,0 and has a wide right padding. That space holds an energy
 * icon drawn inside the button and the cost label, which is anchored to the layout's bottom-right
 * corner. A resize listener on the button copies its width and height onto the layout, so the
 * wrap-sized layout always matches the button.
 */
using Model;
using UGUI;
using UnityEngine;

namespace GameUI
{
	public class UGUI_ButtonCostsEnergy : UGUI_RelativeLayout
	{

		public UGUI_ButtonGreenMedium           m_button;
		public UGUI_Label                       m_energy_cost;


		public UGUI_ButtonCostsEnergy()
		{
			width_mode = ESizeMode.eWrap;
			height_mode = ESizeMode.eWrap;
		}

		public override void createChildren()
		{
			base.createChildren();
			decorateMe();


			m_button = new UGUI_ButtonGreenMedium();
			addChild(m_button);
			m_button.m_name = "m_button";
			m_button.width_mode = ESizeMode.eWrap;
			m_button.height_mode = ESizeMode.eWrap;
			m_button.zet_order = 0;
			m_button.padding_left = 30f;
			// The right padding of 80, against 30 on the left, keeps the left-aligned caption
			// clear of the right end, where the icon and the cost digit are drawn.
			m_button.padding_right = 80f;
			m_button.padding_top = 5;
			m_button.padding_bottom = 8;
			m_button.text = "Wykonaj zadanie";
			m_button.text_horizontal_alignment = EPositioning.eLeft;
			m_button.rich_text = false;
			m_button.font_name = "arial_bold";
			m_button.font_size = 26;
			m_button.font_style = FontStyle.Normal;
			m_button.content_color = new Color32(255, 255, 255, 255);
			m_button.show_text_shadow = true;
			m_button.shadow_color = new Color32(0, 0, 0, 127);
			m_button.shadow_offset = new Vector2(1, 1);
			m_button.show_text_outline = false;
			// The 28 by 28 icon is anchored to the button's right edge with a -12 horizontal
			// offset and is centered vertically with a -2 adjustment.
			m_button.addDisplayElement(new UGUI_DisplayElementResizableBitmap
				{
					m_state          = string.Empty,
					icon_data        = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common/energy_cost"),
					m_rectangle      = new Rect(-12, -2, 28, 28),
					m_rule_h         = EPositioning.eRight,
					m_rule_v         = EPositioning.eCenter,
					m_width_mode     = ESizeMode.eExplicit,
					m_height_mode    = ESizeMode.eExplicit,
					horizontal_tiling= false,
					vertical_tiling  = false
				});
			addRule(m_button, new UGUI_RelativeLayout.RuleDescription
				{
					h_rule = EPositioning.eAbsolute,
					v_rule = EPositioning.eAbsolute,
					h_param = 0,
					v_param = 0
				});

			m_energy_cost = new UGUI_Label();
			addChild(m_energy_cost);
			m_energy_cost.m_name = "m_energy_cost";
			m_energy_cost.width_mode = ESizeMode.eWrap;
			m_energy_cost.height_mode = ESizeMode.eWrap;
			m_energy_cost.padding_left = 0f;
			// The label's right padding of 31 keeps its text to the left of the 28-wide icon,
			// since both the label and the icon use a -12 offset from the right.
			m_energy_cost.padding_right = 31f;
			m_energy_cost.padding_top = 0;
			m_energy_cost.padding_bottom = 0;
			// The label starts as 2. It is a public field, so the displayed cost can be changed
			// after createChildren.
			m_energy_cost.text = "2";
			m_energy_cost.text_horizontal_alignment = EPositioning.eCenter;
			m_energy_cost.rich_text = false;
			m_energy_cost.font_name = "arial_bold";
			m_energy_cost.font_size = 26;
			m_energy_cost.font_style = FontStyle.Normal;
			m_energy_cost.content_color = new Color32(255, 255, 255, 255);
			m_energy_cost.show_text_shadow = true;
			m_energy_cost.shadow_color = new Color32(0, 0, 0, 127);
			m_energy_cost.shadow_offset = new Vector2(1, 1);
			m_energy_cost.show_text_outline = false;
			addRule(m_energy_cost, new UGUI_RelativeLayout.RuleDescription { h_rule = EPositioning.eRight, v_rule = EPositioning.eBottom, h_param = -12, v_param = -8});

			// Each time the button resizes, its new width and height are copied onto this layout.
			// stop_propagation keeps that resize event from travelling any further.
			m_button.addEventListener(
				UGUI_Event.EType.eResize,
				(ev) =>
				{
					ev.stop_propagation = true;
					width = m_button.width;
					height = m_button.height;
				});
		}

		private void decorateMe()
		{

		}
	}
}
