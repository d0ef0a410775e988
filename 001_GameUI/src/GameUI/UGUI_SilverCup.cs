/*
 * Builds one silver cup counter: a wrap-sized, centred horizontal row of a cup image, a multiplier
 * icon and a count label, spaced 2 units apart. The silver cup icon is a child of a same-sized
 * empty-cup icon at 0, 0, so it is drawn over that icon instead of taking a place in the row. The
 * row therefore weights only three children: 1, 2 and 3.
 */
using UnityEngine;
using SimpleGraphics;
using UGUI;
using GameUI;

namespace GameUI
{
    public class UGUI_SilverCup : UGUI_HBox
    {
        public UGUI_Icon m_icon_empty;
        public UGUI_Icon m_icon_x;
        public UGUI_Label m_label_counter;

        public UGUI_Icon m_icon_cup;

        public UGUI_SilverCup()
        {
            width_mode = UGUI_Component.ESizeMode.eWrap;
            height_mode = UGUI_Component.ESizeMode.eWrap;
            padding_left = 0;
            padding_right = 0;
            padding_top = 0;
            padding_bottom = 0;
            // The wrapped width comes to 46 + 2 + 15 + 2 = 65 units for the icons and gaps, plus
            // whatever width the counter text wraps to.
            gaps = 2;
            auto_layout = UGUI_Component.EPositioning.eCenter;
        }

        public override void createChildren()
        {
            base.createChildren();
            decorateMe();

            // create child components from specification
            m_icon_empty = new UGUI_Icon();
            addChild(m_icon_empty);
            m_icon_empty.m_name = "m_icon_empty";
            m_icon_empty.width = 46;
            m_icon_empty.height = 54;
            m_icon_empty.icon_data = new IconData()
            {
                m_texture = UGUI_Manager.layout_manager.m_textures_manager.getTexture("GUI_Elements/profil/profile_cups_empty_cup_counter_icon"),
                m_uv = IconData.RECT_STANDARD,
                m_name = "GUI_Elements/profil/profile_cups_empty_cup_counter_icon"
            };
            m_icon_empty.mode = UGUI_Icon.EMode.eOriginal;
            addWeight(m_icon_empty, 1);

            m_icon_cup = new UGUI_Icon();
            // The cup icon's parent is m_icon_empty rather than this row, so it needs no weight.
            // Its 0, 0 position and matching 46 x 54 size lay the silver image exactly over the
            // empty-cup image.
            m_icon_empty.addChild(m_icon_cup);
            m_icon_cup.m_name = "m_icon_cup";
            m_icon_cup.x = 0;
            m_icon_cup.y = 0;
            m_icon_cup.width = 46;
            m_icon_cup.height = 54;
            m_icon_cup.icon_data = new IconData()
            {
                m_texture = UGUI_Manager.layout_manager.m_textures_manager.getTexture("GUI_Elements/profil/profile_cups_silver_cup_counter_icon"),
                m_uv = IconData.RECT_STANDARD,
                m_name = "GUI_Elements/profil/profile_cups_silver_cup_counter_icon"
            };
            m_icon_cup.mode = UGUI_Icon.EMode.eOriginal;

            m_icon_x = new UGUI_Icon();
            addChild(m_icon_x);
            m_icon_x.m_name = "m_icon_x";
            m_icon_x.width = 15;
            m_icon_x.height = 12;
            // Of the four padding sides, only the left is non-zero (5 units) for the multiplier
            // icon.
            m_icon_x.padding_left = 5;
            m_icon_x.padding_right = 0;
            m_icon_x.padding_top = 0;
            m_icon_x.padding_bottom = 0;
            m_icon_x.icon_data = new IconData()
            {
                m_texture = UGUI_Manager.layout_manager.m_textures_manager.getTexture("GUI_Elements/common_new/buff_multiplier"),
                m_uv = IconData.RECT_STANDARD,
                m_name = "GUI_Elements/common_new/buff_multiplier"
            };
            m_icon_x.mode = UGUI_Icon.EMode.eOriginal;
            addWeight(m_icon_x, 2);

            m_label_counter = new UGUI_Label();
            addChild(m_label_counter);
            m_label_counter.m_name = "m_label_counter";
            m_label_counter.width_mode = UGUI_Component.ESizeMode.eWrap;
            m_label_counter.height_mode = UGUI_Component.ESizeMode.eWrap;
            // "10" is only the starting text. The wrapped label resizes the row when the count
            // text changes length.
            m_label_counter.text = "10";
            m_label_counter.text_horizontal_alignment = UGUI_Component.EPositioning.eCenter;
            m_label_counter.rich_text = false;
            m_label_counter.clip_text = false;
            m_label_counter.max_lines = 0;
            LHFonts.applyDefinition(m_label_counter, 2);
            // Assigning 19 after applyDefinition makes it the final font size on the counter.
            m_label_counter.font_size = 19;
            addWeight(m_label_counter, 3);
        }

        private void decorateMe()
        {
        }
    }
}
