/*
 * Builds a compact player panel in a RelativeLayout: a 50 x 50 delayed-load avatar on the left,
 * and to its right a name label above an experience strip. The strip is its own 150 x 22
 * RelativeLayout that stacks a full progress bar with its background bitmap, a percentage label
 * and a level badge. The bar sits at fixed 0, 0 coordinates, while the two labels are placed by
 * the strip's rules. Each child is added first, then configured, then given its rule.
 */
using UnityEngine;
using SimpleGraphics;
using UGUI;
using GameUI;

namespace GameUI
{
    public class UGUI_PlayerInfoSmall : UGUI_RelativeLayout
    {
        public UGUI_DelayedIcon m_icon_player;
        public UGUI_Label m_label_name;
        public UGUI_RelativeLayout m_layout_exp;
        public UGUI_ProgressBar m_progress_exp;
        public UGUI_Label m_label_percent_exp;
        public UGUI_Label m_label_level;

        public UGUI_PlayerInfoSmall()
        {
            x = 100;
            y = 100;
            // 256 x 70 is only the starting size; UGUI_CupsListLayout overwrites the width with
            // 290 after construction.
            width = 256;
            height = 70;
            padding_left = 5;
            padding_right = 5;
            padding_top = 0;
            padding_bottom = 0;
        }

