/*
 * Builds a 233 by 46 strip with a background bitmap and a single skip button near its lower left
 * corner. The button label is read through Model.Common.GetText. The button is exposed as a public
 * field and gets no click handler here.
 */
using UGUI;
using SimpleGraphics;
using UnityEngine;
using Model;

namespace GameUI
{
	public class UGUI_Skip : UGUI_RelativeLayout
	{
		public UGUI_SoundButton m_button;
		
		
		
		
		public UGUI_Skip ()
		{
			width = 233f;
			// Matches the absolute 233 by 46 background rectangle added in decorateMe, which does
			// not follow later size changes.
			height = 46f;
		}
		
		public override void createChildren ()
		{
			base.createChildren ();
			
			decorateMe ();
			
			m_button = new UGUI_SoundButton ();
			addChild (m_button);
			m_button.m_name = "m_button";
			m_button.width = 92f;
			m_button.height = 28f;
			m_button.text = Model.Common.GetText ("buttton.skip");
			m_button.text_horizontal_alignment = UGUI_Component.EPositioning.eCenter;
			m_button.rich_text = false;
			m_button.font_name = "bebasneue";
			m_button.font_size = 20;
			m_button.font_style = FontStyle.Normal;
			m_button.content_color = new Color32 (255, 255, 255, 255);
			m_button.show_text_shadow = true;
			m_button.shadow_color = new Color32 (0, 0, 0, 255);
			m_button.shadow_offset = new Vector2 (0f, -1f);
			m_button.show_text_outline = false;
			// Three bitmaps, one per state name (empty, over, down), all at the button's own 92 by
			// 28 size.
			m_button.addDisplayElement (new UGUI_DisplayElementBitmap () {m_state = "", icon_data = UGUI_Manager.layout_manager.m_textures_manager.get ("GUI_Elements/common_new/skip_button"), m_rectangle = new Rect (0f, 0f, 92f, 28f), m_rule_h = UGUI_Component.EPositioning.eAbsolute, m_rule_v = UGUI_Component.EPositioning.eAbsolute}, false);
			m_button.addDisplayElement (new UGUI_DisplayElementBitmap () {m_state = "over", icon_data = UGUI_Manager.layout_manager.m_textures_manager.get ("GUI_Elements/common_new/skip_button_hover"), m_rectangle = new Rect (0f, 0f, 92f, 28f), m_rule_h = UGUI_Component.EPositioning.eAbsolute, m_rule_v = UGUI_Component.EPositioning.eAbsolute}, false);
			m_button.addDisplayElement (new UGUI_DisplayElementBitmap () {m_state = "down", icon_data = UGUI_Manager.layout_manager.m_textures_manager.get ("GUI_Elements/common_new/skip_button_down"), m_rectangle = new Rect (0f, 0f, 92f, 28f), m_rule_h = UGUI_Component.EPositioning.eAbsolute, m_rule_v = UGUI_Component.EPositioning.eAbsolute}, false);
			// Placed 6 in from the left and 6 up from the bottom. The button spans 6 to 98 across,
			// and with its 28 height it leaves 46 − 6 − 28 = 12 above it.
			addRule (m_button, new RuleDescription () {h_rule = UGUI_Component.EPositioning.eLeft, v_rule = UGUI_Component.EPositioning.eBottom, h_param = 6f, v_param = -6f});
		}
		
		private void decorateMe ()
		{
			addDisplayElement (new UGUI_DisplayElementBitmap () {m_state = "", icon_data = UGUI_Manager.layout_manager.m_textures_manager.get ("GUI_Elements/common_new/skip_button_bg"), m_rectangle = new Rect (0f, 0f, 233f, 46f), m_rule_h = UGUI_Component.EPositioning.eAbsolute, m_rule_v = UGUI_Component.EPositioning.eAbsolute}, false);
		}
		
	}
}
