/*
 * Builds, entirely in code, the fixed widget tree of a 900 by 462 profile tab split into two
 * 444-wide framed columns. The left column holds an animal picture beside a points record, above
 * three cup counters and a button. The right column holds a weapon picture above six stat rows.
 * createChildren does all the work in one pass: base setup first, then the empty decorateMe, then
 * each child in turn. For each child it creates the widget, attaches it to its parent with
 * addChild, sets size, text and style, and places it either through a RuleDescription passed to
 * the parent's addRule or through an HBox addWeight. Each layout, label, icon, box and button made
 * here is kept in a public field, so other code can reach and fill them once createChildren has
 * run.
 */
using UnityEngine;
using UGUI;
using Model;
using SimpleGraphics;
using UnityEngine.UI;

namespace GameUI
{
    /// <summary>
    /// Derives from UGUI_RelativeLayout, so the tab is itself a relative layout and can be the
    /// parent of a rule. Of its two direct children, only m_layout_right is placed by a rule with
    /// this as parent; m_layout_left instead relies on its own x and y of 0.
    /// </summary>
    public class UGUI_PlayerProfileTabProfile : UGUI.UGUI_RelativeLayout
    {
        /// <summary>
        /// These public references start null and are assigned only inside createChildren, so any
        /// code that reads them before that method has run gets null. m_layout_left and
        /// m_layout_right are the only children added to this tab directly; every other field hangs
        /// below one of them.
        /// </summary>
        public UGUI.UGUI_RelativeLayout m_layout_left;
        public UGUI.UGUI_RelativeLayout m_layout_right;
        public UGUI.UGUI_RelativeLayout m_layout_animal;
        public UGUI.UGUI_RelativeLayout m_layout_goblets;
        public UGUI.UGUI_RelativeLayout m_layout_weapon;
        public UGUI.UGUI_RelativeLayout m_layout_stats;
        public UGUI.UGUI_Label m_label_weapon_description;
        public UGUI_DelayedWeaponIcon m_icon_weapon;
        public UGUI.UGUI_Label m_label_animal_description;
        public UGUI.UGUI_RelativeLayout m_layout_record;
        public UGUI_DelayedIcon m_icon_animal;
        public UGUI.UGUI_Label m_label_stats_description;
        public UGUI.UGUI_VBox m_vbox_stats;
        /// <summary>
        /// The six stat rows are added to m_vbox_stats in the order declared here. The last one has
        /// the NoUnderline type while the other five share UGUI_ProfileStatParameter.
        /// </summary>
        public UGUI_ProfileStatParameter m_stat_accuracy;
        public UGUI_ProfileStatParameter m_stat_hunted_animals;
        public UGUI_ProfileStatParameter m_stat_heart_shots;
        public UGUI_ProfileStatParameter m_stat_tournaments;
        public UGUI_ProfileStatParameter m_stat_free_hunts;
        public UGUI_ProfileStatParameterNoUnderline m_stat_run_hunts;
        public UGUI.UGUI_VBox m_vbox_record_resizable;
        public UGUI.UGUI_RelativeLayout m_layout_record_points;
        /// <summary>
        /// Receives the literal "800.32" in createChildren; nothing in this file changes it
        /// afterward, so a real score has to be written into this label from outside.
        /// </summary>
        public UGUI.UGUI_Label m_label_points;
        public UGUI.UGUI_Label m_label_points_pkt;
        public UGUI.UGUI_Label m_label_goblets_description;
        public UGUI.UGUI_HBox m_hbox_goblets;
        public UGUI_ButtonGreenResizable m_button_goblets;
        public UGUI.UGUI_HBox m_hbox_golden_goblet;
        public UGUI.UGUI_HBox m_hbox_silver_goblet;
        public UGUI.UGUI_HBox m_hbox_bronze_goblet;
        /// <summary>
        /// Each cup colour has the same three members: a cup icon, a multiplier icon and an amount
        /// label. All three triples live in their own HBox inside m_hbox_goblets.
        /// </summary>
        public UGUI.UGUI_Icon m_icon_golden_goblet;
        public UGUI.UGUI_Icon m_icon_golden_multiplier;
        public UGUI.UGUI_Label m_label_golden_goblet_amount;
        public UGUI.UGUI_Icon m_icon_silver_goblet;
        public UGUI.UGUI_Icon m_icon_silver_multiplier;
        public UGUI.UGUI_Label m_label_silver_goblet_amount;
        public UGUI.UGUI_Icon m_icon_bronze_goblet;
        public UGUI.UGUI_Icon m_icon_bronze_multiplier;
        public UGUI.UGUI_Label m_label_bronze_goblet_amount;

        /// <summary>
        /// Only sets the tab's own position and size; no children exist until createChildren is
        /// called.
        /// </summary>
        public UGUI_PlayerProfileTabProfile()
            : base()
        {
            // The tab sits at 100,100 and is 900 by 462. The two 444-wide columns use 888 of the
            // 900, leaving 12 pixels, and their 460 height is 2 short of the tab's 462.
            x = 100f;
            y = 100f;
            width = 900f;
            height = 462f;
        }