        public override void createChildren()
        {
            base.createChildren();
            decorateMe();

            // create child components from specification
            m_icon_player = new UGUI_DelayedIcon();
            addChild(m_icon_player);
            m_icon_player.m_name = "m_icon_player";
            m_icon_player.width = 50;
            m_icon_player.height = 50;
            m_icon_player.icon_data = new IconData()
            {
                m_texture = UGUI_Manager.layout_manager.m_textures_manager.getTexture(string.Empty),
                m_uv = IconData.RECT_STANDARD,
                m_name = string.Empty
            };
            m_icon_player.mode = UGUI_Icon.EMode.eExpand;
            addRule(m_icon_player,
                new UGUI_RelativeLayout.RuleDescription()
                {
                    h_rule = UGUI_Component.EPositioning.eLeft,
                    v_rule = UGUI_Component.EPositioning.eCenter,
                    h_param = 7,
                    v_param = 0
                });

            m_label_name = new UGUI_Label();
            addChild(m_label_name);
            m_label_name.m_name = "m_label_name";
            m_label_name.x = 100;
            m_label_name.y = 100;
            m_label_name.width_mode = UGUI_Component.ESizeMode.eWrap;
            m_label_name.height_mode = UGUI_Component.ESizeMode.eWrap;
            m_label_name.text = "Bartlomiej Simpson";
            m_label_name.text_horizontal_alignment = UGUI_Component.EPositioning.eCenter;
            m_label_name.rich_text = false;
            m_label_name.clip_text = false;
            m_label_name.max_lines = 0;
            LHFonts.applyDefinition(m_label_name, 2);
            // As with the other labels, the explicit size is set after applyDefinition, so 16 is
            // the last value written.
            m_label_name.font_size = 16;
            addRule(m_label_name,
                new UGUI_RelativeLayout.RuleDescription()
                {
                    h_rule = UGUI_Component.EPositioning.eLeft,
                    v_rule = UGUI_Component.EPositioning.eTop,
                    h_param = 70,
                    v_param = 8
                });

            m_layout_exp = new UGUI_RelativeLayout();
            addChild(m_layout_exp);
            m_layout_exp.m_name = "m_layout_exp";
            m_layout_exp.width = 150;
            m_layout_exp.height = 22;
            addRule(m_layout_exp,
                new UGUI_RelativeLayout.RuleDescription()
                {
                    h_rule = UGUI_Component.EPositioning.eLeft,
                    v_rule = UGUI_Component.EPositioning.eBottom,
                    h_param = 70,
                    v_param = -10
                });

            m_progress_exp = new UGUI_ProgressBar();
            m_layout_exp.addChild(m_progress_exp);
            m_progress_exp.m_name = "m_progress_exp";
            m_progress_exp.x = 0;
            m_progress_exp.y = 0;
            m_progress_exp.width = 150;
            // The bar has the same 150 x 22 size as the strip and sits at 0, 0, so it fills the
            // strip completely.
            m_progress_exp.height = 22;
            m_progress_exp.bar_display_mode = UGUI_ProgressBar.EBarDisplay.eCutOff;
            m_progress_exp.icon_progress = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/profil/profile_lvl_progress_bar");
            m_progress_exp.m_progress_const_left_right = new Vector2(0, 0);
            m_progress_exp.progress = 100;
            // progress equal to progress_max (100 of 100) starts the bar full until other code
            // changes these values.
            m_progress_exp.progress_max = 100;
            m_progress_exp.addDisplayElement(new UGUI_DisplayElementBitmap()
            {
                m_state = string.Empty,
                icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/profil/profile_lvl_bar_bg"),
                m_rectangle = new Rect(0, 0, 150, 22),
                m_rule_h = UGUI_Component.EPositioning.eAbsolute,
                m_rule_v = UGUI_Component.EPositioning.eAbsolute
            }, false);

            m_label_percent_exp = new UGUI_Label();
            m_layout_exp.addChild(m_label_percent_exp);
            m_label_percent_exp.m_name = "m_label_percent_exp";
            m_label_percent_exp.width_mode = UGUI_Component.ESizeMode.eWrap;
            m_label_percent_exp.height_mode = UGUI_Component.ESizeMode.eWrap;
            // zet_order 10 is set on both labels in the strip but not on the progress bar they
            // overlap.
            m_label_percent_exp.zet_order = 10;
            m_label_percent_exp.text = "46%";
            m_label_percent_exp.text_horizontal_alignment = UGUI_Component.EPositioning.eCenter;
            m_label_percent_exp.rich_text = false;
            m_label_percent_exp.clip_text = false;
            m_label_percent_exp.max_lines = 0;
            LHFonts.applyDefinition(m_label_percent_exp, 2);
            m_label_percent_exp.font_size = 18;
            m_layout_exp.addRule(m_label_percent_exp,
                new UGUI_RelativeLayout.RuleDescription()
                {
                    h_rule = UGUI_Component.EPositioning.eCenter,
                    v_rule = UGUI_Component.EPositioning.eCenter,
                    h_param = 10,
                    v_param = 2
                });

            m_label_level = new UGUI_Label();
            m_layout_exp.addChild(m_label_level);
            m_label_level.m_name = "m_label_level";
            m_label_level.width = 33;
            // At 33 x 31 the badge is 9 units taller than the 22-high strip, so centring it
            // vertically makes it overhang by 4.5 units above and below.
            m_label_level.height = 31;
            m_label_level.zet_order = 10;
            m_label_level.padding_left = 0;
            m_label_level.padding_right = 0;
            m_label_level.padding_top = 4;
            m_label_level.padding_bottom = 0;
            m_label_level.text = "22";
            m_label_level.text_horizontal_alignment = UGUI_Component.EPositioning.eCenter;
            m_label_level.rich_text = false;
            m_label_level.clip_text = false;
            m_label_level.max_lines = 0;
            // Unlike the other labels here, this one sets its font name, size and style directly
            // rather than through LHFonts.applyDefinition.
            m_label_level.font_name = "bebasneue";
            m_label_level.font_size = 17;
            m_label_level.font_style = FontStyle.Normal;
            m_label_level.content_color = new Color32(0, 0, 0, 255);
            m_label_level.show_text_shadow = true;
            m_label_level.shadow_color = new Color32(255, 255, 255, 255);
            // The text is black, with a white shadow shifted 1 unit on the y axis.
            m_label_level.shadow_offset = new Vector2(0, 1);
            m_label_level.show_text_outline = false;
            m_label_level.addDisplayElement(new UGUI_DisplayElementBitmap()
            {
                m_state = string.Empty,
                icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/profil/profile_lvl_icon"),
                m_rectangle = new Rect(0, 0, 33, 31),
                m_rule_h = UGUI_Component.EPositioning.eAbsolute,
                m_rule_v = UGUI_Component.EPositioning.eAbsolute
            }, false);
            m_layout_exp.addRule(m_label_level,
                new UGUI_RelativeLayout.RuleDescription()
                {
                    h_rule = UGUI_Component.EPositioning.eLeft,
                    v_rule = UGUI_Component.EPositioning.eCenter,
                    h_param = -11,
                    v_param = 0
                });
        }

        private void decorateMe()
        {
        }
    }
}
