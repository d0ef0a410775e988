/*
 * Styles a sound button for editor actions. The constructor sets wrap sizing with a 50 by 26
 * minimum, padding, and shadowed centered text. createChildren lets the base button build first,
 * then adds one 3x3 bitmap element per state through a shared helper.
 */
using UnityEngine;

namespace UGUI
{
    public class UGUI_EditorActionButton : UGUI_SoundButton
    {
        public UGUI_EditorActionButton()
            : base()
        {
            width_mode = ESizeMode.eWrap;
            height_mode = ESizeMode.eWrap;
            // With wrap sizing, these minimums keep a short label from shrinking the button below
            // 50 by 26.
            min_width = 50;
            min_height = 26;
            padding_left = 6;
            padding_right = 7;
            padding_top = 5;
            padding_bottom = 5;
            text = "ButtonX";
            text_horizontal_alignment = EPositioning.eCenter;
            rich_text = false;
            clip_text = false;
            max_lines = 0;
            font_name = "arial_black";
            font_size = 13;
            font_style = FontStyle.Normal;
            content_color = new Color32(255, 255, 255, 255);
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
            // Three states get textures: "up", "over" and "disabled".
            addDisplayElement(createStateElement("up", "GUI_Elements/gui_editor/action_button"), false);
            addDisplayElement(createStateElement("over", "GUI_Elements/gui_editor/action_button_down"), false);
            addDisplayElement(createStateElement("disabled", "GUI_Elements/gui_editor/action_button_off"), false);
        }

        private UGUI_DisplayElement3x3Bitmap createStateElement(string state, string texture_name)
        {
            // Every state element uses the same absolute 74 by 25 rectangle, edges of 8 on each
            // side, percentage sizing and no tiling, so the states differ only in their texture.
            return new UGUI_DisplayElement3x3Bitmap(){
                m_state = state,
                icon_data = UGUI_Manager.layout_manager.m_textures_manager.get(texture_name),
                m_rectangle = new Rect(0, 0, 74, 25),
                m_rule_h = EPositioning.eAbsolute,
                m_rule_v = EPositioning.eAbsolute,
                const_left = 8,
                const_right = 8,
                const_top = 8,
                const_bottom = 8,
                m_width_mode = ESizeMode.ePercentage,
                m_height_mode = ESizeMode.ePercentage,
                horizontal_tiling = false,
                vertical_tiling = false,
            };
        }
    }
}
