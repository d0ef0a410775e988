/*
 * Defines a 100×34 back button with centred white text and a black shadow. Its look comes from
 * three bitmaps tied to the button states up, over and down, which createChildren adds after the
 * base children.
 */
using UGUI;
using UnityEngine;

namespace GameUI
{
    public class UGUI_ButtonBack : UGUI_SoundButton
    {
        public UGUI_ButtonBack() : base()
        {
            x = 0;
            y = 0;
            width = 100;
            height = 34;
            padding_left = 0;
            padding_right = 0;
            padding_top = 0;
            // Only the bottom has padding, 2 pixels, so the text area ends above the button's
            // lower edge.
            padding_bottom = 2;
            text = "yello";
            text_horizontal_alignment = EPositioning.eCenter;
            rich_text = false;
            font_name = "Arial_Black";
            font_size = 14;
            font_style = FontStyle.Normal;
            content_color = new Color32(255, 255, 255, 255);
            // The black shadow is offset by one pixel on each axis; no outline is drawn.
            show_text_shadow = true;
            shadow_color = new Color32(0, 0, 0, 255);
            shadow_offset = new Vector2(1, 1);
            show_text_outline = false;
        }

        public override void createChildren()
        {
            base.createChildren();
            decorateMe();
        }

        private void decorateMe()
        {
            // Each bitmap is tied to one state by m_state and placed absolutely at (0, 0) at
            // 100×36, two pixels taller than the button's height of 34.
            addDisplayElement(new UGUI_DisplayElementBitmap
            {
                m_state = "up",
                icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common/button_back"),
                m_rectangle = new Rect(0, 0, 100, 36),
                m_rule_h = UGUI_Component.EPositioning.eAbsolute,
                m_rule_v = UGUI_Component.EPositioning.eAbsolute
            });

            addDisplayElement(new UGUI_DisplayElementBitmap
            {
                m_state = "over",
                icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common/button_back_hover"),
                m_rectangle = new Rect(0, 0, 100, 36),
                m_rule_h = UGUI_Component.EPositioning.eAbsolute,
                m_rule_v = UGUI_Component.EPositioning.eAbsolute
            });

            addDisplayElement(new UGUI_DisplayElementBitmap
            {
                m_state = "down",
                icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common/button_back_down"),
                m_rectangle = new Rect(0, 0, 100, 36),
                m_rule_h = UGUI_Component.EPositioning.eAbsolute,
                m_rule_v = UGUI_Component.EPositioning.eAbsolute
            });
        }
    }
}
