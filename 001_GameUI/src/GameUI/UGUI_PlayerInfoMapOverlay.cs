/*
 * Builds a compact 190×70 player panel framed by a white 3×3 bitmap: a 50×50 icon, a single-line
 * name label, and an experience group holding a bar, percent text and level badge. The constructor
 * sets only size and padding. createChildren then calls decorateMe to add the frame before
 * creating each child, adding it, configuring it and anchoring it with addRule. The three
 * experience children are placed against their nested layout, not the panel.
 */
using UnityEngine;
using UGUI;
using GameUI;
using SimpleGraphics;
namespace GameUI {
public class UGUI_PlayerInfoMapOverlay : global::UGUI.UGUI_RelativeLayout {
	public UGUI_DelayedIcon m_icon_player;
	public global::UGUI.UGUI_Label m_label_name;
	public global::UGUI.UGUI_RelativeLayout m_layout_exp;
        public global::UGUI.UGUI_ProgressBar m_progress_exp;
        public global::UGUI.UGUI_Label m_label_percent_exp;
        public global::UGUI.UGUI_Label m_label_level;
	/// <summary>
	/// Only size and padding (10 at the sides, 2 above and below) are set. Unlike UGUI_PlayerInfo,
	/// no x or y is assigned.
	/// </summary>
	public UGUI_PlayerInfoMapOverlay()
            : base()
                	{
		width = 190F;
		height = 70F;
		padding_left = 10F;
		padding_right = 10F;
		padding_top = 2F;
		padding_bottom = 2F;
	}
	
