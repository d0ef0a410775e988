/*
 * Defines a radio button with a fixed 40-unit height, wrapped width and white bebasneue text. The
 * constructor sets text and box properties, and createChildren calls the base implementation and
 * then decorateMe. decorateMe attaches two display elements to the button itself: one tagged with
 * state "checked" and one tagged "unchecked".
 */
using System.Xml.Serialization;
using UGUI;
using UnityEngine;
using Model;
using System.CodeDom.Compiler;
using UnityEngine.EventSystems;

namespace GameUI
{
    public class UGUI_RadioButtonRanking : UGUI_RadioButton
    {
        public UGUI_RadioButtonRanking()
            : base()
        {
            width_mode = ESizeMode.eWrap;
            // Height is an explicit 40, matching min_height and the 40-unit height of the checked
            // element's rectangle; width wraps its content with min_width 106.
            height = 40f;
            min_width = 106f;
            min_height = 40f;
            // Left padding of 26 exceeds the 1 + 19 horizontal extent of the unchecked element's
            // rectangle set in decorateMe.
            padding_left = 26f;
            padding_right = 10f;
            padding_top = 0f;
            padding_bottom = 1f;
            // Constructor default text; UGUI_RadioGroupRanking overwrites text on each button it
            // creates.
            text = "Testowa wartość";
            text_horizontal_alignment = EPositioning.eCenter;
            rich_text = false;
            clip_text = false;
            max_lines = 0;
            font_name = "bebasneue";
            font_size = 16;
            font_style = UnityEngine.FontStyle.Normal;
            content_color = UnityEngine.Color.white;
            show_text_shadow = true;
            shadow_color = (UnityEngine.Color)new UnityEngine.Color32(0, 0, 0, 255);
            shadow_offset = new UnityEngine.Vector2(0f, 1f);
            show_text_outline = false;

        }

        override public void createChildren()
        {
            base.createChildren();
            decorateMe();
        }

        // generated decoration code
        private void decorateMe()
        {
            {
                // Tagged with state "checked"; its rectangle height of 40 equals the button's
                // fixed height, while its width mode is percentage rather than the rectangle's
                // explicit 146.
                UGUI.UGUI_DisplayElement3x3Bitmap bitmap = new UGUI.UGUI_DisplayElement3x3Bitmap();
                 bitmap.m_state = "checked";
                 bitmap.icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/radio_button_active");
                 bitmap.m_rectangle = new Rect(0f, 0f, 146f, 40f);
                 bitmap.m_rule_h = UGUI.UGUI_Component.EPositioning.eAbsolute;
                 bitmap.m_rule_v = UGUI.UGUI_Component.EPositioning.eCenter;
                 bitmap.const_left = 66f;
                 bitmap.const_right = 4f;
                 bitmap.const_top = 0f;
                 bitmap.const_bottom = 0f;
                 bitmap.m_width_mode = UGUI.UGUI_Component.ESizeMode.ePercentage;
                 bitmap.m_height_mode = UGUI.UGUI_Component.ESizeMode.eExplicit;
                 bitmap.horizontal_tiling = false;
                 bitmap.vertical_tiling = false;
                addDisplayElement(bitmap, false);
            }
            {
                // Tagged "unchecked": a plain 19 by 19 bitmap at offset (1, -3) with absolute
                // horizontal and centred vertical rules, and none of the const_ values or size
                // modes of the checked element.
                UGUI.UGUI_DisplayElementBitmap bitmap = new UGUI.UGUI_DisplayElementBitmap();
                 bitmap.m_state = "unchecked";
                 bitmap.icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/radio_button");
                 bitmap.m_rectangle = new Rect(1f, -3f, 19f, 19f);
                 bitmap.m_rule_h = UGUI.UGUI_Component.EPositioning.eAbsolute;
                 bitmap.m_rule_v = UGUI.UGUI_Component.EPositioning.eCenter;
                addDisplayElement(bitmap, false);
            }
        }
    }
}
