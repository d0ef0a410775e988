/*
 * Lays out one cup section: a centred title strip anchored to the top, and a wrap-sized horizontal
 * row anchored to the bottom that holds the gold, silver and bronze counters. The title and the
 * row are positioned by RelativeLayout rules. The three cups are added to the row, not to this
 * layout, so they get row weights 1, 2 and 3 instead of rules.
 */
using UnityEngine;
using SimpleGraphics;
using UGUI;
using GameUI;

namespace GameUI
{
    public class UGUI_DescriptionAndThreeCups : UGUI_RelativeLayout
    {
        public UGUI_Label m_label_title;
        public UGUI_HBox m_hbox_cups;
        public UGUI_GoldCup m_cup_gold;
        public UGUI_SilverCup m_cup_silver;
        public UGUI_BronzeCup m_cup_bronze;

        public UGUI_DescriptionAndThreeCups()
        {
            x = 100;
            y = 100;
            // No size is set on these sections by UGUI_CupsListLayout, so this 298 x 140 is the
            // size each of its four sections uses.
            width = 298;
            height = 140;
        }

        public override void createChildren()
        {
            base.createChildren();
            decorateMe();

            // create child components from specification
            m_label_title = new UGUI_Label();
            addChild(m_label_title);
            m_label_title.m_name = "m_label_title";
            m_label_title.x = 100;
            m_label_title.y = 100;
            // The title is 297 wide, one unit less than the 298-wide section, and centred with
            // h_param 0, so half a unit is left on each side.
            m_label_title.width = 297;
            m_label_title.height = 42;
            m_label_title.text = "To My Trociny!";
            m_label_title.text_horizontal_alignment = UGUI_Component.EPositioning.eCenter;
            m_label_title.rich_text = false;
            m_label_title.clip_text = false;
            m_label_title.max_lines = 0;
            LHFonts.applyDefinition(m_label_title, 2);
            // font_size is assigned after applyDefinition, so 22 is the last size written to the
            // label, whatever the definition sets.
            m_label_title.font_size = 22;
            // A 3 x 3 pattern bitmap, tiled on both axes and sized by percentage, covers the
            // label's whole area.
            m_label_title.addDisplayElement(new UGUI_DisplayElementResizableBitmap()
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
            addRule(m_label_title,
                new UGUI_RelativeLayout.RuleDescription()
                {
                    h_rule = UGUI_Component.EPositioning.eCenter,
                    v_rule = UGUI_Component.EPositioning.eTop,
                    h_param = 0,
                    v_param = 0
                });

            m_hbox_cups = new UGUI_HBox();
            addChild(m_hbox_cups);
            m_hbox_cups.m_name = "m_hbox_cups";
            // Wrap sizing makes the row as wide as its three cups plus two 12-unit gaps. That
            // wrapped width is what the horizontal centre rule centres.
            m_hbox_cups.width_mode = UGUI_Component.ESizeMode.eWrap;
            m_hbox_cups.height_mode = UGUI_Component.ESizeMode.eWrap;
            m_hbox_cups.padding_left = 0;
            m_hbox_cups.padding_right = 0;
            m_hbox_cups.padding_top = 0;
            m_hbox_cups.padding_bottom = 0;
            m_hbox_cups.gaps = 12;
            m_hbox_cups.auto_layout = UGUI_Component.EPositioning.eCenter;
            addRule(m_hbox_cups,
                new UGUI_RelativeLayout.RuleDescription()
                {
                    h_rule = UGUI_Component.EPositioning.eCenter,
                    v_rule = UGUI_Component.EPositioning.eBottom,
                    h_param = 0,
                    v_param = -20
                });

            m_cup_gold = new UGUI_GoldCup();
            m_hbox_cups.addChild(m_cup_gold);
            m_cup_gold.m_name = "m_cup_gold";
            // Weights 1, 2 and 3 follow the gold, silver and bronze order in which the cups are
            // added.
            m_hbox_cups.addWeight(m_cup_gold, 1);

            m_cup_silver = new UGUI_SilverCup();
            m_hbox_cups.addChild(m_cup_silver);
            m_cup_silver.m_name = "m_cup_silver";
            m_hbox_cups.addWeight(m_cup_silver, 2);

            m_cup_bronze = new UGUI_BronzeCup();
            m_hbox_cups.addChild(m_cup_bronze);
            m_cup_bronze.m_name = "m_cup_bronze";
            m_hbox_cups.addWeight(m_cup_bronze, 3);
        }

        private void decorateMe()
        {
        }
    }
}
