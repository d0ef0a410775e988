/*
 * Label sized to wrap its centered 12-point grey Arial text plus padding, with shadow and outline
 * off and a green 3x3 bitmap behind it. createChildren lets the base label build first, then
 * decorateMe creates that background from the requirement_green texture and registers it with
 * addDisplayElement.
 */
using UGUI;
using UnityEngine;

namespace GameUI
{
    public class UGUI_ItemRequirementMet : UGUI_Label
    {
        public UGUI_ItemRequirementMet() : base()
        {
            width_mode = ESizeMode.eWrap;
            height_mode = ESizeMode.eWrap;
            padding_left = 7f;
            padding_right = 7f;
            padding_top = 3f;
            padding_bottom = 3f;
            // The caption is fixed here, so anything that needs to show another value has to set
            // text afterwards.
            text = "Obrażenia 75";
            text_horizontal_alignment = UGUI_Component.EPositioning.eCenter;
            font_name = "Arial";
            font_size = 12;
            font_style = FontStyle.Normal;
            content_color = new Color32(204, 204, 204, 255);
            show_text_shadow = false;
            shadow_color = new Color32(0, 0, 0, 255);
            shadow_offset = new Vector2(0f, 0f);
            show_text_outline = false;
        }

        public override void createChildren()
        {
            base.createChildren();
            this.decorateMe();
        }

        private void decorateMe()
        {
            UGUI_DisplayElement3x3Bitmap greenElement = new UGUI_DisplayElement3x3Bitmap();
            greenElement.m_state = string.Empty;
            greenElement.icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/weapon_upgrade/requirement_green");
            greenElement.m_rectangle = new Rect(0f, 0f, 32f, 22f);
            greenElement.m_rule_h = EPositioning.eCenter;
            greenElement.m_rule_v = EPositioning.eCenter;
            // Borders of 3 on each side fix the 3x3 slicing, and with tiling turned off below, the
            // middle is stretched rather than repeated.
            greenElement.const_left = 3f;
            greenElement.const_right = 3f;
            greenElement.const_top = 3f;
            greenElement.const_bottom = 3f;
            // Percentage sizing lets the bitmap follow the label's size.
            greenElement.m_width_mode = ESizeMode.ePercentage;
            greenElement.m_height_mode = ESizeMode.ePercentage;
            greenElement.horizontal_tiling = false;
            greenElement.vertical_tiling = false;
            addDisplayElement(greenElement, false);
        }
    }
}
