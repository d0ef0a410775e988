/*
 * Builds the crash dialog: a 550x250 panel with a nine-slice background and a separator under its
 * title area. It holds a centred title row, made of red text and an exclamation mark on an icon, a
 * centred description and a refresh button near the bottom. The title and description are fixed
 * string literals, not looked up through Model.Common.GetText. At the end of createChildren the
 * window adds a centring rule to its parent. That only works if m_parent is already set when
 * createChildren runs and the parent is a relative layout.
 */
using UnityEngine;

namespace GameUI {

public class UGUI_WindowCrash : UGUI.UGUI_RelativeLayout {

public UGUI.UGUI_Label m_label_description;

public UGUI.UGUI_HBox m_hbox_title;

public UGUI_ButtonShareBig m_refresh_button;


public UGUI.UGUI_Label m_label_title;

public UGUI.UGUI_Label m_label_exclamation;

/// <summary>
/// The 9px padding on each side matches the 9px fixed borders of the window_bg bitmap added in
/// decorateMe. Children therefore lay out inside the frame, in a content area 532 wide (550 minus
/// 18).
/// </summary>
public UGUI_WindowCrash() {
	x = 100f;
	y = 100f;
	width = 550f;
	height = 250f;
	padding_left = 9f;
	padding_right = 9f;
	padding_top = 9f;
	padding_bottom = 9f;
}

public override void createChildren() {
	base.createChildren();
	decorateMe();
	m_label_description = new UGUI.UGUI_Label();
	addChild( m_label_description );
	m_label_description.m_name = "m_label_description";
	// At 470px the description is narrower than the 532px content area.
	m_label_description.width = 470f;
	m_label_description.height = 90f;
	m_label_description.text =  "Przepraszamy, ale wystąpił niezapowiedziany błąd.";
	m_label_description.text_horizontal_alignment = UGUI.UGUI_Component.EPositioning.eCenter;
	m_label_description.rich_text = false;
	m_label_description.clip_text = false;
	m_label_description.max_lines = 0;
	m_label_description.font_name = "arial";
	m_label_description.font_size = 14;
	m_label_description.font_style = FontStyle.Normal;
	m_label_description.content_color = new Color32( 255, 255, 255, 255 );
	m_label_description.show_text_shadow = false;
	m_label_description.shadow_color = new Color32( 0, 0, 0, 255 );
	m_label_description.shadow_offset = new Vector2( 0f, 0f );
	m_label_description.show_text_outline = false;
	// Centred in the window and moved 3px up.
	addRule( m_label_description, new UGUI.UGUI_RelativeLayout.RuleDescription {
		h_rule = UGUI.UGUI_Component.EPositioning.eCenter,
		v_rule = UGUI.UGUI_Component.EPositioning.eCenter,
		h_param = 0f,
		v_param = -3f
	} );
	// The title row wraps its two labels with a 25px gap between them and sits 5px below the top
	// edge.
	m_hbox_title = new UGUI.UGUI_HBox();
	addChild( m_hbox_title );
	m_hbox_title.m_name = "m_hbox_title";
	m_hbox_title.width_mode = UGUI.UGUI_Component.ESizeMode.eWrap;
	m_hbox_title.height_mode = UGUI.UGUI_Component.ESizeMode.eWrap;
	m_hbox_title.gaps = 25f;
	m_hbox_title.auto_layout = UGUI.UGUI_Component.EPositioning.eCenter;
	addRule( m_hbox_title, new UGUI.UGUI_RelativeLayout.RuleDescription {
		h_rule = UGUI.UGUI_Component.EPositioning.eCenter,
		v_rule = UGUI.UGUI_Component.EPositioning.eTop,
		h_param = 0f,
		v_param = 5f
	} );
	m_label_title = new UGUI.UGUI_Label();
	m_hbox_title.addChild( m_label_title );
	m_label_title.m_name = "m_label_title";
	m_label_title.width_mode = UGUI.UGUI_Component.ESizeMode.eWrap;
	m_label_title.height_mode = UGUI.UGUI_Component.ESizeMode.eWrap;
	m_label_title.text =  "WYSTĄPIŁ BŁĄD!";
	m_label_title.text_horizontal_alignment = UGUI.UGUI_Component.EPositioning.eCenter;
	m_label_title.rich_text = false;
	m_label_title.clip_text = false;
	m_label_title.max_lines = 0;
	m_label_title.font_name = "BEBASNEUE";
	m_label_title.font_size = 32;
	m_label_title.font_style = FontStyle.Normal;
	m_label_title.content_color = new Color32( 187, 37, 30, 255 );
	m_label_title.show_text_shadow = false;
	m_label_title.shadow_color = new Color32( 0, 0, 0, 255 );
	m_label_title.shadow_offset = new Vector2( 0f, 0f );
	m_label_title.show_text_outline = false;
	m_hbox_title.addWeight( m_label_title, 2 );
	m_label_exclamation = new UGUI.UGUI_Label();
	m_hbox_title.addChild( m_label_exclamation );
	m_label_exclamation.m_name = "m_label_exclamation";
	m_label_exclamation.width_mode = UGUI.UGUI_Component.ESizeMode.eWrap;
	m_label_exclamation.height_mode = UGUI.UGUI_Component.ESizeMode.eWrap;
	m_label_exclamation.padding_left = 5;
	m_label_exclamation.padding_right = 5;
	m_label_exclamation.padding_top = 2;
	m_label_exclamation.padding_bottom = 0;
	m_label_exclamation.text =  "!";
	m_label_exclamation.text_horizontal_alignment = UGUI.UGUI_Component.EPositioning.eCenter;
	m_label_exclamation.rich_text = false;
	m_label_exclamation.clip_text = false;
	m_label_exclamation.max_lines = 0;
	m_label_exclamation.font_name = "bebasneue";
	m_label_exclamation.font_size = 38;
	m_label_exclamation.font_style = FontStyle.Normal;
	m_label_exclamation.content_color = new Color32( 187, 37, 30, 255 );
	m_label_exclamation.show_text_shadow = false;
	m_label_exclamation.shadow_color = new Color32( 0, 0, 0, 255 );
	m_label_exclamation.shadow_offset = new Vector2( 0f, 0f );
	m_label_exclamation.show_text_outline = false;
	// A 45x45 icon is centred on the "!" label, one pixel up.
	m_label_exclamation.addDisplayElement( new UGUI.UGUI_DisplayElementResizableBitmap {
		m_state = "",
		icon_data = UGUI_Manager.layout_manager.m_textures_manager.get( "GUI_Elements/common_new/requirement_failed" ),
		m_rectangle = new Rect( 0f, -1f, 45f, 45f ),
		m_rule_h = UGUI.UGUI_Component.EPositioning.eCenter,
		m_rule_v = UGUI.UGUI_Component.EPositioning.eCenter,
		m_width_mode = UGUI.UGUI_Component.ESizeMode.eWrap,
		m_height_mode = UGUI.UGUI_Component.ESizeMode.eWrap,
		horizontal_tiling = false,
		vertical_tiling = false
	}, false );
	m_refresh_button = new UGUI_ButtonShareBig();
	addChild( m_refresh_button );
	m_refresh_button.m_name = "m_refresh_button";
	m_refresh_button.text =  "refresh";
	m_refresh_button.text_horizontal_alignment = UGUI.UGUI_Component.EPositioning.eCenter;
	m_refresh_button.rich_text = false;
	m_refresh_button.clip_text = false;
	m_refresh_button.max_lines = 0;
	// Centred horizontally, 20px above the bottom edge.
	addRule( m_refresh_button, new UGUI.UGUI_RelativeLayout.RuleDescription {
		h_rule = UGUI.UGUI_Component.EPositioning.eCenter,
		v_rule = UGUI.UGUI_Component.EPositioning.eBottom,
		h_param = 0f,
		v_param = -20f
	} );
	// This only works if m_parent is already set when createChildren runs. If the parent is null
	// or not a relative layout, no rule is added and the window keeps the x and y of 100 from its
	// constructor.
	UGUI.UGUI_RelativeLayout urel = m_parent as UGUI.UGUI_RelativeLayout;
	if ( urel != null )
		urel.addRule( this, new UGUI.UGUI_RelativeLayout.RuleDescription {
			h_rule = UGUI.UGUI_Component.EPositioning.eCenter,
			v_rule = UGUI.UGUI_Component.EPositioning.eCenter,
			h_param = 0f,
			v_param = 0f
		} );
}

private void decorateMe() {
	// A 256x256 nine-slice frame with fixed 9px corners, stretched by percentage over the whole
	// window.
	addDisplayElement( new UGUI.UGUI_DisplayElement3x3Bitmap {
		m_state = "",
		icon_data = UGUI_Manager.layout_manager.m_textures_manager.get( "GUI_Elements/common_new/window_bg" ),
		m_rectangle = new Rect( 0f, 0f, 256f, 256f ),
		m_rule_h = UGUI.UGUI_Component.EPositioning.eAbsolute,
		m_rule_v = UGUI.UGUI_Component.EPositioning.eAbsolute,
		const_left = 9f,
		const_right = 9f,
		const_top = 9f,
		const_bottom = 9f,
		m_width_mode = UGUI.UGUI_Component.ESizeMode.ePercentage,
		m_height_mode = UGUI.UGUI_Component.ESizeMode.ePercentage,
		horizontal_tiling = false,
		vertical_tiling = false
	}, false );
	// A separator line at x 8 and y 70, 534px wide (550 minus 8 on each side), 2px tall.
	addDisplayElement( new UGUI.UGUI_DisplayElementResizableBitmap {
		m_state = "",
		icon_data = UGUI_Manager.layout_manager.m_textures_manager.get( "GUI_Elements/common_new/separator" ),
		m_rectangle = new Rect( 8f, 70f, 534f, 2f ),
		m_rule_h = UGUI.UGUI_Component.EPositioning.eAbsolute,
		m_rule_v = UGUI.UGUI_Component.EPositioning.eAbsolute,
		m_width_mode = UGUI.UGUI_Component.ESizeMode.eExplicit,
		m_height_mode = UGUI.UGUI_Component.ESizeMode.eExplicit,
		horizontal_tiling = false,
		vertical_tiling = false
	}, false );
	// A small ornament centred horizontally at y 72, directly below the 2px separator that ends
	// there.
	addDisplayElement( new UGUI.UGUI_DisplayElementBitmap {
		m_state = "",
		icon_data = UGUI_Manager.layout_manager.m_textures_manager.get( "GUI_Elements/common_new/separator_decoration" ),
		m_rectangle = new Rect( 0f, 72f, 17f, 9f ),
		m_rule_h = UGUI.UGUI_Component.EPositioning.eCenter,
		m_rule_v = UGUI.UGUI_Component.EPositioning.eAbsolute
	}, false );
}

} // class UGUI_WindowCrash extends UGUI.UGUI_RelativeLayout
} // namespace
