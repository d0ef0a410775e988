/*
 * Builds the fixed-size commit button that the parameter inspectors attach next to their edit
 * fields. The constructor sets a 120 by 20 size and white shadowed text. createChildren lets the
 * base button build first, then adds 3x3 bitmap elements for the "up" and "over" states.
 */
using UnityEngine;
using UGUI;

namespace EntityEditor
{
    public class UGUI_CommitButton : UGUI_Button
    {
        public UGUI_CommitButton()
            : base()
        {
            width = 120;
            height = 20;
            text = "Commit";
            font_name = "Arial_Black";
            font_size = 12;
            font_style = FontStyle.Normal;
            content_color = new Color32(255, 255, 255, 255);
            show_text_shadow = true;
            shadow_color = new Color32(0, 104, 0, 255);
            shadow_offset = new Vector2(1, 1);
            show_text_outline = true;
        }

        public override void createChildren()
        {
            base.createChildren();
            decorateMe();
        }

        private void decorateMe()
        {
            // Each element is centered, sized by percentage of the button, and given a 135 by 26
            // rectangle with edges of 5 on every side. Only "up" and "over" are supplied; there is
            // no "disabled" state.
            addDisplayElement(new UGUI_DisplayElement3x3Bitmap(){
                m_state = "up",
                icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/gui_editor/BT4"),
                m_rectangle = new Rect(0, 0, 135, 26),
                m_rule_h = EPositioning.eCenter,
                m_rule_v = EPositioning.eCenter,
                const_left = 5,
                const_right = 5,
                const_top = 5,
                const_bottom = 5,
                m_width_mode = ESizeMode.ePercentage,
                m_height_mode = ESizeMode.ePercentage,
            }, false);

            // Differs from the "up" element only in the texture it loads.
            addDisplayElement(new UGUI_DisplayElement3x3Bitmap(){
                m_state = "over",
                icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/gui_editor/BT4_in"),
                m_rectangle = new Rect(0, 0, 135, 26),
                m_rule_h = EPositioning.eCenter,
                m_rule_v = EPositioning.eCenter,
                const_left = 5,
                const_right = 5,
                const_top = 5,
                const_bottom = 5,
                m_width_mode = ESizeMode.ePercentage,
                m_height_mode = ESizeMode.ePercentage,
            }, false);
        }
    }
}
