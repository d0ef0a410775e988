/*
 * Builds a start button that shows a localized caption and, near its bottom-right corner, an
 * energy-cost label with an icon. The outer layout sizes itself to wrap its content. It also
 * copies the inner button's size whenever that button resizes, so the cost label is placed against
 * the button's own edges. Both children are created only in createChildren, so m_button and
 * m_label_energy_cost stay null until the framework calls it.
 */
using UnityEngine;

namespace GameUI {

public class UGUI_ButtonStartFH : UGUI.UGUI_RelativeLayout {

public UGUI_ViewButtonNext m_button;

public UGUI.UGUI_Label m_label_energy_cost;

public UGUI_ButtonStartFH() {
	width_mode = UGUI.UGUI_Component.ESizeMode.eWrap;
	height_mode = UGUI.UGUI_Component.ESizeMode.eWrap;
}

public override void createChildren() {
	base.createChildren();
	decorateMe();
	m_button = new UGUI_ViewButtonNext();
	addChild( m_button );
	m_button.m_name = "m_button";
	m_button.width_mode = UGUI.UGUI_Component.ESizeMode.eWrap;
	m_button.height_mode = UGUI.UGUI_Component.ESizeMode.eWrap;
	m_button.zet_order = 0;
	// The right padding is 80 and the left is 30, which pushes the caption left. This keeps it
	// clear of the right-hand strip where the cost label is anchored by the rule further down.
	m_button.padding_left = 30;
	m_button.padding_right = 80;
	m_button.padding_top = 5;
	m_button.padding_bottom = 8;
	m_button.text = Model.Common.GetText("location.info.button.free.hunt", null);
	m_button.text_horizontal_alignment = UGUI.UGUI_Component.EPositioning.eCenter;
	m_button.rich_text = false;
	m_button.font_name = "bebasneue";
	m_button.font_size = 30;
	m_button.font_style = FontStyle.Normal;
	m_button.content_color = new Color32( 255, 255, 255, 255 );
	m_button.show_text_shadow = true;
	m_button.shadow_color = new Color32( 0, 0, 0, 127 );
	m_button.shadow_offset = new Vector2( 1f, 1f );
	m_button.show_text_outline = false;
	addRule( m_button, new UGUI.UGUI_RelativeLayout.RuleDescription {
		h_rule = UGUI.UGUI_Component.EPositioning.eAbsolute,
		v_rule = UGUI.UGUI_Component.EPositioning.eAbsolute,
		h_param = 0f,
		v_param = 0f
	} );
	m_label_energy_cost = new UGUI.UGUI_Label();
	addChild( m_label_energy_cost );
	m_label_energy_cost.m_name = "m_label_energy_cost";
	m_label_energy_cost.width_mode = UGUI.UGUI_Component.ESizeMode.eWrap;
	m_label_energy_cost.height_mode = UGUI.UGUI_Component.ESizeMode.eWrap;
	m_label_energy_cost.padding_left = 0;
	// The 31px right padding stops the text 31px short of the label's right edge. The 28px-wide
	// icon added below is right-aligned into that space, leaving a gap of about 3px.
	m_label_energy_cost.padding_right = 31;
	m_label_energy_cost.padding_top = 0;
	m_label_energy_cost.padding_bottom = 0;
	// The cost is the literal "2", and nothing in this class changes it. Any other value has to be
	// written to this public field from outside.
	m_label_energy_cost.text =  "2";
	m_label_energy_cost.text_horizontal_alignment = UGUI.UGUI_Component.EPositioning.eCenter;
	m_label_energy_cost.rich_text = false;
	m_label_energy_cost.font_name = "bebasneue";
	m_label_energy_cost.font_size = 30;
	m_label_energy_cost.font_style = FontStyle.Normal;
	m_label_energy_cost.content_color = new Color32( 255, 255, 255, 255 );
	m_label_energy_cost.show_text_shadow = true;
	m_label_energy_cost.shadow_color = new Color32( 0, 0, 0, 127 );
	m_label_energy_cost.shadow_offset = new Vector2( 1f, 1f );
	m_label_energy_cost.show_text_outline = false;
	m_label_energy_cost.addDisplayElement( new UGUI.UGUI_DisplayElementResizableBitmap {
		m_state = "",
		icon_data = UGUI_Manager.layout_manager.m_textures_manager.get( "GUI_Elements/common/energy_cost" ),
		m_rectangle = new Rect( 0f, -1f, 28f, 28f ),
		m_rule_h = UGUI.UGUI_Component.EPositioning.eRight,
		m_rule_v = UGUI.UGUI_Component.EPositioning.eCenter,
		m_width_mode = UGUI.UGUI_Component.ESizeMode.eWrap,
		m_height_mode = UGUI.UGUI_Component.ESizeMode.eWrap,
		horizontal_tiling = false,
		vertical_tiling = false
	}, false );
	// The label is anchored to the container's right and bottom edges, offset by -12 and -8. This
	// only lands on the button because the resize handler below keeps the container the same size
	// as the button.
	addRule( m_label_energy_cost, new UGUI.UGUI_RelativeLayout.RuleDescription {
		h_rule = UGUI.UGUI_Component.EPositioning.eRight,
		v_rule = UGUI.UGUI_Component.EPositioning.eBottom,
		h_param = -12f,
		v_param = -8f
	} );
	// The container would otherwise wrap both children, so it takes the button's width and height
	// each time the button resizes. Stopping propagation keeps this resize event from also
	// reaching listeners further up the tree.
	m_button.addEventListener( UGUI.UGUI_Event.EType.eResize, delegate( UGUI.UGUI_Event ev ) {
		ev.stop_propagation =true;
		width = m_button.width;
		height = m_button.height;
	} );
}

private void decorateMe() {
}

} // class UGUI_ButtonStartFH extends UGUI.UGUI_RelativeLayout
} // namespace