	public override void createChildren()
	{
		base.createChildren();
		decorateMe();
		m_icon_player = new UGUI_DelayedIcon();
		addChild(m_icon_player);
		m_icon_player.m_name = "m_icon_player";
		m_icon_player.width = 50F;
		m_icon_player.height = 50F;
		m_icon_player.icon_data = new IconData() { m_texture = UGUI_Manager.layout_manager.m_textures_manager.getTexture(string.Empty), m_uv = IconData.RECT_STANDARD, m_name = string.Empty} ;
		m_icon_player.mode = UGUI_Icon.EMode.eExpand;
		addRule(m_icon_player, new RuleDescription() { h_rule = UGUI_Component.EPositioning.eLeft, v_rule = UGUI_Component.EPositioning.eCenter, h_param = 0F, v_param = 0F } );
		m_label_name = new global::UGUI.UGUI_Label();
		addChild(m_label_name);
		m_label_name.m_name = "m_label_name";
		// A fixed 105×20 box with clip_text on and max_lines 1, unlike the wrapping name label in
		// UGUI_PlayerInfo, so a long name does not resize this label.
		m_label_name.width = 105F;
		m_label_name.height = 20F;
		m_label_name.text = "Bartlomiej Simpson";
		m_label_name.text_horizontal_alignment = UGUI_Component.EPositioning.eLeft;
		m_label_name.rich_text = false;
		m_label_name.clip_text = true;
		m_label_name.max_lines = 1;
		LHFonts.applyDefinition(m_label_name, 2);
		m_label_name.font_size = 16;
		// Left parameter 60 leaves a 10-unit gap after the 50-wide icon anchored at 0.
		addRule(m_label_name, new RuleDescription() { h_rule = UGUI_Component.EPositioning.eLeft, v_rule = UGUI_Component.EPositioning.eTop, h_param = 60F, v_param = 5F} );
		m_layout_exp = new global::UGUI.UGUI_RelativeLayout();
		addChild(m_layout_exp);
		m_layout_exp.m_name = "m_layout_exp";
		m_layout_exp.width = 110F;
		m_layout_exp.height = 23F;
		// The group starts at 66, six units right of the name, and is 110×23, holding the 110×22
		// bar.
		addRule(m_layout_exp, new RuleDescription() { h_rule = UGUI_Component.EPositioning.eLeft, v_rule = UGUI_Component.EPositioning.eBottom, h_param = 66F, v_param = -10F} );
		m_progress_exp = new global::UGUI.UGUI_ProgressBar();
		m_layout_exp.addChild(m_progress_exp);
		m_progress_exp.m_name = "m_progress_exp";
		m_progress_exp.x = 0F;
		m_progress_exp.y = 0F;
		m_progress_exp.width = 110F;
		m_progress_exp.height = 22F;
		m_progress_exp.bar_display_mode = UGUI_ProgressBar.EBarDisplay.eCutOff;
		m_progress_exp.icon_progress = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/profil/profile_lvl_progress_bar");
		m_progress_exp.m_progress_const_left_right = new Vector2(0F, 0F);
		// progress 86 of 100 agrees with the 86% text below only because both are fixed here.
		// Nothing links them, so they must be changed together.
		m_progress_exp.progress = 86F;
		m_progress_exp.progress_max = 100F;
		// The background is a 3×3 bitmap with 5-unit borders and a 140×22 source rectangle,
		// stretched by percentage rather than tiled.
		m_progress_exp.addDisplayElement(new UGUI_DisplayElement3x3Bitmap() { m_state = string.Empty, icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/profil/profile_lvl_bar_bg"), m_rectangle = new Rect(0F,0F,140F,22F), m_rule_h = UGUI_Component.EPositioning.eAbsolute, m_rule_v = UGUI_Component.EPositioning.eAbsolute, const_left = 5F, const_right = 5F, const_top = 5F, const_bottom = 5F, m_width_mode = UGUI_Component.ESizeMode.ePercentage, m_height_mode = UGUI_Component.ESizeMode.ePercentage, horizontal_tiling = false, vertical_tiling = false } );
		m_label_percent_exp = new global::UGUI.UGUI_Label();
		m_layout_exp.addChild(m_label_percent_exp);
		m_label_percent_exp.m_name = "m_label_percent_exp";
		m_label_percent_exp.width_mode = UGUI_Component.ESizeMode.eWrap;
		m_label_percent_exp.height_mode = UGUI_Component.ESizeMode.eWrap;
		m_label_percent_exp.zet_order = 10;
		m_label_percent_exp.text = "86%";
		m_label_percent_exp.text_horizontal_alignment = UGUI_Component.EPositioning.eCenter;
		m_label_percent_exp.rich_text = false;
		m_label_percent_exp.clip_text = false;
		m_label_percent_exp.max_lines = 0;
		LHFonts.applyDefinition(m_label_percent_exp, 2);
		m_label_percent_exp.font_size = 18;
		// Centred with a 1-unit vertical parameter, where UGUI_PlayerInfo uses 10 and 2 for the
		// same label.
		m_layout_exp.addRule(m_label_percent_exp, new RuleDescription() { h_rule = UGUI_Component.EPositioning.eCenter, v_rule = UGUI_Component.EPositioning.eCenter, h_param = 0F, v_param = 1F} );
		// The level badge is built as in UGUI_PlayerInfo: 33×31, black text with a white shadow,
		// the same icon and the same -11 left rule inside the group.
		m_label_level = new global::UGUI.UGUI_Label();
		m_layout_exp.addChild(m_label_level);
		m_label_level.m_name = "m_label_level";
		m_label_level.width = 33F;
		m_label_level.height = 31F;
		m_label_level.zet_order = 10;
		m_label_level.padding_left = 0F;
		m_label_level.padding_right = 0F;
		m_label_level.padding_top = 4F;
		m_label_level.padding_bottom = 0F;
		m_label_level.text = "22";
		m_label_level.text_horizontal_alignment = UGUI_Component.EPositioning.eCenter;
		m_label_level.rich_text = false;
		m_label_level.clip_text = false;
		m_label_level.max_lines = 0;
		m_label_level.font_name = "bebasneue";
		m_label_level.font_size = 17;
		m_label_level.font_style = FontStyle.Normal;
		m_label_level.content_color = new Color32(0, 0, 0, 255);
		m_label_level.show_text_shadow = true;
		m_label_level.shadow_color = new Color32(255, 255, 255, 255);
		m_label_level.shadow_offset = new Vector2(0F, 1F);
		m_label_level.show_text_outline = false;
		m_label_level.addDisplayElement(new UGUI_DisplayElementBitmap() { m_state = string.Empty, icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/profil/profile_lvl_icon"), m_rectangle = new Rect(0F,0F,33F,31F), m_rule_h = UGUI_Component.EPositioning.eAbsolute, m_rule_v = UGUI_Component.EPositioning.eAbsolute } );
		m_layout_exp.addRule(m_label_level, new RuleDescription() { h_rule = UGUI_Component.EPositioning.eLeft, v_rule = UGUI_Component.EPositioning.eCenter, h_param = -11F, v_param = 0F} );
	}
	
	private void decorateMe()
	{
		// The white frame is a 16×16 source with fixed 5-unit borders, stretched by percentage
		// over the whole panel.
		addDisplayElement(new UGUI_DisplayElement3x3Bitmap() { m_state = string.Empty, icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/white_frame"), m_rectangle = new Rect(0F,0F,16F,16F), m_rule_h = UGUI_Component.EPositioning.eAbsolute, m_rule_v = UGUI_Component.EPositioning.eAbsolute, const_left = 5F, const_right = 5F, const_top = 5F, const_bottom = 5F, m_width_mode = UGUI_Component.ESizeMode.ePercentage, m_height_mode = UGUI_Component.ESizeMode.ePercentage, horizontal_tiling = false, vertical_tiling = false } );
	}
}
}
