/*
 * Wraps the ticket next button in a 380x70 relative layout with one stateless 3x3 background
 * bitmap. The button is anchored to the bottom-right corner.
 */
using UnityEngine;
using UGUI;

namespace GameUI{
	#region Class
	public class UGUI_ButtonNextTicketsWrapped : UGUI_RelativeLayout {
		/// <summary>
		/// Null until createChildren creates and adds it.
		/// </summary>
		public UGUI_ViewButtonNextTickets m_button;
		
		public UGUI_ButtonNextTicketsWrapped() {			
			width = 380;
			height = 70;
		}
		
		public override void createChildren() {
			// Always call base class method first
			base.createChildren();			
			decorateMe();
			
			m_button = new UGUI_ViewButtonNextTickets();
			addChild(m_button);
			m_button.m_name = "m_button";
			
			// Offsets of -10 and -3 are measured from the right and bottom anchors.
			addRule(m_button, new UGUI_RelativeLayout.RuleDescription(){h_rule= EPositioning.eRight, v_rule= EPositioning.eBottom, h_param = -10, v_param = -3});
		}
		
		private void decorateMe() {
			UGUI_DisplayElement3x3Bitmap item;			
			item = new UGUI_DisplayElement3x3Bitmap();
			item.m_state = "";
			item.icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/hud_new/hud_down_button_next_bg");
			item.m_rectangle = new Rect(0, 0, 330, 70);
			item.m_rule_h = EPositioning.eAbsolute;
			item.m_rule_v = EPositioning.eAbsolute;
			// Unlike the button skins, this background uses percentage size modes and a 156-pixel
			// left inset against 36 on the right.
			item.const_left = 156;
			item.const_right = 36;
			item.const_top = 16;
			item.const_bottom = 16;
			item.m_width_mode = ESizeMode.ePercentage;
			item.m_height_mode = ESizeMode.ePercentage;
			item.horizontal_tiling = false;
			item.vertical_tiling = false;
			addDisplayElement(item, false);
		}
	}
	#endregion
}
