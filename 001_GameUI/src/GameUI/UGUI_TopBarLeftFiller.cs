/*
 * Provides a strip 45 pixels high whose background is a single 3x3 bitmap from a 47 by 45 source,
 * centred with percentage width so it stretches with the strip. The constructor's x, y and width
 * are starting values; UGUI_MainTopBar places the strip with a layout rule and sets its width in
 * its resize handler.
 */
namespace GameUI {

	public class UGUI_TopBarLeftFiller : UGUI.UGUI_RelativeLayout {
		public UGUI_TopBarLeftFiller() {
			x = 100;
			y = 100;
			width = 100;
			height = 45;
		}

		public override void createChildren() {
			base.createChildren();
			decorateMe();
		}

		void decorateMe() {
			addDisplayElement(new UGUI.UGUI_DisplayElement3x3Bitmap {
				m_state        = string.Empty,
				icon_data      = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/hud_new/hud_up_bar_left_bg"),
				m_rectangle    = new UnityEngine.Rect(0, 0, 47, 45),
				m_rule_h       = UGUI.UGUI_Component.EPositioning.eCenter,
				m_rule_v       = UGUI.UGUI_Component.EPositioning.eCenter,
				const_left     = 2,
				const_right    = 44,
				const_top      = 0,
				const_bottom   = 0,
				m_width_mode   = UGUI.UGUI_Component.ESizeMode.ePercentage,
				m_height_mode  = UGUI.UGUI_Component.ESizeMode.eWrap,
				horizontal_tiling = false,
				vertical_tiling = false
			}, false);
		}
	}
}
