/*
 * Builds a 930×564 profile window with a background, a horizontal separator, a UGUI_PlayerInfo
 * strip at the top left and a row of four tab checkboxes at the top right. The constructor sets
 * only geometry and a 9-unit padding. createChildren calls decorateMe to add the two background
 * images, then adds the info strip and the tab row. The tabs are placed in an HBox with 2-unit
 * gaps and per-tab weights instead of individual addRule anchors.
 */
using UnityEngine;
using GameUI;
using UGUI;
using SimpleGraphics;
namespace GameUI {
public class UGUI_PlayerProfile : global::UGUI.UGUI_RelativeLayout {
	/// <summary>
	/// The nested UGUI_PlayerInfo keeps its own 455×70 size. Only its name and its top-left anchor
	/// are set here.
	/// </summary>
	public UGUI_PlayerInfo m_widget_info;
	public global::UGUI.UGUI_HBox m_hbox_tab_buttons;
	public UGUI_ViewCheckboxProfileTab m_checkbox_tab_profile;
	public UGUI_ViewCheckboxProfileTab m_checkbox_tab_album;
	public UGUI_ViewCheckboxProfileTab m_checkbox_tab_trophies;
	public UGUI_ViewCheckboxProfileTab m_checkbox_tab_achievements;
	public UGUI_PlayerProfile()
            : base()
                	{
		x = 10F;
		y = 10F;
		width = 930F;
		height = 564F;
		padding_left = 9F;
		padding_right = 9F;
		padding_top = 9F;
		padding_bottom = 9F;
	}
	
	public override void createChildren()
	{
		base.createChildren();
		decorateMe();
		m_widget_info = new UGUI_PlayerInfo();
		addChild(m_widget_info);
		m_widget_info.m_name = "m_widget_info";
		addRule(m_widget_info, new RuleDescription() { h_rule = UGUI_Component.EPositioning.eLeft, v_rule = UGUI_Component.EPositioning.eTop, h_param = 0F, v_param = 0F} );
		m_hbox_tab_buttons = new global::UGUI.UGUI_HBox();
		addChild(m_hbox_tab_buttons);
		m_hbox_tab_buttons.m_name = "m_hbox_tab_buttons";
		m_hbox_tab_buttons.width = 450F;
		m_hbox_tab_buttons.height = 67F;
		m_hbox_tab_buttons.padding_left = 0F;
		m_hbox_tab_buttons.padding_right = 2F;
		m_hbox_tab_buttons.padding_top = 0F;
		m_hbox_tab_buttons.padding_bottom = 0F;
		m_hbox_tab_buttons.gaps = 2F;
		m_hbox_tab_buttons.auto_layout = UGUI_Component.EPositioning.eCenter;
		// A 440×68 pattern, tiled both ways and sized by percentage, covers the 450×67 row behind
		// the tabs.
		m_hbox_tab_buttons.addDisplayElement(new UGUI_DisplayElementResizableBitmap() { m_state = string.Empty, icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/pattern"), m_rectangle = new Rect(0F,0F,440F,68F), m_rule_h = UGUI_Component.EPositioning.eAbsolute, m_rule_v = UGUI_Component.EPositioning.eAbsolute, m_width_mode = UGUI_Component.ESizeMode.ePercentage, m_height_mode = UGUI_Component.ESizeMode.ePercentage, horizontal_tiling = true, vertical_tiling = true } );
		addRule(m_hbox_tab_buttons, new RuleDescription() { h_rule = UGUI_Component.EPositioning.eRight, v_rule = UGUI_Component.EPositioning.eTop, h_param = 0F, v_param = 0F} );
		m_checkbox_tab_profile = new UGUI_ViewCheckboxProfileTab();
		m_hbox_tab_buttons.addChild(m_checkbox_tab_profile);
		m_checkbox_tab_profile.m_name = "m_checkbox_tab_profile";
		// The weights 1, 2, 3 and 4 are given in the same order the tabs are added, each call
		// pairing one tab with its number.
		m_hbox_tab_buttons.addWeight(m_checkbox_tab_profile, 1);
	m_checkbox_tab_album = new UGUI_ViewCheckboxProfileTab();
		m_hbox_tab_buttons.addChild(m_checkbox_tab_album);
		m_checkbox_tab_album.m_name = "m_checkbox_tab_album";
		m_hbox_tab_buttons.addWeight(m_checkbox_tab_album, 2);
		m_checkbox_tab_trophies = new UGUI_ViewCheckboxProfileTab();
		m_hbox_tab_buttons.addChild(m_checkbox_tab_trophies);
		m_checkbox_tab_trophies.m_name = "m_checkbox_tab_trophies";
		m_hbox_tab_buttons.addWeight(m_checkbox_tab_trophies, 3);
		m_checkbox_tab_achievements = new UGUI_ViewCheckboxProfileTab();
		m_hbox_tab_buttons.addChild(m_checkbox_tab_achievements);
		m_checkbox_tab_achievements.m_name = "m_checkbox_tab_achievements";
		m_hbox_tab_buttons.addWeight(m_checkbox_tab_achievements, 4);
	}
	
	private void decorateMe()
	{
		// The window background is a 256×256 source with 9-unit borders, the same 9 as the window
		// padding, stretched by percentage to the whole window.
		addDisplayElement(new UGUI_DisplayElement3x3Bitmap() { m_state = string.Empty, icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/window_bg"), m_rectangle = new Rect(0F,0F,256F,256F), m_rule_h = UGUI_Component.EPositioning.eAbsolute, m_rule_v = UGUI_Component.EPositioning.eAbsolute, const_left = 9F, const_right = 9F, const_top = 9F, const_bottom = 9F, m_width_mode = UGUI_Component.ESizeMode.ePercentage, m_height_mode = UGUI_Component.ESizeMode.ePercentage, horizontal_tiling = false, vertical_tiling = false } );
		// The separator starts at x 9 and is 912 wide, which is 930 minus 9 padding on each side.
		// Its y of 76 equals the 9 of padding plus the 67-high tab row.
		addDisplayElement(new UGUI_DisplayElementResizableBitmap() { m_state = string.Empty, icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/separator"), m_rectangle = new Rect(9F,76F,912F,2F), m_rule_h = UGUI_Component.EPositioning.eAbsolute, m_rule_v = UGUI_Component.EPositioning.eAbsolute, m_width_mode = UGUI_Component.ESizeMode.eWrap, m_height_mode = UGUI_Component.ESizeMode.eWrap, horizontal_tiling = false, vertical_tiling = false } );
	}
}
}
