/*
 * Defines the 200 by 28 sound button labelled "MORE" that the championship window places next to
 * its info button. Text, font and shadow settings are fixed in the constructor. createChildren
 * then runs the base setup and adds one bitmap for each of the up, over and down states.
 */
using UnityEngine;
using UGUI;

namespace GameUI
{
    public class UGUI_ButtonPreviousChampionship : UGUI_SoundButton
    {
        /// <summary>
        /// Unlike the info button, this button carries its own text. The 2 of top padding, with
        /// zero on the other sides, shifts the text area down by 2 within the 28-pixel height, and
        /// its shadow offset of -1 is half the -2 used by the window's title and headers.
        /// </summary>
        public UGUI_ButtonPreviousChampionship()
        {
            width = 200f;
            height = 28f;
            padding_left = 0f;
            padding_right = 0f;
            padding_top = 2f;
            padding_bottom = 0f;
            text = "MORE";
            text_horizontal_alignment = UGUI_Component.EPositioning.eCenter;
            rich_text = false;
            clip_text = false;
            max_lines = 0;
            font_name = "bebasneue";
            font_size = 20;
            font_style = FontStyle.Normal;
            content_color = new Color32(255, 255, 255, 255);
            show_text_shadow = true;
            shadow_color = new Color32(0, 0, 0, 255);
            shadow_offset = new Vector2(0f, -1f);
            show_text_outline = false;
        }

        public override void createChildren()
        {
            base.createChildren();
            decorateMe();
        }

        /// <summary>
        /// Each state bitmap is 200 by 28 at the origin, matching the size set in the constructor,
        /// so every state image fills the whole button. They are added in the order up, over, down
        /// and are matched by their m_state names.
        /// </summary>
        private void decorateMe()
        {
            addDisplayElement(new UGUI_DisplayElementBitmap()
            {
                m_state = "up",
                icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/championship/championship_show_previous_button"),
                m_rectangle = new Rect(0f, 0f, 200f, 28f),
                m_rule_h = UGUI_Component.EPositioning.eAbsolute,
                m_rule_v = UGUI_Component.EPositioning.eAbsolute
            });

            addDisplayElement(new UGUI_DisplayElementBitmap()
            {
                m_state = "over",
                icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/championship/championship_show_previous_button_hover"),
                m_rectangle = new Rect(0f, 0f, 200f, 28f),
                m_rule_h = UGUI_Component.EPositioning.eAbsolute,
                m_rule_v = UGUI_Component.EPositioning.eAbsolute
            });

            addDisplayElement(new UGUI_DisplayElementBitmap()
            {
                m_state = "down",
                icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/championship/championship_show_previous_button_down"),
                m_rectangle = new Rect(0f, 0f, 200f, 28f),
                m_rule_h = UGUI_Component.EPositioning.eAbsolute,
                m_rule_v = UGUI_Component.EPositioning.eAbsolute
            });
        }
    }
}
