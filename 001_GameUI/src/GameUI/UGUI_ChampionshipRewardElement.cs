/*
 * Builds a fixed-size horizontal reward row: a separator bitmap at its left edge, an item icon, a
 * multiplier icon and an amount label, with spacers between them. The constructor sets only the
 * box geometry and layout mode. createChildren fills in the content and must run after the base
 * class has created its own children. If the row's parent is a relative layout at that point, the
 * row also registers its own placement rule there.
 */
using SimpleGraphics;
using UnityEngine;
using UGUI;
using Items;

namespace GameUI {
    public class UGUI_ChampionshipRewardElement : UGUI_HBox {
        public UGUI_DelayedIcon m_icon_item;
        public UGUI_Spacer m_spacer_0;
        public UGUI_Icon m_icon_x;
        public UGUI_Spacer m_spacer_1;
        public UGUI_Label m_label_amount;

        /// <summary>
        /// Starts at 100,100 with a 155x60 size. Children are centered with 5 units between them.
        /// </summary>
        public UGUI_ChampionshipRewardElement() : base() {

            m_name = "m_layout_reward1";

            x = 100;
            y = 100;
            width = 155;
            height = 60;

            gaps = 5;
            auto_layout = EPositioning.eCenter;
        }


        public override void createChildren() {

            // The base children are created first, so the separator and the row's children are
            // added on top of them.
            base.createChildren();

            decorateMe();


            // The item icon is 55x55 and shows the star texture until other code replaces its icon
            // data.
            m_icon_item = new UGUI_DelayedIcon();
            addChild(m_icon_item);

            m_icon_item.m_name = "m_icon_item";
            m_icon_item.width = 55;
            m_icon_item.height = 55;
            m_icon_item.icon_data = new IconData() { m_texture = UGUI_Manager.layout_manager.m_textures_manager.getTexture("GUI_Elements/common_new/star"), m_uv = IconData.RECT_STANDARD, m_name = "GUI_Elements/common_new/star" };
            m_icon_item.mode = UGUI_Icon.EMode.eOriginal;
            // The weights passed to addWeight are 10, 0, 20, 100 and 30 in child order. The second
            // spacer has the largest weight of the five.
            addWeight(m_icon_item, 10);

            m_spacer_0 = new UGUI_Spacer();
            addChild(m_spacer_0);

            m_spacer_0.m_name = "m_spacer_0";
            addWeight(m_spacer_0, 0);

            m_icon_x = new UGUI_Icon();
            addChild(m_icon_x);

            m_icon_x.m_name = "m_icon_x";
            // The multiplier icon wraps to its texture size instead of taking a fixed width and
            // height.
            m_icon_x.width_mode = ESizeMode.eWrap;
            m_icon_x.height_mode = ESizeMode.eWrap;
            m_icon_x.icon_data = new IconData() { m_texture = UGUI_Manager.layout_manager.m_textures_manager.getTexture("GUI_Elements/common_new/buff_multiplier"), m_uv = IconData.RECT_STANDARD, m_name = "GUI_Elements/common_new/buff_multiplier" };
            m_icon_x.mode = UGUI_Icon.EMode.eOriginal;
            addWeight(m_icon_x, 20);

            m_spacer_1 = new UGUI_Spacer();
            addChild(m_spacer_1);

            m_spacer_1.m_name = "m_spacer_1";
            addWeight(m_spacer_1, 100);

            m_label_amount = new UGUI_Label();
            addChild(m_label_amount);

            m_label_amount.m_name = "m_label_amount";
            m_label_amount.width_mode = ESizeMode.eWrap;
            m_label_amount.height_mode = ESizeMode.eWrap;
            m_label_amount.text = "666";
            m_label_amount.text_horizontal_alignment = EPositioning.eCenter;
            m_label_amount.rich_text = false;
            m_label_amount.clip_text = false;
            m_label_amount.max_lines = 0;
            // font_size is assigned after applyDefinition, so 20 is the size left even if font
            // definition 2 sets its own size.
            LHFonts.applyDefinition(m_label_amount, 2);
            m_label_amount.font_size = 20;
            addWeight(m_label_amount, 30);
            // m_parent is only set if the row was added to a parent before createChildren ran.
            // Otherwise the cast gives null and no rule is added. The rule places the row 245
            // units from the left and centers it vertically.
            UGUI_RelativeLayout parentRelative = m_parent as UGUI_RelativeLayout;
            if (parentRelative != null) {
                parentRelative.addRule(this, new UGUI_RelativeLayout.RuleDescription() {
                    h_rule = EPositioning.eLeft,
                    v_rule = EPositioning.eCenter,
                    h_param = 245,
                    v_param = 0
                });
            }
        }

        /// <summary>
        /// Adds a 2x49 separator bitmap, centered vertically, at an absolute horizontal position
        /// inside the row.
        /// </summary>
        private void decorateMe() {
            addDisplayElement(
                new UGUI_DisplayElementBitmap() {
                    m_state = string.Empty,
                    icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/table_separator"),
                    m_rectangle = new Rect(0, 0, 2, 49),
                    m_rule_h = EPositioning.eAbsolute,
                    m_rule_v = EPositioning.eCenter,
                },
                false
            );
        }
    }

}
