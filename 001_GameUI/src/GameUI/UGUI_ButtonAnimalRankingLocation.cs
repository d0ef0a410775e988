/*
 * Builds a 23 by 24 numbered marker from two icons and a number label. One icon uses the
 * location_number texture and the other uses location_number_active. All three children are
 * centred with zero offsets, so they share one centre point. Nothing here hides either icon, so
 * both are present after createChildren. createChildren runs the base class first and then adds
 * the children, and the public fields stay null until it runs.
 */
using UnityEngine;

namespace GameUI
{
	public class UGUI_ButtonAnimalRankingLocation : UGUI.UGUI_RelativeLayout
	{
		public UGUI.UGUI_Icon m_icon_off;
		public UGUI.UGUI_Icon m_icon_on;
		public UGUI.UGUI_Label m_label_number;
		
		public UGUI_ButtonAnimalRankingLocation()
		{
			x = 100f;
			y = 100f;
			width = 23f;
			height = 24f;
		}
		
		
		public override void createChildren()
		{
			base.createChildren();
			decorateMe();
			
			m_icon_off = new UGUI.UGUI_Icon();
			addChild(m_icon_off);
			m_icon_off.m_name = "m_icon_off";
			// Wrap sizing combined with eOriginal mode ties the icon's size to its texture rather
			// than to the 23 by 24 set in the constructor.
			m_icon_off.width_mode = UGUI.UGUI_Component.ESizeMode.eWrap;
			m_icon_off.height_mode = UGUI.UGUI_Component.ESizeMode.eWrap;
			m_icon_off.icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/location_number");
			m_icon_off.mode = UGUI.UGUI_Icon.EMode.eOriginal;
			
			addRule(m_icon_off, new UGUI.UGUI_RelativeLayout.RuleDescription(){h_rule = UGUI.UGUI_Component.EPositioning.eCenter, v_rule = UGUI.UGUI_Component.EPositioning.eCenter, h_param = 0f, v_param = 0f});
			
			m_icon_on = new UGUI.UGUI_Icon();
			// This icon is added after m_icon_off, and neither icon sets zet_order.
			addChild(m_icon_on);
			m_icon_on.m_name = "m_icon_on";
			m_icon_on.width_mode = UGUI.UGUI_Component.ESizeMode.eWrap;
			m_icon_on.height_mode = UGUI.UGUI_Component.ESizeMode.eWrap;
			m_icon_on.icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/location_number_active");
			m_icon_on.mode = UGUI.UGUI_Icon.EMode.eOriginal;
			
			addRule(m_icon_on, new UGUI.UGUI_RelativeLayout.RuleDescription(){h_rule = UGUI.UGUI_Component.EPositioning.eCenter, v_rule = UGUI.UGUI_Component.EPositioning.eCenter, h_param = 0f, v_param = 0f});
			
			m_label_number = new UGUI.UGUI_Label();
			addChild(m_label_number);
			m_label_number.m_name = "m_label_number";
			m_label_number.x = 100f;
			m_label_number.y = 100f;
			m_label_number.width_mode = UGUI.UGUI_Component.ESizeMode.eWrap;
			m_label_number.height_mode = UGUI.UGUI_Component.ESizeMode.eWrap;
			// zet_order 10 orders the number above both icons, which keep the default order.
			m_label_number.zet_order = 10;
			m_label_number.padding_left = 0f;
			// A 1-pixel right padding with none on the left makes the wrapped label one pixel
			// wider on the right. Once the label is centred, that shifts the text half a pixel to
			// the left.
			m_label_number.padding_right = 1f;
			m_label_number.padding_top = 0f;
			m_label_number.padding_bottom = 0f;
			m_label_number.text = "1";
			m_label_number.text_horizontal_alignment = UGUI.UGUI_Component.EPositioning.eCenter;
			m_label_number.rich_text = false;
			m_label_number.font_name = "bebasneue";
			m_label_number.font_size = 16;
			m_label_number.font_style = FontStyle.Normal;
			// Black text is drawn over the marker textures.
			m_label_number.content_color = new Color32(0, 0, 0, 255);
			m_label_number.show_text_shadow = false;
			m_label_number.shadow_color = new Color32(0, 0, 0, 255);
			m_label_number.shadow_offset = new UnityEngine.Vector2(0f, 0f);
			m_label_number.show_text_outline = false;
			
			addRule(m_label_number, new UGUI.UGUI_RelativeLayout.RuleDescription(){h_rule = UGUI.UGUI_Component.EPositioning.eCenter, v_rule = UGUI.UGUI_Component.EPositioning.eCenter, h_param = 0f, v_param = 0f});
		}
		
		
		private void decorateMe()
		{
		}
	}
}
