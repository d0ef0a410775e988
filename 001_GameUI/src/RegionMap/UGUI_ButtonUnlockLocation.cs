/*
 * Builds a fixed 161 by 34 sound button with its caption aligned by eTop, a right-aligned counter
 * label laid over the whole face, and a banknote bitmap beside the counter. The constructor sets
 * the size, padding and caption style. createChildren then adds the background bitmaps through
 * decorateMe, and only after that creates the counter label, so m_label_counter stays null until
 * createChildren has run. Three state bitmaps are keyed "up", "over" and "down", and one more
 * bitmap with an empty state key is added next to them.
 */
using UnityEngine;
using GameUI;
using UGUI;
namespace RegionMap
{
    public class UGUI_ButtonUnlockLocation : UGUI_SoundButton
    {

        /// <summary>
        /// Public so the owner can change the number shown. It is assigned only in createChildren,
        /// so reading it earlier gives null.
        /// </summary>
        public UGUI_Label m_label_counter;

        public UGUI_ButtonUnlockLocation()
            :base()
        {
            width = 161;
            height = 34;
            padding_left = 8;
            padding_right = 0;
            padding_top = 0;
            padding_bottom = 3;
            text = "Odblokuj";
            text_horizontal_alignment = UGUI_Component.EPositioning.eTop;
            font_name = "Arial_Black";
            font_size = 14;
            font_style = FontStyle.Normal;
            // Each channel is 255 divided by 255f, which is 1f, so the caption is opaque white.
            // The shadow uses 0f channels with alpha 1f, which is opaque black, offset one pixel
            // on each axis.
            content_color = new Color(255/(float)(255), 255/(float)(255), 255/(float)(255), 255/(float)(255));
            show_text_shadow = true;
            shadow_color = new Color(0/(float)(255), 0/(float)(255), 0/(float)(255), 255/(float)(255));
            shadow_offset = new Vector2(1, 1);
            show_text_outline = false;
        }

        public override void createChildren()
        {
            base.createChildren();
            decorateMe();
            m_label_counter = new UGUI_Label();
            this.addChild(m_label_counter);
            m_label_counter.x = 0;
            m_label_counter.y = 0;
            // Percent sizes of 100 stretch the label over the whole button. Its right alignment
            // with padding_right 6 then puts the number 6 pixels in from the right side.
            m_label_counter.percent_width = 100;
            m_label_counter.percent_height = 100;
            m_label_counter.padding_left = 0;
            m_label_counter.padding_right = 6;
            m_label_counter.padding_top = 0;
            m_label_counter.padding_bottom = 0;
            m_label_counter.text = "500";
            m_label_counter.text_horizontal_alignment = UGUI_Component.EPositioning.eRight;
            m_label_counter.font_name = "Arial_Black";
            m_label_counter.font_size = 14;
            m_label_counter.font_style = FontStyle.Normal;
            m_label_counter.content_color = new Color(255/(float)(255), 255/(float)(255), 255/(float)(255), 255/(float)(255));
            m_label_counter.show_text_shadow = true;
            m_label_counter.shadow_color = new Color(0/(float)(255), 0/(float)(255), 0/(float)(255), 255/(float)(255));
            m_label_counter.shadow_offset = new Vector2(1, 1);
            m_label_counter.show_text_outline = false;
        }

        private void decorateMe()
        {
            // Each of the three state bitmaps covers the full 161 by 34 rectangle at absolute
            // position 0,0, matching the size set in the constructor. Changing the button size
            // therefore means changing these rectangles too.
            addDisplayElement(new UGUI_DisplayElementBitmap()
            {
                m_state = "up",
                icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/mapa/location_info_buy_requirements"),
                m_rectangle = new Rect(0, 0, 161, 34),
                m_rule_h = UGUI_Component.EPositioning.eAbsolute,
                m_rule_v = UGUI_Component.EPositioning.eAbsolute
            });

            addDisplayElement(new UGUI_DisplayElementBitmap()
            {
                m_state = "over",
                icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/mapa/location_info_buy_requirements_hover"),
                m_rectangle = new Rect(0, 0, 161, 34),
                m_rule_h = UGUI_Component.EPositioning.eAbsolute,
                m_rule_v = UGUI_Component.EPositioning.eAbsolute
            });

            addDisplayElement(new UGUI_DisplayElementBitmap()
            {
                m_state = "down",
                icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/mapa/location_info_buy_requirements_down"),
                m_rectangle = new Rect(0, 0, 161, 34),
                m_rule_h = UGUI_Component.EPositioning.eAbsolute,
                m_rule_v = UGUI_Component.EPositioning.eAbsolute
            });

            // This 35 by 26 bitmap has an empty state key. Unlike the absolutely placed state
            // bitmaps, it is positioned by eRight and eCenter rules at offset -37, -1.
            addDisplayElement(new UGUI_DisplayElementBitmap()
            {
                m_state = string.Empty,
                icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/shop/shop_item_button_buy_banknotes"),
                m_rectangle = new Rect(-37, -1, 35, 26),
                m_rule_h = UGUI_Component.EPositioning.eRight,
                m_rule_v = UGUI_Component.EPositioning.eCenter
            });
        }

    }
}