        /// <summary>
        /// Order inside this method: base.createChildren, then decorateMe, then the left column and
        /// its contents, then the right column and its contents. Each child is passed to addChild
        /// on its parent before its rule or weight is registered on that same parent. Every addRule
        /// call names a parent that already holds the child.
        /// </summary>
        public override void createChildren()
        {
            // Called before anything else so the base layout's own children exist before this tab
            // adds its own.
            base.createChildren();
            // Its body is empty, so this call changes nothing; it only marks where per-component
            // decoration would run.
            decorateMe();

            // m_layout_left
            m_layout_left = new UGUI.UGUI_RelativeLayout();
            // Attached straight to this tab and never given a rule, unlike m_layout_right, so its
            // placement comes only from the x and y set below.
            addChild(m_layout_left);
            m_layout_left.m_name = "m_layout_left";
            // Top-left corner of the tab; together with m_layout_right's eRight rule this puts the
            // two 444-wide columns at opposite edges.
            m_layout_left.x = 0;
            m_layout_left.y = 0;
            m_layout_left.width = 444;
            m_layout_left.height = 460;
            m_layout_left.padding_left = 0;
            m_layout_left.padding_right = 0;
            m_layout_left.padding_top = 0;
            m_layout_left.padding_bottom = 0;
            {
                UGUI.UGUI_RelativeLayout parent = m_layout_left;
                {
// A 3x3 bitmap frame drawn behind the whole left column; the same block, with the same texture and
// numbers, is repeated later for m_layout_right.
UGUI.UGUI_DisplayElement3x3Bitmap display_element = new UGUI.UGUI_DisplayElement3x3Bitmap();
display_element.m_state = string.Empty;
display_element.icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/separator_frame");
display_element.m_rectangle = new UnityEngine.Rect(0, 0, 16, 16);
display_element.m_rule_h = UGUI_Component.EPositioning.eAbsolute;
display_element.m_rule_v = UGUI_Component.EPositioning.eAbsolute;
// The four const_ margins of 4 on the 16 by 16 source rectangle leave an 8 by 8 middle between
// them, with tiling switched off in both directions.
display_element.const_left = 4;
display_element.const_right = 4;
display_element.const_top = 4;
display_element.const_bottom = 4;
display_element.m_width_mode = UGUI_Component.ESizeMode.ePercentage;
display_element.m_height_mode = UGUI_Component.ESizeMode.ePercentage;
display_element.horizontal_tiling = false;
display_element.vertical_tiling = false;
parent.addDisplayElement(display_element, false);
}
            }
            // m_layout_animal
            m_layout_animal = new UGUI.UGUI_RelativeLayout();
            // The animal block is the upper of two 444-wide blocks in the left column. Its height
            // of 225 plus the goblet block's 232 gives 457, which fits the column's 460 with 3 to
            // spare.
            m_layout_left.addChild(m_layout_animal);
            m_layout_animal.m_name = "m_layout_animal";
            m_layout_animal.width = 444;
            m_layout_animal.height = 225;
            {
                UGUI.UGUI_RelativeLayout parent = m_layout_left;
                UGUI.UGUI_RelativeLayout child = m_layout_animal;
                // This rule pattern recurs for every ruled child: h_rule and v_rule pick the edge
                // or centre on each axis, and h_param and v_param are offsets on those axes. Here
                // eCenter with eTop and zero offsets pins the animal block to the top of the left
                // column.
                UGUI.UGUI_RelativeLayout.RuleDescription rule_description = new UGUI.UGUI_RelativeLayout.RuleDescription();
rule_description.h_rule = UGUI_Component.EPositioning.eCenter;
rule_description.v_rule = UGUI_Component.EPositioning.eTop;
rule_description.h_param = 0f;
rule_description.v_param = 0f;
parent.addRule(child, rule_description);
            }
            // m_label_animal_description
            m_label_animal_description = new UGUI.UGUI_Label();
            m_layout_animal.addChild(m_label_animal_description);
            m_label_animal_description.m_name = "m_label_animal_description";
            m_label_animal_description.percent_width = 100f;
            m_label_animal_description.height = 40;
            // The title text comes from the localisation key lookup in Model.Common.GetText, so
            // changing the wording means changing the key's entry, not this string.
            m_label_animal_description.text = Model.Common.GetText("profile.most.precious.animal");
            m_label_animal_description.text_horizontal_alignment = UGUI_Component.EPositioning.eCenter;
            m_label_animal_description.rich_text = false;
            // font_size is assigned after applyDefinition. As a result, 26 is the size this method
            // leaves on the label, whatever size the pixel font definition set. The same pair of
            // calls in this order is used on each section title and cup amount label.
            LHFonts.applyDefinition(m_label_animal_description, LHFonts.FontType.ePixel);
            m_label_animal_description.font_size = 26;
            // A 3 by 3 pattern bitmap, tiled both horizontally and vertically, as the title's
            // background. The same element is built again for the goblet, weapon and stats titles.
            m_label_animal_description.addDisplayElement(new UGUI_DisplayElementResizableBitmap()
            {
                m_state = string.Empty,
                icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/pattern"),
                m_rectangle = new Rect(0, 0, 3, 3),
                m_rule_h = UGUI_Component.EPositioning.eAbsolute,
                m_rule_v = UGUI_Component.EPositioning.eAbsolute,
                m_width_mode = UGUI_Component.ESizeMode.ePercentage,
                m_height_mode = UGUI_Component.ESizeMode.ePercentage,
                horizontal_tiling = true,
                vertical_tiling = true
            }, false);
            {
                UGUI.UGUI_RelativeLayout parent = m_layout_animal;
                UGUI.UGUI_Label child = m_label_animal_description;
                UGUI.UGUI_RelativeLayout.RuleDescription rule_description = new UGUI.UGUI_RelativeLayout.RuleDescription();
rule_description.h_rule = UGUI_Component.EPositioning.eCenter;
rule_description.v_rule = UGUI_Component.EPositioning.eTop;
rule_description.h_param = 0f;
rule_description.v_param = 0f;
parent.addRule(child, rule_description);
            }
            // m_layout_record
            m_layout_record = new UGUI.UGUI_RelativeLayout();
            // The record panel is a child of m_layout_animal, not of the left column, so its rule
            // below is measured against the 444 by 225 animal block.
            m_layout_animal.addChild(m_layout_record);
            m_layout_record.m_name = "m_layout_record";
            m_layout_record.width = 282;
            m_layout_record.height = 125;
            // The background bitmap's rectangle of 282 by 125 matches the panel's own 282 by 125
            // size exactly. Resizing the panel without changing this rectangle would leave the
            // bitmap at its old size.
            m_layout_record.addDisplayElement(new UGUI_DisplayElementBitmap()
            {
                m_state = string.Empty,
                icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/record_bg"),
                m_rectangle = new Rect(0, 0, 282, 125),
                m_rule_h = UGUI_Component.EPositioning.eAbsolute,
                m_rule_v = UGUI_Component.EPositioning.eAbsolute
            }, false);
            {
                UGUI.UGUI_RelativeLayout parent = m_layout_animal;
                UGUI.UGUI_RelativeLayout child = m_layout_record;
                UGUI.UGUI_RelativeLayout.RuleDescription rule_description = new UGUI.UGUI_RelativeLayout.RuleDescription();
// Right-aligned with h_param -10 and top-aligned with v_param 60. If v_param counts down from the
// top edge, the panel spans 60 to 185 of the block's 225 height, clearing the 40-tall title.
rule_description.h_rule = UGUI_Component.EPositioning.eRight;
rule_description.v_rule = UGUI_Component.EPositioning.eTop;
rule_description.h_param = -10f;
rule_description.v_param = 60f;
parent.addRule(child, rule_description);
            }
            // m_vbox_record_resizable
            m_vbox_record_resizable = new UGUI.UGUI_VBox();
            // Inner vertical box that holds the points row. It stretches to the panel's full width
            // and wraps its height to its contents, which here is the single 60-tall
            // m_layout_record_points.
            m_layout_record.addChild(m_vbox_record_resizable);
            m_vbox_record_resizable.m_name = "m_vbox_record_resizable";
            m_vbox_record_resizable.percent_width = 100f;
            m_vbox_record_resizable.height_mode = UGUI_Component.ESizeMode.eWrap;
            {
                UGUI.UGUI_RelativeLayout parent = m_layout_record;
                UGUI.UGUI_VBox child = m_vbox_record_resizable;
                UGUI.UGUI_RelativeLayout.RuleDescription rule_description = new UGUI.UGUI_RelativeLayout.RuleDescription();
// Centred on both axes in the 125-tall panel. With a wrapped height of 60 that would leave (125 -
// 60) / 2 = 32.5 above and below.
rule_description.h_rule = UGUI_Component.EPositioning.eCenter;
rule_description.v_rule = UGUI_Component.EPositioning.eCenter;
rule_description.h_param = 0f;
rule_description.v_param = 0f;
parent.addRule(child, rule_description);
            }
            // m_layout_record_points
            m_layout_record_points = new UGUI.UGUI_RelativeLayout();
            // A 60-tall row spanning the full width of the VBox. It carries the score number in
            // the centre and the points tag pinned to its right.
            m_vbox_record_resizable.addChild(m_layout_record_points);
            m_layout_record_points.m_name = "m_layout_record_points";
            m_layout_record_points.percent_width = 100f;
            m_layout_record_points.height = 60;
            // m_label_points
            m_label_points = new UGUI.UGUI_Label();
            m_layout_record_points.addChild(m_label_points);
            m_label_points.m_name = "m_label_points";
            m_label_points.width_mode = UGUI_Component.ESizeMode.eWrap;
            m_label_points.height_mode = UGUI_Component.ESizeMode.eWrap;
            // Fixed literal shown until other code replaces it; this method never reads a real
            // score.
            m_label_points.text = "800.32";
            m_label_points.text_horizontal_alignment = UGUI_Component.EPositioning.eCenter;
            m_label_points.rich_text = false;
            m_label_points.clip_text = false;
            // Sizes wrap to the text, clipping is off and max_lines is 0. Text wider than the
            // 282-wide panel is therefore not cut by this label's own settings.
            m_label_points.max_lines = 0;
            m_label_points.font_name = "bebasneue";
            m_label_points.font_size = 62;
            m_label_points.font_style = FontStyle.Normal;
            // White text at size 62. The shadow colour and offset are set but show_text_shadow is
            // false, and the outline is off as well.
            m_label_points.content_color = new Color32(255, 255, 255, 255);
            m_label_points.show_text_shadow = false;
            m_label_points.shadow_color = new Color32(0, 0, 0, 255);
            m_label_points.shadow_offset = new Vector2(0f, 0f);
            m_label_points.show_text_outline = false;
            {
                UGUI.UGUI_RelativeLayout parent = m_layout_record_points;
                UGUI.UGUI_Label child = m_label_points;
                UGUI.UGUI_RelativeLayout.RuleDescription rule_description = new UGUI.UGUI_RelativeLayout.RuleDescription();
rule_description.h_rule = UGUI_Component.EPositioning.eCenter;
rule_description.v_rule = UGUI_Component.EPositioning.eCenter;
rule_description.h_param = 0f;
rule_description.v_param = 0f;
parent.addRule(child, rule_description);
            }
            // m_label_points_pkt
            m_label_points_pkt = new UGUI.UGUI_Label();
            m_layout_record_points.addChild(m_label_points_pkt);
            m_label_points_pkt.m_name = "m_label_points_pkt";
            // Fixed at 41 by 35, the same size as its quest_number_bg bitmap below, which is
            // centred on both axes inside the label.
            m_label_points_pkt.width = 41;
            m_label_points_pkt.height = 35;
            m_label_points_pkt.text = Model.Common.GetText("score.pts.name");
            m_label_points_pkt.text_horizontal_alignment = UGUI_Component.EPositioning.eCenter;
            m_label_points_pkt.rich_text = false;
            m_label_points_pkt.font_name = "bebasneue";
            m_label_points_pkt.font_size = 18;
            m_label_points_pkt.font_style = FontStyle.Normal;
            // Mid-grey text at 127,127,127, set apart from the white score next to it; the text
            // itself comes from the score.pts.name key.
            m_label_points_pkt.content_color = new Color32(127, 127, 127, 255);
            m_label_points_pkt.show_text_shadow = false;
            m_label_points_pkt.shadow_color = new Color32(0, 0, 0, 255);
            m_label_points_pkt.shadow_offset = new Vector2(0f, 0f);
            m_label_points_pkt.show_text_outline = false;
            m_label_points_pkt.addDisplayElement(new UGUI_DisplayElementBitmap()
            {
                m_state = string.Empty,
                icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/quest_number_bg"),
                m_rectangle = new Rect(0, 0, 41, 35),
                m_rule_h = UGUI_Component.EPositioning.eCenter,
                m_rule_v = UGUI_Component.EPositioning.eCenter
            }, false);
            {
                UGUI.UGUI_RelativeLayout parent = m_layout_record_points;
                UGUI.UGUI_Label child = m_label_points_pkt;
                UGUI.UGUI_RelativeLayout.RuleDescription rule_description = new UGUI.UGUI_RelativeLayout.RuleDescription();
// Right-aligned with -15 and vertically centred in the 60-tall row. The tag's 35 height is centred
// like the score, which shares the row through its own centre rule.
rule_description.h_rule = UGUI_Component.EPositioning.eRight;
rule_description.v_rule = UGUI_Component.EPositioning.eCenter;
rule_description.h_param = -15f;
rule_description.v_param = 0f;
parent.addRule(child, rule_description);
            }
            // m_icon_animal
            m_icon_animal = new UGUI_DelayedIcon();
            // The animal picture is added to m_layout_animal after the record panel. Its rule
            // below places it at the block's left edge.
            m_layout_animal.addChild(m_icon_animal);
            m_icon_animal.m_name = "m_icon_animal";
            m_icon_animal.width = 194;
            m_icon_animal.height = 110;
            // The icon's width of 194 and the record panel's width of 282 add up to 476, more than
            // the block's 444, so the two share some horizontal space. zet_order 10 is set only on
            // this icon and not on the panel.
            m_icon_animal.zet_order = 10;
            // Created with empty texture and icon names, so this method gives the icon no image of
            // its own; whatever it shows must be supplied to this field later.
            m_icon_animal.icon_data = new SimpleGraphics.IconData()
            {
                m_texture = UGUI_Manager.layout_manager.m_textures_manager.getTexture(string.Empty),
                m_uv = SimpleGraphics.IconData.RECT_STANDARD,
                m_name = string.Empty
            };
            // eExpand is used on both delayed icons here, the animal and the weapon. The cup and
            // multiplier icons use eOriginal instead.
            m_icon_animal.mode = UGUI_Icon.EMode.eExpand;
            {
                UGUI.UGUI_RelativeLayout parent = m_layout_animal;
                UGUI_DelayedIcon child = m_icon_animal;
                UGUI.UGUI_RelativeLayout.RuleDescription rule_description = new UGUI.UGUI_RelativeLayout.RuleDescription();
rule_description.h_rule = UGUI_Component.EPositioning.eLeft;
rule_description.v_rule = UGUI_Component.EPositioning.eTop;
rule_description.h_param = 0f;
// Left edge with v_param 65, five pixels lower than the record panel's 60. If counted from the
// top, the 110-tall icon spans 65 to 175 of the block's 225.
rule_description.v_param = 65f;
parent.addRule(child, rule_description);
            }
            // m_layout_goblets
            m_layout_goblets = new UGUI.UGUI_RelativeLayout();
            // Lower block of the left column, sized 444 by 232, holding the goblet title, the
            // three counters and the button.
            m_layout_left.addChild(m_layout_goblets);
            m_layout_goblets.m_name = "m_layout_goblets";
            m_layout_goblets.width = 444;
            m_layout_goblets.height = 232;
            {
                UGUI.UGUI_RelativeLayout parent = m_layout_left;
                UGUI.UGUI_RelativeLayout child = m_layout_goblets;
                UGUI.UGUI_RelativeLayout.RuleDescription rule_description = new UGUI.UGUI_RelativeLayout.RuleDescription();
rule_description.h_rule = UGUI_Component.EPositioning.eCenter;
// Bottom-aligned with offset 0, so it stacks under the top-aligned 225-tall animal block inside
// the 460-tall column.
rule_description.v_rule = UGUI_Component.EPositioning.eBottom;
rule_description.h_param = 0f;
rule_description.v_param = 0f;
parent.addRule(child, rule_description);
            }
            // m_label_goblets_description
            m_label_goblets_description = new UGUI.UGUI_Label();
            m_layout_goblets.addChild(m_label_goblets_description);
            m_label_goblets_description.m_name = "m_label_goblets_description";
            m_label_goblets_description.percent_width = 100f;
            m_label_goblets_description.height = 40;
            m_label_goblets_description.text = Model.Common.GetText("profile.goblets.title");
            m_label_goblets_description.text_horizontal_alignment = UGUI_Component.EPositioning.eCenter;
            m_label_goblets_description.rich_text = false;
            LHFonts.applyDefinition(m_label_goblets_description, LHFonts.FontType.ePixel);
            m_label_goblets_description.font_size = 26;
            m_label_goblets_description.addDisplayElement(new UGUI_DisplayElementResizableBitmap()
            {
                m_state = string.Empty,
                icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/pattern"),
                m_rectangle = new Rect(0, 0, 3, 3),
                m_rule_h = UGUI_Component.EPositioning.eAbsolute,
                m_rule_v = UGUI_Component.EPositioning.eAbsolute,
                m_width_mode = UGUI_Component.ESizeMode.ePercentage,
                m_height_mode = UGUI_Component.ESizeMode.ePercentage,
                horizontal_tiling = true,
                vertical_tiling = true
            }, false);
            {
                UGUI.UGUI_RelativeLayout parent = m_layout_goblets;
                UGUI.UGUI_Label child = m_label_goblets_description;
                UGUI.UGUI_RelativeLayout.RuleDescription rule_description = new UGUI.UGUI_RelativeLayout.RuleDescription();
rule_description.h_rule = UGUI_Component.EPositioning.eCenter;
rule_description.v_rule = UGUI_Component.EPositioning.eTop;
rule_description.h_param = 0f;
rule_description.v_param = 0f;
parent.addRule(child, rule_description);
            }
            // m_hbox_goblets
            m_hbox_goblets = new UGUI.UGUI_HBox();
            m_layout_goblets.addChild(m_hbox_goblets);
            m_hbox_goblets.m_name = "m_hbox_goblets";
            m_hbox_goblets.width = 444;
            m_hbox_goblets.height = 84;
            // padding_left of 24 and gaps of 41 space out the three cup boxes inside the 444-wide,
            // 84-tall row. The padding is only on the left side.
            m_hbox_goblets.padding_left = 24f;
            m_hbox_goblets.padding_right = 0;
            m_hbox_goblets.padding_top = 0;
            m_hbox_goblets.padding_bottom = 0;
            m_hbox_goblets.gaps = 41f;
            // auto_layout eCenter is set on this row and on each of the three inner cup boxes, so
            // all four boxes use the same alignment value.
            m_hbox_goblets.auto_layout = UGUI_Component.EPositioning.eCenter;
            {
                UGUI.UGUI_RelativeLayout parent = m_layout_goblets;
                UGUI.UGUI_HBox child = m_hbox_goblets;
                UGUI.UGUI_RelativeLayout.RuleDescription rule_description = new UGUI.UGUI_RelativeLayout.RuleDescription();
rule_description.h_rule = UGUI_Component.EPositioning.eCenter;
rule_description.v_rule = UGUI_Component.EPositioning.eCenter;
rule_description.h_param = 0f;
rule_description.v_param = 0f;
parent.addRule(child, rule_description);
            }
            // m_hbox_golden_goblet
            m_hbox_golden_goblet = new UGUI.UGUI_HBox();
            // First of three identical sub-boxes, one per cup colour. Each is 84 tall, matching
            // m_hbox_goblets, and wraps its width to its icon, multiplier and amount.
            m_hbox_goblets.addChild(m_hbox_golden_goblet);
            m_hbox_golden_goblet.m_name = "m_hbox_golden_goblet";
            m_hbox_golden_goblet.width_mode = UGUI_Component.ESizeMode.eWrap;
            m_hbox_golden_goblet.height = 84;
            m_hbox_golden_goblet.padding_left = 0;
            m_hbox_golden_goblet.padding_right = 0;
            m_hbox_golden_goblet.padding_top = 0;
            m_hbox_golden_goblet.padding_bottom = 0;
            m_hbox_golden_goblet.gaps = 0f;
            m_hbox_golden_goblet.auto_layout = UGUI_Component.EPositioning.eCenter;
            // The three cup boxes are given weights 1, 2 and 3 in the order they are added:
            // golden, silver, bronze.
            m_hbox_goblets.addWeight(m_hbox_golden_goblet, 1);
            // m_icon_golden_goblet
            m_icon_golden_goblet = new UGUI.UGUI_Icon();
            m_hbox_golden_goblet.addChild(m_icon_golden_goblet);
            m_icon_golden_goblet.m_name = "m_icon_golden_goblet";
            // Both sizes wrap to the image, and eOriginal is set below, so the cup texture's own
            // pixel size decides the icon's size.
            m_icon_golden_goblet.width_mode = UGUI_Component.ESizeMode.eWrap;
            m_icon_golden_goblet.height_mode = UGUI_Component.ESizeMode.eWrap;
            // The same path string is passed to getTexture and stored as m_name, so the texture
            // path and the icon name stay matched. Each cup and multiplier icon follows this.
            m_icon_golden_goblet.icon_data = new SimpleGraphics.IconData()
            {
                m_texture = UGUI_Manager.layout_manager.m_textures_manager.getTexture("GUI_Elements/profil/profile_gold_cup_counter_icon"),
                m_uv = SimpleGraphics.IconData.RECT_STANDARD,
                m_name = "GUI_Elements/profil/profile_gold_cup_counter_icon"
            };
            m_icon_golden_goblet.mode = UGUI_Icon.EMode.eOriginal;
            m_hbox_golden_goblet.addWeight(m_icon_golden_goblet, 1);
            // m_icon_golden_multiplier
            m_icon_golden_multiplier = new UGUI.UGUI_Icon();
            m_hbox_golden_goblet.addChild(m_icon_golden_multiplier);
            m_icon_golden_multiplier.m_name = "m_icon_golden_multiplier";
            m_icon_golden_multiplier.width_mode = UGUI_Component.ESizeMode.eWrap;
            m_icon_golden_multiplier.height_mode = UGUI_Component.ESizeMode.eWrap;
            // All three multiplier icons load the same buff_multiplier texture; only the cup icon
            // and the amount differ from one colour to the next.
            m_icon_golden_multiplier.icon_data = new SimpleGraphics.IconData()
            {
                m_texture = UGUI_Manager.layout_manager.m_textures_manager.getTexture("GUI_Elements/common_new/buff_multiplier"),
                m_uv = SimpleGraphics.IconData.RECT_STANDARD,
                m_name = "GUI_Elements/common_new/buff_multiplier"
            };
            m_icon_golden_multiplier.mode = UGUI_Icon.EMode.eOriginal;
            // Within each cup box the icon, the multiplier and the amount get weights 1, 2 and 3
            // in the order they are added.
            m_hbox_golden_goblet.addWeight(m_icon_golden_multiplier, 2);

            // m_label_golden_goblet_amount
            m_label_golden_goblet_amount = new UGUI.UGUI_Label();
            m_hbox_golden_goblet.addChild(m_label_golden_goblet_amount);
            m_label_golden_goblet_amount.m_name = "m_label_golden_goblet_amount";
            m_label_golden_goblet_amount.width_mode = UGUI_Component.ESizeMode.eWrap;
            m_label_golden_goblet_amount.height_mode = UGUI_Component.ESizeMode.eWrap;
            // Only padding_left is non-zero, giving 5 pixels between the multiplier icon and the
            // number.
            m_label_golden_goblet_amount.padding_left = 5;
            m_label_golden_goblet_amount.padding_right = 0;
            m_label_golden_goblet_amount.padding_top = 0;
            m_label_golden_goblet_amount.padding_bottom = 0;
            // Fixed literal count; nothing in this file sets a real golden cup total.
            m_label_golden_goblet_amount.text = "11";
            m_label_golden_goblet_amount.text_horizontal_alignment = UGUI_Component.EPositioning.eCenter;
            m_label_golden_goblet_amount.rich_text = false;
            m_label_golden_goblet_amount.clip_text = false;
            m_label_golden_goblet_amount.max_lines = 0;
            LHFonts.applyDefinition(m_label_golden_goblet_amount, LHFonts.FontType.ePixel);
            m_label_golden_goblet_amount.font_size = 26;
            m_hbox_golden_goblet.addWeight(m_label_golden_goblet_amount, 3);
            // m_hbox_silver_goblet
            m_hbox_silver_goblet = new UGUI.UGUI_HBox();
            // Silver box: same sizes, paddings, gaps and child structure as the golden one. Only
            // its outer weight, cup texture and literal amount change.
            m_hbox_goblets.addChild(m_hbox_silver_goblet);
            m_hbox_silver_goblet.m_name = "m_hbox_silver_goblet";
            m_hbox_silver_goblet.width_mode = UGUI_Component.ESizeMode.eWrap;
            m_hbox_silver_goblet.height = 84;
            m_hbox_silver_goblet.padding_left = 0;
            m_hbox_silver_goblet.padding_right = 0;
            m_hbox_silver_goblet.padding_top = 0;
            m_hbox_silver_goblet.padding_bottom = 0;
            m_hbox_silver_goblet.gaps = 0f;
            m_hbox_silver_goblet.auto_layout = UGUI_Component.EPositioning.eCenter;
            // Weight 2, the middle of the 1, 2, 3 sequence on m_hbox_goblets.
            m_hbox_goblets.addWeight(m_hbox_silver_goblet, 2);
            // m_icon_silver_goblet
            m_icon_silver_goblet = new UGUI.UGUI_Icon();
            m_hbox_silver_goblet.addChild(m_icon_silver_goblet);
            m_icon_silver_goblet.m_name = "m_icon_silver_goblet";
            m_icon_silver_goblet.width_mode = UGUI_Component.ESizeMode.eWrap;
            m_icon_silver_goblet.height_mode = UGUI_Component.ESizeMode.eWrap;
            m_icon_silver_goblet.icon_data = new SimpleGraphics.IconData()
            {
                m_texture = UGUI_Manager.layout_manager.m_textures_manager.getTexture("GUI_Elements/profil/profile_silver_cup_counter_icon"),
                m_uv = SimpleGraphics.IconData.RECT_STANDARD,
                m_name = "GUI_Elements/profil/profile_silver_cup_counter_icon"
            };
            m_icon_silver_goblet.mode = UGUI_Icon.EMode.eOriginal;
            m_hbox_silver_goblet.addWeight(m_icon_silver_goblet, 1);
            // m_icon_silver_multiplier
            m_icon_silver_multiplier = new UGUI.UGUI_Icon();
            m_hbox_silver_goblet.addChild(m_icon_silver_multiplier);
            m_icon_silver_multiplier.m_name = "m_icon_silver_multiplier";
            m_icon_silver_multiplier.width_mode = UGUI_Component.ESizeMode.eWrap;
            m_icon_silver_multiplier.height_mode = UGUI_Component.ESizeMode.eWrap;
            m_icon_silver_multiplier.icon_data = new SimpleGraphics.IconData()
            {
                m_texture = UGUI_Manager.layout_manager.m_textures_manager.getTexture("GUI_Elements/common_new/buff_multiplier"),
                m_uv = SimpleGraphics.IconData.RECT_STANDARD,
                m_name = "GUI_Elements/common_new/buff_multiplier"
            };
            m_icon_silver_multiplier.mode = UGUI_Icon.EMode.eOriginal;
            m_hbox_silver_goblet.addWeight(m_icon_silver_multiplier, 2);

            // m_label_silver_goblet_amount
            m_label_silver_goblet_amount = new UGUI.UGUI_Label();
            m_hbox_silver_goblet.addChild(m_label_silver_goblet_amount);
            m_label_silver_goblet_amount.m_name = "m_label_silver_goblet_amount";
            m_label_silver_goblet_amount.width_mode = UGUI_Component.ESizeMode.eWrap;
            m_label_silver_goblet_amount.height_mode = UGUI_Component.ESizeMode.eWrap;
            m_label_silver_goblet_amount.padding_left = 5;
            m_label_silver_goblet_amount.padding_right = 0;
            m_label_silver_goblet_amount.padding_top = 0;
            m_label_silver_goblet_amount.padding_bottom = 0;
            // Fixed literal count for silver, replaced only by code outside this method.
            m_label_silver_goblet_amount.text = "66";
            m_label_silver_goblet_amount.text_horizontal_alignment = UGUI_Component.EPositioning.eCenter;
            m_label_silver_goblet_amount.rich_text = false;
            m_label_silver_goblet_amount.clip_text = false;
            m_label_silver_goblet_amount.max_lines = 0;
            LHFonts.applyDefinition(m_label_silver_goblet_amount, LHFonts.FontType.ePixel);
            m_label_silver_goblet_amount.font_size = 26;
            m_hbox_silver_goblet.addWeight(m_label_silver_goblet_amount, 3);
            // m_hbox_bronze_goblet
            m_hbox_bronze_goblet = new UGUI.UGUI_HBox();
            // Bronze box, the third and last child of m_hbox_goblets, built exactly like the
            // golden and silver boxes.
            m_hbox_goblets.addChild(m_hbox_bronze_goblet);
            m_hbox_bronze_goblet.m_name = "m_hbox_bronze_goblet";
            m_hbox_bronze_goblet.width_mode = UGUI_Component.ESizeMode.eWrap;
            m_hbox_bronze_goblet.height = 84;
            m_hbox_bronze_goblet.padding_left = 0;
            m_hbox_bronze_goblet.padding_right = 0;
            m_hbox_bronze_goblet.padding_top = 0;
            m_hbox_bronze_goblet.padding_bottom = 0;
            m_hbox_bronze_goblet.gaps = 0f;
            m_hbox_bronze_goblet.auto_layout = UGUI_Component.EPositioning.eCenter;
            // Weight 3 completes the 1, 2, 3 sequence across the three cup boxes.
            m_hbox_goblets.addWeight(m_hbox_bronze_goblet, 3);
            // m_icon_bronze_goblet
            m_icon_bronze_goblet = new UGUI.UGUI_Icon();
            m_hbox_bronze_goblet.addChild(m_icon_bronze_goblet);
            m_icon_bronze_goblet.m_name = "m_icon_bronze_goblet";
            m_icon_bronze_goblet.width_mode = UGUI_Component.ESizeMode.eWrap;
            m_icon_bronze_goblet.height_mode = UGUI_Component.ESizeMode.eWrap;
            m_icon_bronze_goblet.icon_data = new SimpleGraphics.IconData()
            {
                m_texture = UGUI_Manager.layout_manager.m_textures_manager.getTexture("GUI_Elements/profil/profile_bronze_cup_counter_icon"),
                m_uv = SimpleGraphics.IconData.RECT_STANDARD,
                m_name = "GUI_Elements/profil/profile_bronze_cup_counter_icon"
            };
            m_icon_bronze_goblet.mode = UGUI_Icon.EMode.eOriginal;
            m_hbox_bronze_goblet.addWeight(m_icon_bronze_goblet, 1);
            // m_icon_bronze_multiplier
            m_icon_bronze_multiplier = new UGUI.UGUI_Icon();
            m_hbox_bronze_goblet.addChild(m_icon_bronze_multiplier);
            m_icon_bronze_multiplier.m_name = "m_icon_bronze_multiplier";
            m_icon_bronze_multiplier.width_mode = UGUI_Component.ESizeMode.eWrap;
            m_icon_bronze_multiplier.height_mode = UGUI_Component.ESizeMode.eWrap;
            m_icon_bronze_multiplier.icon_data = new SimpleGraphics.IconData()
            {
                m_texture = UGUI_Manager.layout_manager.m_textures_manager.getTexture("GUI_Elements/common_new/buff_multiplier"),
                m_uv = SimpleGraphics.IconData.RECT_STANDARD,
                m_name = "GUI_Elements/common_new/buff_multiplier"
            };
            m_icon_bronze_multiplier.mode = UGUI_Icon.EMode.eOriginal;
            m_hbox_bronze_goblet.addWeight(m_icon_bronze_multiplier, 2);

            // m_label_bronze_goblet_amount
            m_label_bronze_goblet_amount = new UGUI.UGUI_Label();
            m_hbox_bronze_goblet.addChild(m_label_bronze_goblet_amount);
            m_label_bronze_goblet_amount.m_name = "m_label_bronze_goblet_amount";
            m_label_bronze_goblet_amount.width_mode = UGUI_Component.ESizeMode.eWrap;
            m_label_bronze_goblet_amount.height_mode = UGUI_Component.ESizeMode.eWrap;
            m_label_bronze_goblet_amount.padding_left = 5;
            m_label_bronze_goblet_amount.padding_right = 0;
            m_label_bronze_goblet_amount.padding_top = 0;
            m_label_bronze_goblet_amount.padding_bottom = 0;
            // Fixed literal count for bronze.
            m_label_bronze_goblet_amount.text = "99";
            m_label_bronze_goblet_amount.text_horizontal_alignment = UGUI_Component.EPositioning.eCenter;
            m_label_bronze_goblet_amount.rich_text = false;
            m_label_bronze_goblet_amount.clip_text = false;
            m_label_bronze_goblet_amount.max_lines = 0;
            LHFonts.applyDefinition(m_label_bronze_goblet_amount, LHFonts.FontType.ePixel);
            m_label_bronze_goblet_amount.font_size = 26;
            m_hbox_bronze_goblet.addWeight(m_label_bronze_goblet_amount, 3);
            // m_button_goblets
            m_button_goblets = new UGUI_ButtonGreenResizable();
            // The green button sits in m_layout_goblets beside the title and counter row; its
            // caption comes from the profile.goblets.button key.
            m_layout_goblets.addChild(m_button_goblets);
            m_button_goblets.m_name = "m_button_goblets";
            m_button_goblets.width_mode = UGUI_Component.ESizeMode.eWrap;
            m_button_goblets.height = 30;
            // The width wraps to the caption but never drops below 141. A short translated caption
            // still yields at least a 141-wide, 30-tall button.
            m_button_goblets.min_width = 141;
            m_button_goblets.text = Model.Common.GetText("profile.goblets.button");
            m_button_goblets.text_horizontal_alignment = UGUI_Component.EPositioning.eCenter;
            m_button_goblets.rich_text = false;
            {
                UGUI.UGUI_RelativeLayout parent = m_layout_goblets;
                UGUI_ButtonGreenResizable child = m_button_goblets;
                UGUI.UGUI_RelativeLayout.RuleDescription rule_description = new UGUI.UGUI_RelativeLayout.RuleDescription();
rule_description.h_rule = UGUI_Component.EPositioning.eCenter;
rule_description.v_rule = UGUI_Component.EPositioning.eBottom;
rule_description.h_param = 0f;
// Bottom-aligned with v_param -17. If counted from the bottom edge, the button's 30 pixels sit in
// the lower part of the 232-tall block, under the 84-tall counter row.
rule_description.v_param = -17f;
parent.addRule(child, rule_description);
            }
            // m_layout_right
            m_layout_right = new UGUI.UGUI_RelativeLayout();
            // The right column is added straight to this tab, like the left one, but is placed by
            // a rule on the tab instead of x and y.
            addChild(m_layout_right);
            m_layout_right.m_name = "m_layout_right";
            m_layout_right.width = 444;
            m_layout_right.height = 460;
            {
                // The same 3x3 separator frame as the left column's, drawn behind the right
                // column.
                UGUI.UGUI_RelativeLayout parent = m_layout_right;
                {
UGUI.UGUI_DisplayElement3x3Bitmap display_element = new UGUI.UGUI_DisplayElement3x3Bitmap();
display_element.m_state = string.Empty;
display_element.icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/separator_frame");
display_element.m_rectangle = new UnityEngine.Rect(0, 0, 16, 16);
display_element.m_rule_h = UGUI_Component.EPositioning.eAbsolute;
display_element.m_rule_v = UGUI_Component.EPositioning.eAbsolute;
display_element.const_left = 4;
display_element.const_right = 4;
display_element.const_top = 4;
display_element.const_bottom = 4;
display_element.m_width_mode = UGUI_Component.ESizeMode.ePercentage;
display_element.m_height_mode = UGUI_Component.ESizeMode.ePercentage;
display_element.horizontal_tiling = false;
display_element.vertical_tiling = false;
parent.addDisplayElement(display_element, false);
}
            }
            {
                // The tab itself is the parent here: eRight with eCenter puts the 444 by 460
                // column against the tab's right edge. It is vertically centred in the 462 height,
                // leaving one pixel above and below.
                UGUI.UGUI_RelativeLayout parent = this;
                UGUI.UGUI_RelativeLayout child = m_layout_right;
                UGUI.UGUI_RelativeLayout.RuleDescription rule_description = new UGUI.UGUI_RelativeLayout.RuleDescription();
rule_description.h_rule = UGUI_Component.EPositioning.eRight;
rule_description.v_rule = UGUI_Component.EPositioning.eCenter;
rule_description.h_param = 0f;
rule_description.v_param = 0f;
parent.addRule(child, rule_description);
            }
            // m_layout_weapon
            m_layout_weapon = new UGUI.UGUI_RelativeLayout();
            // Upper block of the right column, 444 wide and 150 tall, holding the weapon title and
            // picture.
            m_layout_right.addChild(m_layout_weapon);
            m_layout_weapon.m_name = "m_layout_weapon";
            m_layout_weapon.width = 444;
            // Its height of 150 plus the stats block's 302 gives 452, leaving 8 of the column's
            // 460. Those 8 pixels cover the offsets of 1 on this block and 5 on the stats block.
            m_layout_weapon.height = 150;
            {
                UGUI.UGUI_RelativeLayout parent = m_layout_right;
                UGUI.UGUI_RelativeLayout child = m_layout_weapon;
                UGUI.UGUI_RelativeLayout.RuleDescription rule_description = new UGUI.UGUI_RelativeLayout.RuleDescription();
rule_description.h_rule = UGUI_Component.EPositioning.eCenter;
rule_description.v_rule = UGUI_Component.EPositioning.eTop;
rule_description.h_param = 0f;
// Top-aligned with v_param 1 instead of 0, one pixel off the column's top, where the frame is
// drawn.
rule_description.v_param = 1f;
parent.addRule(child, rule_description);
            }
            // m_label_weapon_description
            m_label_weapon_description = new UGUI.UGUI_Label();
            m_layout_weapon.addChild(m_label_weapon_description);
            m_label_weapon_description.m_name = "m_label_weapon_description";
            m_label_weapon_description.percent_width = 100f;
            m_label_weapon_description.height = 40;
            // The section title text comes from the profile.favourite.weapon key and is styled
            // like the other three section titles.
            m_label_weapon_description.text = Model.Common.GetText("profile.favourite.weapon");
            m_label_weapon_description.text_horizontal_alignment = UGUI_Component.EPositioning.eCenter;
            m_label_weapon_description.rich_text = false;
            LHFonts.applyDefinition(m_label_weapon_description, LHFonts.FontType.ePixel);
            m_label_weapon_description.font_size = 26;
            m_label_weapon_description.addDisplayElement(new UGUI_DisplayElementResizableBitmap()
            {
                m_state = string.Empty,
                icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/pattern"),
                m_rectangle = new Rect(0, 0, 3, 3),
                m_rule_h = UGUI_Component.EPositioning.eAbsolute,
                m_rule_v = UGUI_Component.EPositioning.eAbsolute,
                m_width_mode = UGUI_Component.ESizeMode.ePercentage,
                m_height_mode = UGUI_Component.ESizeMode.ePercentage,
                horizontal_tiling = true,
                vertical_tiling = true
            }, false);
            {
                UGUI.UGUI_RelativeLayout parent = m_layout_weapon;
                UGUI.UGUI_Label child = m_label_weapon_description;
                UGUI.UGUI_RelativeLayout.RuleDescription rule_description = new UGUI.UGUI_RelativeLayout.RuleDescription();
rule_description.h_rule = UGUI_Component.EPositioning.eCenter;
rule_description.v_rule = UGUI_Component.EPositioning.eTop;
rule_description.h_param = 0f;
rule_description.v_param = 0f;
parent.addRule(child, rule_description);
            }
            // m_icon_weapon
            m_icon_weapon = new UGUI_DelayedWeaponIcon();
            // 440 wide inside the 444-wide block, 4 pixels narrower. Its height of 100 under the
            // 40-tall title uses 140 of the block's 150.
            m_layout_weapon.addChild(m_icon_weapon);
            m_icon_weapon.m_name = "m_icon_weapon";
            m_icon_weapon.width = 440;
            m_icon_weapon.height = 100;
            // Empty texture and name here as well, so the weapon image is not set by this method
            // and has to be assigned to this field later.
            m_icon_weapon.icon_data = new SimpleGraphics.IconData()
            {
                m_texture = UGUI_Manager.layout_manager.m_textures_manager.getTexture(string.Empty),
                m_uv = SimpleGraphics.IconData.RECT_STANDARD,
                m_name = string.Empty
            };
            m_icon_weapon.mode = UGUI_Icon.EMode.eExpand;
            // A decoration bitmap of 168 by 120 is centred on the icon. Its 120 height is 20 more
            // than the icon's 100, and its source rectangle starts at y 1, not 0.
            m_icon_weapon.addDisplayElement(new UGUI_DisplayElementBitmap()
            {
                m_state = string.Empty,
                icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/profil/profile_weapon_decoration"),
                m_rectangle = new Rect(0, 1, 168, 120),
                m_rule_h = UGUI_Component.EPositioning.eCenter,
                m_rule_v = UGUI_Component.EPositioning.eCenter
            }, false);
            {
                UGUI.UGUI_RelativeLayout parent = m_layout_weapon;
                UGUI_DelayedWeaponIcon child = m_icon_weapon;
                UGUI.UGUI_RelativeLayout.RuleDescription rule_description = new UGUI.UGUI_RelativeLayout.RuleDescription();
rule_description.h_rule = UGUI_Component.EPositioning.eCenter;
// Bottom-aligned, so the picture sits under the top-aligned title. That order holds only while the
// title height plus 100 stays within 150.
rule_description.v_rule = UGUI_Component.EPositioning.eBottom;
rule_description.h_param = 0f;
rule_description.v_param = 0f;
parent.addRule(child, rule_description);
            }
            // m_layout_stats
            m_layout_stats = new UGUI.UGUI_RelativeLayout();
            // Lower block of the right column, 444 by 302, with the stats title and the VBox of
            // six rows.
            m_layout_right.addChild(m_layout_stats);
            m_layout_stats.m_name = "m_layout_stats";
            m_layout_stats.width = 444;
            m_layout_stats.height = 302;
            {
                UGUI.UGUI_RelativeLayout parent = m_layout_right;
                UGUI.UGUI_RelativeLayout child = m_layout_stats;
                UGUI.UGUI_RelativeLayout.RuleDescription rule_description = new UGUI.UGUI_RelativeLayout.RuleDescription();
rule_description.h_rule = UGUI_Component.EPositioning.eCenter;
rule_description.v_rule = UGUI_Component.EPositioning.eBottom;
rule_description.h_param = 0f;
// Bottom-aligned with v_param 5, sitting under the weapon block in the same column.
rule_description.v_param = 5f;
parent.addRule(child, rule_description);
            }
            // m_label_stats_description
            m_label_stats_description = new UGUI.UGUI_Label();
            m_layout_stats.addChild(m_label_stats_description);
            m_label_stats_description.m_name = "m_label_stats_description";
            m_label_stats_description.percent_width = 100f;
            m_label_stats_description.height = 40;
            m_label_stats_description.text = Model.Common.GetText("profile.stats");
            m_label_stats_description.text_horizontal_alignment = UGUI_Component.EPositioning.eCenter;
            m_label_stats_description.rich_text = false;
            LHFonts.applyDefinition(m_label_stats_description, LHFonts.FontType.ePixel);
            m_label_stats_description.font_size = 26;
            m_label_stats_description.addDisplayElement(new UGUI_DisplayElementResizableBitmap()
            {
                m_state = string.Empty,
                icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/pattern"),
                m_rectangle = new Rect(0, 0, 3, 3),
                m_rule_h = UGUI_Component.EPositioning.eAbsolute,
                m_rule_v = UGUI_Component.EPositioning.eAbsolute,
                m_width_mode = UGUI_Component.ESizeMode.ePercentage,
                m_height_mode = UGUI_Component.ESizeMode.ePercentage,
                horizontal_tiling = true,
                vertical_tiling = true
            }, false);
            {
                UGUI.UGUI_RelativeLayout parent = m_layout_stats;
                UGUI.UGUI_Label child = m_label_stats_description;
                UGUI.UGUI_RelativeLayout.RuleDescription rule_description = new UGUI.UGUI_RelativeLayout.RuleDescription();
rule_description.h_rule = UGUI_Component.EPositioning.eCenter;
rule_description.v_rule = UGUI_Component.EPositioning.eTop;
rule_description.h_param = 0f;
// Top-aligned with v_param 1, the same one-pixel offset the weapon block uses against the column.
rule_description.v_param = 1f;
parent.addRule(child, rule_description);
            }
            // m_vbox_stats
            m_vbox_stats = new UGUI.UGUI_VBox();
            // Both sizes wrap to the six rows, so the box grows or shrinks with them. It is
            // centred in m_layout_stats by the rule below.
            m_layout_stats.addChild(m_vbox_stats);
            m_vbox_stats.m_name = "m_vbox_stats";
            m_vbox_stats.width_mode = UGUI_Component.ESizeMode.eWrap;
            m_vbox_stats.height_mode = UGUI_Component.ESizeMode.eWrap;
            m_vbox_stats.padding_left = 0;
            m_vbox_stats.padding_right = 0;
            m_vbox_stats.padding_top = 0;
            m_vbox_stats.padding_bottom = 0;
            // With six rows and gaps of 4, the gaps add up to 5 × 4 = 20 pixels on top of the
            // rows' own heights.
            m_vbox_stats.gaps = 4f;
            m_vbox_stats.auto_layout = UGUI_Component.EPositioning.eCenter;
            {
                UGUI.UGUI_RelativeLayout parent = m_layout_stats;
                UGUI.UGUI_VBox child = m_vbox_stats;
                UGUI.UGUI_RelativeLayout.RuleDescription rule_description = new UGUI.UGUI_RelativeLayout.RuleDescription();
rule_description.h_rule = UGUI_Component.EPositioning.eCenter;
rule_description.v_rule = UGUI_Component.EPositioning.eCenter;
rule_description.h_param = 0f;
// Centred on both axes with v_param 15. This shifts the wrapped box off the exact centre, away
// from the 40-tall title at the top if the offset points downward.
rule_description.v_param = 15f;
parent.addRule(child, rule_description);
            }
            // m_stat_accuracy
            m_stat_accuracy = new UGUI_ProfileStatParameter();
            // Each stat row gets only a name and a zet_order. Its size and content come from its
            // own class, and the VBox stacks the rows in the order they are added.
            m_vbox_stats.addChild(m_stat_accuracy);
            m_stat_accuracy.m_name = "m_stat_accuracy";
            m_stat_accuracy.zet_order = 1;
            // m_stat_hunted_animals
            m_stat_hunted_animals = new UGUI_ProfileStatParameter();
            m_vbox_stats.addChild(m_stat_hunted_animals);
            m_stat_hunted_animals.m_name = "m_stat_hunted_animals";
            m_stat_hunted_animals.zet_order = 2;
            // m_stat_heart_shots
            m_stat_heart_shots = new UGUI_ProfileStatParameter();
            m_vbox_stats.addChild(m_stat_heart_shots);
            m_stat_heart_shots.m_name = "m_stat_heart_shots";
            m_stat_heart_shots.zet_order = 3;
            // m_stat_tournaments
            m_stat_tournaments = new UGUI_ProfileStatParameter();
            m_vbox_stats.addChild(m_stat_tournaments);
            m_stat_tournaments.m_name = "m_stat_tournaments";
            m_stat_tournaments.zet_order = 4;
            // m_stat_free_hunts
            m_stat_free_hunts = new UGUI_ProfileStatParameter();
            m_vbox_stats.addChild(m_stat_free_hunts);
            m_stat_free_hunts.m_name = "m_stat_free_hunts";
            m_stat_free_hunts.zet_order = 5;
            // m_stat_run_hunts
            m_stat_run_hunts = new UGUI_ProfileStatParameterNoUnderline();
            m_vbox_stats.addChild(m_stat_run_hunts);
            m_stat_run_hunts.m_name = "m_stat_run_hunts";
            m_stat_run_hunts.zet_order = 6;
        }
        
        /// <summary>
        /// Called from createChildren after base.createChildren and before any child is built. As
        /// written, it adds nothing to the tab.
        /// </summary>
        private void decorateMe()
        {
        // There are no decorate methods defined for this component
        }
    }
}
