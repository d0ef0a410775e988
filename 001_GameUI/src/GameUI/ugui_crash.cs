/*
 * Shows a full-screen crash overlay: a layout at 100% of its parent's size holding a stretched
 * black background and a crash window. UGUI_WindowCrash centres itself with a rule on its parent
 * when that parent is a relative layout, and this class is one.
 */
using UnityEngine;

namespace GameUI {

public class UGUI_Crash : UGUI.UGUI_RelativeLayout {

public UGUI.UGUI_Component m_background;

public UGUI_WindowCrash m_window_crash;

public UGUI_Crash() {
	percent_width = 100f;
	percent_height = 100f;
}

public override void createChildren() {
	base.createChildren();
	decorateMe();
	m_background = new UGUI.UGUI_Component();
	addChild( m_background );
	m_background.m_name = "m_background";
	m_background.percent_width = 100;
	m_background.percent_height = 100;
	// Percentage width and height modes with a 100x100 rectangle make the black bitmap stretch
	// over the whole overlay.
	m_background.addDisplayElement( new UGUI.UGUI_DisplayElementResizableBitmap {
		m_state = "",
		icon_data = UGUI_Manager.layout_manager.m_textures_manager.get( "GUI_Elements/common/black_rectangle" ),
		m_rectangle = new Rect( 0f, 0f, 100f, 100f ),
		m_rule_h = UGUI.UGUI_Component.EPositioning.eAbsolute,
		m_rule_v = UGUI.UGUI_Component.EPositioning.eAbsolute,
		m_width_mode = UGUI.UGUI_Component.ESizeMode.ePercentage,
		m_height_mode = UGUI.UGUI_Component.ESizeMode.ePercentage,
		horizontal_tiling = false,
		vertical_tiling = false
	}, false );
	m_window_crash = new UGUI_WindowCrash();
	addChild( m_window_crash );
	m_window_crash.m_name = "m_window_crash";
}

private void decorateMe() {
}

} // class UGUI_Crash extends UGUI.UGUI_RelativeLayout
} // namespace
