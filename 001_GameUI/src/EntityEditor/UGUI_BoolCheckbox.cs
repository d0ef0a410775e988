/*
 * Styles a checkbox for boolean fields. The constructor sets wrap sizing, padding and text
 * styling. createChildren then lets the base build its widgets before attaching two bitmap display
 * elements, one for the box and one for its checked mark.
 */
using UnityEngine;
using UGUI;

namespace EntityEditor
{
    public class UGUI_BoolCheckbox : UGUI_Checkbox
    {
        public UGUI_BoolCheckbox()
            : base()
        {
            width_mode = ESizeMode.eWrap;
            height_mode = ESizeMode.eWrap;
            // A left padding of 25 clears the 22-pixel-wide box bitmap drawn at x 0, leaving 3
            // pixels before the text.
            padding_left = 25;
            padding_right = 1;
            padding_top = 1;
            padding_bottom = 1;
            text = "Bool";
            font_name = "arial";
            font_size = 11;
            font_style = FontStyle.Bold;
            content_color = new Color32(75, 39, 3, 255);
            show_text_shadow = true;
            shadow_color = new Color32(248, 242, 232, 255);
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
            // The empty-state bitmap and the "checked" bitmap share one absolute 22 by 21
            // rectangle at the top-left corner, so both occupy the same spot on the control.
            addDisplayElement(new UGUI_DisplayElementBitmap(){
                    m_state = string.Empty,
                    icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/gui_editor/check_bg"),
                    m_rectangle = new Rect(0, 0, 22, 21),
                    m_rule_h = EPositioning.eAbsolute,
                    m_rule_v = EPositioning.eAbsolute,
                }, false);

            addDisplayElement(new UGUI_DisplayElementBitmap(){
                m_state = "checked",
                icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/gui_editor/check"),
                m_rectangle = new Rect(0, 0, 22, 21),
                m_rule_h = EPositioning.eAbsolute,
                m_rule_v = EPositioning.eAbsolute,
            }, false);
        }
    }
}
