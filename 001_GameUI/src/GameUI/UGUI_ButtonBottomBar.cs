/*
 * Builds two bottom-bar controls. The sound button is a fixed 193 by 61 green button with white
 * text and a black one-pixel shadow, and it has separate bitmaps for the up, down and hover
 * states. The continue box is a horizontal container that draws a stretchable right-end
 * background. In createChildren it then adds a UGUI_ButtonNextEmpty child after the decoration is
 * attached.
 */
using UGUI;
using UnityEngine;
namespace GameUI
{
    // This is the RANKINGS button in the bottom bar
    public class UGUI_ButtonBottomBar : UGUI_SoundButton
    {
        /// <summary>
        /// Size and text style are set here, before createChildren runs. The state bitmaps below
        /// use the same 193 by 61 rectangle, so each one covers the whole button.
        /// </summary>
        public UGUI_ButtonBottomBar()
        {
            x = 100;
            y = 100;
            width = 193;
            height = 61;
            text = "RANKINGI";
            text_horizontal_alignment = UGUI_Component.EPositioning.eCenter;

            rich_text = false;
            font_name = "bebasneue";
            font_size = 38;
            font_style = FontStyle.Normal;
            content_color = new Color32(255, 255, 255, 255);
            show_text_shadow = true;
            shadow_color = new Color32(0, 0, 0, 255);
            shadow_offset = new Vector2(0, -1);
            show_text_outline = false;
        }

        public override void createChildren()
        {
            base.createChildren();
            decorateMe();
        }

        /// <summary>
        /// Each bitmap is bound to one button state through m_state and sits at the origin with
        /// absolute positioning.
        /// </summary>
        private void decorateMe()
        {
            UGUI_DisplayElementBitmap up = new UGUI_DisplayElementBitmap();
            up.m_state = state_up;
            up.icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/hud_new/bottom_bar/hud_down_button_green");
            up.m_rectangle = new Rect(0, 0, 193, 61);
            up.m_rule_h = UGUI_Component.EPositioning.eAbsolute;
            up.m_rule_v = UGUI_Component.EPositioning.eAbsolute;
            addDisplayElement(up);

            UGUI_DisplayElementBitmap down = new UGUI_DisplayElementBitmap();
            down.m_state = state_down;
            down.icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/hud_new/bottom_bar/hud_down_button_green_down");
            down.m_rectangle = new Rect(0, 0, 193, 61);
            down.m_rule_h = UGUI_Component.EPositioning.eAbsolute;
            down.m_rule_v = UGUI_Component.EPositioning.eAbsolute;
            addDisplayElement(down);

            UGUI_DisplayElementBitmap over = new UGUI_DisplayElementBitmap();
            over.m_state = state_over;
            over.icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/hud_new/bottom_bar/hud_down_button_green_hover");
            over.m_rectangle = new Rect(0, 0, 193, 61);
            over.m_rule_h = UGUI_Component.EPositioning.eAbsolute;
            over.m_rule_v = UGUI_Component.EPositioning.eAbsolute;
            addDisplayElement(over);
        }
    }

    // This is the CONTINUE button in the bottom bar
    public class UGUI_ButtonBottomBarContinue : UGUI_HBox
    {
        /// <summary>
        /// Created in createChildren, so it stays null until that method has run.
        /// </summary>
        public UGUI_ButtonNextEmpty m_button;

        public UGUI_ButtonBottomBarContinue()
            : base()
        {
            width_mode = ESizeMode.eWrap;
            height = 100;
            // Padding is 1 on the left and 4 on the right around the wrapped child. The 100-pixel
            // height is taller than the 70-pixel background, which is centered vertically.
            padding_left = 1;
            padding_right = 4;
            padding_top = 0;
            padding_bottom = 0;
        }

        public override void createChildren()
        {
            base.createChildren();
            decorateMe();
            // The button is added after the decoration, so it becomes a child laid out by the box,
            // while the background belongs to the box itself.
            m_button = new UGUI_ButtonNextEmpty();
            addChild(m_button);
            m_button.m_name = "m_button";
        }

        private void decorateMe()
        {
            // Nine-slice background: the 34-pixel right border stays fixed, and so do the
            // zero-width left, top and bottom borders. The remaining 6 pixels of the 40-pixel-wide
            // source stretch, since tiling is off.
            UGUI_DisplayElement3x3Bitmap bgend = new UGUI_DisplayElement3x3Bitmap();
            bgend.m_state = "";
            bgend.icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/hud_new/bottom_bar/hud_down_bg_right");
            bgend.m_rectangle = new Rect(0, 0, 40, 70);
            bgend.m_rule_h = EPositioning.eCenter;
            bgend.m_rule_v = EPositioning.eCenter;
            bgend.const_left = 0;
            bgend.const_right = 34;
            bgend.const_top = 0;
            bgend.const_bottom = 0;
            bgend.m_width_mode = ESizeMode.ePercentage;
            bgend.m_height_mode = ESizeMode.eExplicit;
            bgend.horizontal_tiling = false;
            bgend.vertical_tiling = false;
            addDisplayElement(bgend);
        }
    }
}
