/*
 * Builds a bar that holds a single "select all" checkbox on top of a nine-slice background. The
 * constructor sets the bar's own sizing and padding. createChildren runs the base setup, attaches
 * the background through decorateMe, and then creates the checkbox. The checkbox gets its
 * localized label, its font settings and two bitmaps tagged with the "unchecked" and "checked"
 * state names. The checkbox is placed by fixed coordinates inside the bar rather than by automatic
 * layout.
 */
using UGUI;
using UnityEngine;
using Model;

namespace GameUI
{
    public class UGUI_BottomCheckbox : UGUI_HBox
    {
        /// <summary>
        /// Assigned only in createChildren, so it is null before that call.
        /// </summary>
        public UGUI_Checkbox m_checkbox;
        /// <summary>
        /// The width wraps the content but never drops below 233, the background's base width. The
        /// 146 right padding equals the background's 146 right cap, so content stops where that cap
        /// begins.
        /// </summary>
        public UGUI_BottomCheckbox()
        {
            width_mode = UGUI_Component.ESizeMode.eWrap;
            height = 46f;
            min_width = 233f;
            padding_left = 5f;
            padding_right = 146f;
            padding_top = 0f;
            padding_bottom = 0f;
            gaps = 0f;
            // Absolute positioning is why the checkbox's own x 5 and y 12 below decide where it
            // sits.
            auto_layout = UGUI_Component.EPositioning.eAbsolute;
        }
        public override void createChildren()
        {
            base.createChildren();
            // Runs before the checkbox exists, so the background element is registered on the bar
            // ahead of the child.
            decorateMe();
            m_checkbox = new UGUI_Checkbox();
            addChild(m_checkbox);
            m_checkbox.m_name = "m_checkbox";
            m_checkbox.x = 5f;
            // A 28-high checkbox at y 12 ends at 40, inside the 46-high bar.
            m_checkbox.y = 12f;
            m_checkbox.width_mode = UGUI_Component.ESizeMode.eWrap;
            m_checkbox.height = 28f;
            // The 35 left padding moves the text past the 25-wide box bitmap placed at x 0,
            // leaving a 10 px gap.
            m_checkbox.padding_left = 35f;
            m_checkbox.padding_right = 0f;
            m_checkbox.padding_top = 0f;
            m_checkbox.padding_bottom = 0f;
            m_checkbox.text = Common.GetText("checkbox.select.all", null);
            m_checkbox.text_horizontal_alignment = UGUI_Component.EPositioning.eCenter;
            m_checkbox.rich_text = false;
            m_checkbox.font_name = "arial_bold";
            m_checkbox.font_size = 13;
            m_checkbox.font_style = FontStyle.Normal;
            m_checkbox.content_color = new Color32(138, 138, 138, 255);
            m_checkbox.show_text_shadow = false;
            m_checkbox.shadow_color = new Color32(0, 0, 0, 255);
            m_checkbox.shadow_offset = new Vector2(0f, -1f);
            m_checkbox.show_text_outline = false;
            // Both state bitmaps share a 25x23 rectangle, fixed horizontally and centred
            // vertically in the 28 height, so changing state only swaps the texture.
            m_checkbox.addDisplayElement(new UGUI_DisplayElementBitmap
            {
                m_state = "unchecked",
                icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/multifriends_selector/checkbox_inactive"),
                m_rectangle = new Rect(0f, 0f, 25f, 23f),
                m_rule_h = UGUI_Component.EPositioning.eAbsolute,
                m_rule_v = UGUI_Component.EPositioning.eCenter
            }, false);
            m_checkbox.addDisplayElement(new UGUI_DisplayElementBitmap
            {
                m_state = "checked",
                icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/multifriends_selector/checkbox_active"),
                m_rectangle = new Rect(0f, 0f, 25f, 23f),
                m_rule_h = UGUI_Component.EPositioning.eAbsolute,
                m_rule_v = UGUI_Component.EPositioning.eCenter
            }, false);
        }
        private void decorateMe()
        {
            UGUI_DisplayElement3x3Bitmap uGUI_DisplayElement3x3Bitmap = new UGUI_DisplayElement3x3Bitmap();
            uGUI_DisplayElement3x3Bitmap.m_state = string.Empty;
            uGUI_DisplayElement3x3Bitmap.icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/skip_button_bg");
            uGUI_DisplayElement3x3Bitmap.m_rectangle = new Rect(0f, 0f, 233f, 46f);
            uGUI_DisplayElement3x3Bitmap.m_rule_h = UGUI_Component.EPositioning.eAbsolute;
            uGUI_DisplayElement3x3Bitmap.m_rule_v = UGUI_Component.EPositioning.eAbsolute;
            // For the 233 base width, the 30 left cap plus the 146 right cap leave a 57 px middle
            // band; only that band stretches when the bar grows wider.
            uGUI_DisplayElement3x3Bitmap.const_left = 30f;
            uGUI_DisplayElement3x3Bitmap.const_right = 146f;
            uGUI_DisplayElement3x3Bitmap.const_top = 12f;
            uGUI_DisplayElement3x3Bitmap.const_bottom = 27f;
            uGUI_DisplayElement3x3Bitmap.m_width_mode = UGUI_Component.ESizeMode.ePercentage;
            uGUI_DisplayElement3x3Bitmap.m_height_mode = UGUI_Component.ESizeMode.eWrap;
            uGUI_DisplayElement3x3Bitmap.horizontal_tiling = false;
            uGUI_DisplayElement3x3Bitmap.vertical_tiling = false;
            addDisplayElement(uGUI_DisplayElement3x3Bitmap, false);
        }
    }
}
