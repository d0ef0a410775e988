/*
 * Builds a 455×70 player-info strip with a 50×50 player icon, a name label, an experience group, a
 * rank block and a give-gift button with its caption. The constructor sets only the strip's own
 * position, size and padding. createChildren must run afterwards to create the children. Each
 * child is added with addChild, configured, and then anchored with addRule. The experience group
 * is a nested relative layout, so its bar, percent text and level badge are placed against that
 * group rather than the strip. Every displayed value is assigned once here, and nothing in this
 * class updates it later.
 */
using UnityEngine;
using UGUI;
using GameUI;
using SimpleGraphics;
namespace GameUI {
public class UGUI_PlayerInfo : global::UGUI.UGUI_RelativeLayout {
	/// <summary>
	/// Every public child field stays null until createChildren runs, because the constructor
	/// assigns none of them.
	/// </summary>
	public UGUI_DelayedIcon m_icon_player;
	public global::UGUI.UGUI_Label m_label_name;
	public global::UGUI.UGUI_RelativeLayout m_layout_exp;
	public global::UGUI.UGUI_Label m_label_rank_description;
	public global::UGUI.UGUI_Label m_label_rank_value;
        public global::UGUI.UGUI_SoundButton m_button_give_gift;
		public global::UGUI.UGUI_Label m_label_give_gift;
        public global::UGUI.UGUI_ProgressBar m_progress_exp;
        public global::UGUI.UGUI_Label m_label_percent_exp;
        public global::UGUI.UGUI_Label m_label_level;
	/// <summary>
	/// Sets only the strip's own geometry: a 455×70 box at (100, 100) with 5 units of left and
	/// right padding and none above or below.
	/// </summary>
	public UGUI_PlayerInfo()
            : base()
                	{
		x = 100F;
		y = 100F;
		width = 455F;
		height = 70F;
		padding_left = 5F;
		padding_right = 5F;
		padding_top = 0F;
		padding_bottom = 0F;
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
		// Anchored left with parameter 7 and centred vertically, so the 50-high icon sits in the
		// middle of the 70-high strip.
		addRule(m_icon_player, new RuleDescription() { h_rule = UGUI_Component.EPositioning.eLeft, v_rule = UGUI_Component.EPositioning.eCenter, h_param = 7F, v_param = 0F } );
		m_label_name = new global::UGUI.UGUI_Label();
		addChild(m_label_name);
		m_label_name.m_name = "m_label_name";
		m_label_name.x = 100F;
		m_label_name.y = 100F;
		// Width and height use eWrap rather than fixed numbers, unlike the rank labels further
		// down, so a longer name changes this label's size.
		m_label_name.width_mode = UGUI_Component.ESizeMode.eWrap;
		m_label_name.height_mode = UGUI_Component.ESizeMode.eWrap;
		m_label_name.text = "Bartlomiej Simpson";
		m_label_name.text_horizontal_alignment = UGUI_Component.EPositioning.eCenter;
		m_label_name.rich_text = false;
		m_label_name.clip_text = false;
		m_label_name.max_lines = 0;
		// font_size is assigned after applyDefinition. If the definition also sets a size, this
		// later value of 16 is the one that remains, so keep the two lines in this order.
		LHFonts.applyDefinition(m_label_name, 2);
		m_label_name.font_size = 16;
		// Left parameter 70 clears the icon: its offset of 7 plus its width of 50 reaches 57,
		// leaving a 13-unit gap before the name.
		addRule(m_label_name, new RuleDescription() { h_rule = UGUI_Component.EPositioning.eLeft, v_rule = UGUI_Component.EPositioning.eTop, h_param = 70F, v_param = 8F} );
		// The bar, percent text and level badge are grouped in this 150×22 layout, so their rules
		// are measured against it and moving the group moves all three.
		m_layout_exp = new global::UGUI.UGUI_RelativeLayout();
		addChild(m_layout_exp);
		m_layout_exp.m_name = "m_layout_exp";
		m_layout_exp.width = 150F;
		m_layout_exp.height = 22F;
		// Shares the name label's left parameter of 70, so the bar lines up under the name, and is
		// anchored to the bottom with -10.
		addRule(m_layout_exp, new RuleDescription() { h_rule = UGUI_Component.EPositioning.eLeft, v_rule = UGUI_Component.EPositioning.eBottom, h_param = 70F, v_param = -10F} );
		m_progress_exp = new global::UGUI.UGUI_ProgressBar();
		m_layout_exp.addChild(m_progress_exp);
		m_progress_exp.m_name = "m_progress_exp";
		m_progress_exp.x = 0F;
		m_progress_exp.y = 0F;
		m_progress_exp.width = 150F;
		m_progress_exp.height = 22F;
		m_progress_exp.bar_display_mode = UGUI_ProgressBar.EBarDisplay.eCutOff;
		m_progress_exp.icon_progress = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/profil/profile_lvl_progress_bar");
		m_progress_exp.m_progress_const_left_right = new Vector2(0F, 0F);
		// progress 100 of progress_max 100 shows the bar full. The percent label below gets its
		// own fixed text, and neither value updates the other, so any caller must change both.
		m_progress_exp.progress = 100F;
		m_progress_exp.progress_max = 100F;
		// The background bitmap uses the same 150×22 rectangle as the bar, so the image and the
		// bar cover the same area.
		m_progress_exp.addDisplayElement(new UGUI_DisplayElementBitmap() { m_state = string.Empty, icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/profil/profile_lvl_bar_bg"), m_rectangle = new Rect(0F,0F,150F,22F), m_rule_h = UGUI_Component.EPositioning.eAbsolute, m_rule_v = UGUI_Component.EPositioning.eAbsolute } );
		m_label_percent_exp = new global::UGUI.UGUI_Label();
		m_layout_exp.addChild(m_label_percent_exp);
		m_label_percent_exp.m_name = "m_label_percent_exp";
		m_label_percent_exp.width_mode = UGUI_Component.ESizeMode.eWrap;
		m_label_percent_exp.height_mode = UGUI_Component.ESizeMode.eWrap;
		// The percent label and the level badge both take zet_order 10, a value the bar never
		// sets.
		m_label_percent_exp.zet_order = 10;
		m_label_percent_exp.text = "46%";
		m_label_percent_exp.text_horizontal_alignment = UGUI_Component.EPositioning.eCenter;
		m_label_percent_exp.rich_text = false;
		m_label_percent_exp.clip_text = false;
		m_label_percent_exp.max_lines = 0;
		LHFonts.applyDefinition(m_label_percent_exp, 2);
		m_label_percent_exp.font_size = 18;
		// Centred in the group with parameters 10 and 2, which move it off the exact centre. The
		// map overlay uses 0 and 1 for the same label.
		m_layout_exp.addRule(m_label_percent_exp, new RuleDescription() { h_rule = UGUI_Component.EPositioning.eCenter, v_rule = UGUI_Component.EPositioning.eCenter, h_param = 10F, v_param = 2F} );
		m_label_level = new global::UGUI.UGUI_Label();
		m_layout_exp.addChild(m_label_level);
		m_label_level.m_name = "m_label_level";
		// The badge is 33×31, taller than its 22-high group, and its bitmap rectangle below
		// matches that size so the image and the label area coincide.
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
		// Black text with a white shadow offset one unit down. These are set field by field here
		// instead of through LHFonts.applyDefinition, as the other labels are.
		m_label_level.content_color = new Color32(0, 0, 0, 255);
		m_label_level.show_text_shadow = true;
		m_label_level.shadow_color = new Color32(255, 255, 255, 255);
		m_label_level.shadow_offset = new Vector2(0F, 1F);
		m_label_level.show_text_outline = false;
		m_label_level.addDisplayElement(new UGUI_DisplayElementBitmap() { m_state = string.Empty, icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/profil/profile_lvl_icon"), m_rectangle = new Rect(0F,0F,33F,31F), m_rule_h = UGUI_Component.EPositioning.eAbsolute, m_rule_v = UGUI_Component.EPositioning.eAbsolute } );
		// This rule is added to m_layout_exp, so the -11 left parameter is measured from the
		// group's left edge, not the strip's.
		m_layout_exp.addRule(m_label_level, new RuleDescription() { h_rule = UGUI_Component.EPositioning.eLeft, v_rule = UGUI_Component.EPositioning.eCenter, h_param = -11F, v_param = 0F} );
		m_label_rank_description = new global::UGUI.UGUI_Label();
		addChild(m_label_rank_description);
		m_label_rank_description.m_name = "m_label_rank_description";
		// The rank description and rank value are both 110 wide and both anchored right with -109,
		// so they share one column. The description is at the top with 11 and the value at the
		// bottom with -9.
		m_label_rank_description.width = 110F;
		m_label_rank_description.height = 24F;
		// The text is looked up by the key player.profile.rank.description, while the rank value
		// below starts with fixed text.
		m_label_rank_description.text = global::Model.Common.GetText("player.profile.rank.description", null);
		m_label_rank_description.text_horizontal_alignment = UGUI_Component.EPositioning.eCenter;
		m_label_rank_description.rich_text = false;
		LHFonts.applyDefinition(m_label_rank_description, 14);
		m_label_rank_description.font_size = 18;
		addRule(m_label_rank_description, new RuleDescription() { h_rule = UGUI_Component.EPositioning.eRight, v_rule = UGUI_Component.EPositioning.eTop, h_param = -109F, v_param = 11F} );
		m_label_rank_value = new global::UGUI.UGUI_Label();
		addChild(m_label_rank_value);
		m_label_rank_value.m_name = "m_label_rank_value";
		m_label_rank_value.width = 110F;
		m_label_rank_value.height = 25F;
		m_label_rank_value.padding_left = 0F;
		m_label_rank_value.padding_right = 0F;
		m_label_rank_value.padding_top = 2F;
		m_label_rank_value.padding_bottom = 0F;
		m_label_rank_value.text = "wojownik";
		m_label_rank_value.text_horizontal_alignment = UGUI_Component.EPositioning.eCenter;
		m_label_rank_value.rich_text = false;
		m_label_rank_value.clip_text = false;
		m_label_rank_value.max_lines = 0;
		LHFonts.applyDefinition(m_label_rank_value, 2);
		m_label_rank_value.font_size = 18;
		// A 3×3 frame from a 16×23 source with fixed 4-unit borders on every side, scaled by
		// percentage to the 110×25 label without tiling.
		m_label_rank_value.addDisplayElement(new UGUI_DisplayElement3x3Bitmap() { m_state = string.Empty, icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/profil/rank_frame"), m_rectangle = new Rect(0F,0F,16F,23F), m_rule_h = UGUI_Component.EPositioning.eAbsolute, m_rule_v = UGUI_Component.EPositioning.eAbsolute, const_left = 4F, const_right = 4F, const_top = 4F, const_bottom = 4F, m_width_mode = UGUI_Component.ESizeMode.ePercentage, m_height_mode = UGUI_Component.ESizeMode.ePercentage, horizontal_tiling = false, vertical_tiling = false } );
		addRule(m_label_rank_value, new RuleDescription() { h_rule = UGUI_Component.EPositioning.eRight, v_rule = UGUI_Component.EPositioning.eBottom, h_param = -109F, v_param = -9F} );
		// The button and its caption are separate children of the strip, not parent and child, so
		// repositioning the button means moving m_label_give_gift to match.
		m_button_give_gift = new global::UGUI.UGUI_SoundButton();
		addChild(m_button_give_gift);
		m_button_give_gift.m_name = "m_button_give_gift";
		m_button_give_gift.width = 110F;
		m_button_give_gift.height = 50F;
		m_button_give_gift.content_color = new Color32(255, 255, 255, 255);
		m_button_give_gift.show_text_shadow = false;
		m_button_give_gift.shadow_color = new Color32(0, 0, 0, 255);
		m_button_give_gift.shadow_offset = new Vector2(0F, 0F);
		m_button_give_gift.show_text_outline = false;
		// Three bitmaps are keyed by state: the empty state, over and disabled. Each uses the full
		// 110×50 rectangle, so a change of state swaps only the image.
		m_button_give_gift.addDisplayElement(new UGUI_DisplayElementBitmap() { m_state = string.Empty, icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/gifts/button_give_gift_normal"), m_rectangle = new Rect(0F,0F,110F,50F), m_rule_h = UGUI_Component.EPositioning.eAbsolute, m_rule_v = UGUI_Component.EPositioning.eAbsolute } );
		m_button_give_gift.addDisplayElement(new UGUI_DisplayElementBitmap() { m_state = "over", icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/gifts/button_give_gift_over"), m_rectangle = new Rect(0F,0F,110F,50F), m_rule_h = UGUI_Component.EPositioning.eAbsolute, m_rule_v = UGUI_Component.EPositioning.eAbsolute } );
		m_button_give_gift.addDisplayElement(new UGUI_DisplayElementBitmap() { m_state = "disabled", icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/gifts/button_give_gift_disabled"), m_rectangle = new Rect(0F,0F,110F,50F), m_rule_h = UGUI_Component.EPositioning.eAbsolute, m_rule_v = UGUI_Component.EPositioning.eAbsolute } );
		addRule(m_button_give_gift, new RuleDescription() { h_rule = UGUI_Component.EPositioning.eRight, v_rule = UGUI_Component.EPositioning.eTop, h_param = 5F, v_param = 11F} );
		m_label_give_gift = new global::UGUI.UGUI_Label();
		addChild(m_label_give_gift);
		m_label_give_gift.m_name = "m_label_give_gift";
		m_label_give_gift.width = 60F;
		m_label_give_gift.height = 50F;
		m_label_give_gift.text = global::Model.Common.GetText("give.gift.button", null);
		m_label_give_gift.text_horizontal_alignment = UGUI_Component.EPositioning.eRight;
		m_label_give_gift.rich_text = false;
		m_label_give_gift.font_name = "bebasneue";
		m_label_give_gift.font_size = 16;
		m_label_give_gift.font_style = FontStyle.Normal;
		m_label_give_gift.content_color = new Color32(255, 255, 255, 255);
		m_label_give_gift.show_text_shadow = false;
		m_label_give_gift.shadow_color = new Color32(0, 0, 0, 255);
		m_label_give_gift.shadow_offset = new Vector2(0F, 0F);
		m_label_give_gift.show_text_outline = false;
		// Like the button, the caption is anchored right and top with the same top offset of 11.
		// Its right parameter of -5 differs from the button's 5 by 10, and being 60 wide against
		// 110, the caption falls within the button's area.
		addRule(m_label_give_gift, new RuleDescription() { h_rule = UGUI_Component.EPositioning.eRight, v_rule = UGUI_Component.EPositioning.eTop, h_param = -5F, v_param = 11F} );
	}
	
	private void decorateMe()
	{
	}
}
}
