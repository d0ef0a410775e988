/*
 * Builds a 444 by 122 relative-layout panel from three children: a UGUI_DelayedIcon sized to fill
 * the panel, a name label drawn over a 3x3 background bitmap, and a horizontal box for buttons
 * anchored near the bottom-right corner. The constructor sets only position and size.
 * createChildren runs the base class's createChildren first and then creates every child. Each
 * child is passed to addChild before its properties and its addRule positioning rule are set. The
 * public fields hold null until createChildren has run.
 */
using UnityEngine;

namespace GameUI
{
	public class UGUI_AnimalRankingLocation : UGUI.UGUI_RelativeLayout
	{
		public UGUI_DelayedIcon m_icon_location;
		public UGUI.UGUI_Label m_label_name;
		public UGUI.UGUI_HBox m_hbox_buttons;
		
		public UGUI_AnimalRankingLocation()
		{
			x = 100f;
			y = 100f;
			width = 444f;
			height = 122f;
		}
		
		
		public override void createChildren()
		{
			base.createChildren();
			decorateMe();
			
			m_icon_location = new UGUI_DelayedIcon();
			addChild(m_icon_location);
			m_icon_location.m_name = "m_icon_location";
			// Percent sizes of 100, with a centred rule and zero offsets, make the icon cover the
			// whole panel.
			m_icon_location.percent_width = 100f;
			m_icon_location.percent_height = 100f;
			
			addRule(m_icon_location, new UGUI.UGUI_RelativeLayout.RuleDescription(){h_rule = UGUI.UGUI_Component.EPositioning.eCenter, v_rule = UGUI.UGUI_Component.EPositioning.eCenter, h_param = 0f, v_param = 0f});
			
			m_label_name = new UGUI.UGUI_Label();
			addChild(m_label_name);
			m_label_name.m_name = "m_label_name";
			m_label_name.width_mode = UGUI.UGUI_Component.ESizeMode.eWrap;
			m_label_name.height_mode = UGUI.UGUI_Component.ESizeMode.eWrap;
			m_label_name.min_width = 50f;
			m_label_name.min_height = 30f;
			// The label and the button box both use zet_order 10, while the full-size icon keeps
			// its default order.
			m_label_name.zet_order = 10;
			m_label_name.padding_left = 15f;
			m_label_name.padding_right = 15f;
			m_label_name.padding_top = 1f;
			m_label_name.padding_bottom = 0f;
			m_label_name.text = "POLSKIE TATRY";
			m_label_name.text_horizontal_alignment = UGUI.UGUI_Component.EPositioning.eCenter;
			m_label_name.rich_text = false;
			m_label_name.font_name = "bebasneue";
			m_label_name.font_size = 18;
			m_label_name.font_style = FontStyle.Normal;
			m_label_name.content_color = new Color32(255, 255, 255, 255);
			m_label_name.show_text_shadow = false;
			m_label_name.shadow_color = new Color32(0, 0, 0, 255);
			m_label_name.shadow_offset = new UnityEngine.Vector2(0f, 0f);
			m_label_name.show_text_outline = false;
			// The background has fixed 5-pixel borders on each side. Its width is in percentage
			// mode and its height is explicit, so it can follow the wrapped label's width while
			// staying at the 26-pixel height given in its rectangle.
			m_label_name.addDisplayElement(new UGUI.UGUI_DisplayElement3x3Bitmap(){m_state = string.Empty, icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/location_name_bg"), m_rectangle = new Rect(0f, 0f, 144f, 26f), m_rule_h = UGUI.UGUI_Component.EPositioning.eCenter, m_rule_v = UGUI.UGUI_Component.EPositioning.eCenter, const_left = 5f, const_right = 5f, const_top = 5f, const_bottom = 5f, m_width_mode = UGUI.UGUI_Component.ESizeMode.ePercentage, m_height_mode = UGUI.UGUI_Component.ESizeMode.eExplicit, horizontal_tiling = false, vertical_tiling = false}, false);
			// The label is anchored to the right with a 1-pixel offset and placed 47 percent from
			// the top. For the 122-pixel panel, 47 percent is about 57 pixels down.
			addRule(m_label_name, new UGUI.UGUI_RelativeLayout.RuleDescription(){h_rule = UGUI.UGUI_Component.EPositioning.eRight, v_rule = UGUI.UGUI_Component.EPositioning.ePercentTop, h_param = 1f, v_param = 47f});
			
			m_hbox_buttons = new UGUI.UGUI_HBox();
			addChild(m_hbox_buttons);
			m_hbox_buttons.m_name = "m_hbox_buttons";
			m_hbox_buttons.width_mode = UGUI.UGUI_Component.ESizeMode.eWrap;
			m_hbox_buttons.height_mode = UGUI.UGUI_Component.ESizeMode.eWrap;
			m_hbox_buttons.min_width = 22f;
			m_hbox_buttons.min_height = 22f;
			m_hbox_buttons.zet_order = 10;
			m_hbox_buttons.gaps = 5f;
			m_hbox_buttons.auto_layout = UGUI.UGUI_Component.EPositioning.eCenter;
			
			// Negative offsets of -6 and -8 pull the box in from the bottom-right corner. Because
			// the box wraps its content with a 22 by 22 minimum, it keeps that size until buttons
			// are added, and added buttons are spaced 5 apart.
			addRule(m_hbox_buttons, new UGUI.UGUI_RelativeLayout.RuleDescription(){h_rule = UGUI.UGUI_Component.EPositioning.eRight, v_rule = UGUI.UGUI_Component.EPositioning.eBottom, h_param = -6f, v_param = -8f});
		}
		
		
		private void decorateMe()
		{
		}
	}
}
