/*
 * Builds an 88x56 panel that holds two sound buttons, fullscreen and options, over a fixed
 * background. createChildren adds the background through decorateMe first and then creates each
 * button. Each button gets three bitmaps keyed by the states "up", "down" and "over", and the
 * button class picks among them by its current state. The buttons are public fields and stay null
 * until createChildren runs, so owners attach click handlers after that.
 */
using SimpleGraphics;
using UGUI;
using UnityEngine;

namespace GameUI
{
    public class UGUI_TopBarRightOptions : UGUI_RelativeLayout
    {
        // 2 buttons
        public UGUI_SoundButton m_button_fullscreen;
        /// <summary>
        /// Second button, placed 5 px to the right of the fullscreen button.
        /// </summary>
        public UGUI_SoundButton m_button_options;


        /// <summary>
        /// Size matches the 88x56 background bitmap drawn in decorateMe.
        /// </summary>
        public UGUI_TopBarRightOptions()
        {
            width = 88;
            height = 56;
        }

        override public void createChildren()
        {
            base.createChildren();

            decorateMe();


            // Sits at x 7 to 41 and y 10 to 45, leaving 7 px on the left and 11 px below inside
            // the 56 px height.
            m_button_fullscreen = new UGUI_SoundButton();
            addChild(m_button_fullscreen);
            m_button_fullscreen.m_name = "m_button_fullscreen";
            m_button_fullscreen.x = 7;
            m_button_fullscreen.y = 10;
            m_button_fullscreen.width = 34;
            m_button_fullscreen.height = 35;
            // Each state bitmap covers the whole 34x35 button at 0,0, so switching states swaps
            // the full image without any shift.
            m_button_fullscreen.addDisplayElement(
                new UGUI_DisplayElementBitmap()
                {
                    m_state = "up",
                    icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/hud_new/hud_up_bar_button_fullscreen"),

                    m_rectangle = new Rect(0, 0, 34, 35),
                    m_rule_h = EPositioning.eAbsolute,
                    m_rule_v = EPositioning.eAbsolute
                },
                false);
            m_button_fullscreen.addDisplayElement(
                new UGUI_DisplayElementBitmap()
                {
                    m_state = "down",
                    icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/hud_new/hud_up_bar_button_fullscreen_down"),
                    m_rectangle = new Rect(0, 0, 34, 35),
                    m_rule_h = EPositioning.eAbsolute,
                    m_rule_v = EPositioning.eAbsolute
                },
                false);
            m_button_fullscreen.addDisplayElement(
                new UGUI_DisplayElementBitmap()
                {
                    m_state = "over",
                    icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/hud_new/hud_up_bar_button_fullscreen_hover"),
                    m_rectangle = new Rect(0, 0, 34, 35),
                    m_rule_h = EPositioning.eAbsolute,
                    m_rule_v = EPositioning.eAbsolute
                },
                false);


            // Sits at x 46 to 80, which leaves an 8 px right margin in the 88 px panel; it uses
            // the same three-state bitmap setup as the fullscreen button.
            m_button_options = new UGUI_SoundButton();
            addChild(m_button_options);
            m_button_options.m_name = "m_button_options";
            m_button_options.x = 46;
            m_button_options.y = 10;
            m_button_options.width = 34;
            m_button_options.height = 35;
            m_button_options.addDisplayElement(
                new UGUI_DisplayElementBitmap()
                {
                    m_state = "up",
                    icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/hud_new/hud_up_bar_button_options"),
                    m_rectangle = new Rect(0, 0, 34, 35),
                    m_rule_h = EPositioning.eAbsolute,
                    m_rule_v = EPositioning.eAbsolute
                },
                false);
            m_button_options.addDisplayElement(
                new UGUI_DisplayElementBitmap()
                {
                    m_state = "down",
                    icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/hud_new/hud_up_bar_button_options_down"),
                    m_rectangle = new Rect(0, 0, 34, 35),
                    m_rule_h = EPositioning.eAbsolute,
                    m_rule_v = EPositioning.eAbsolute
                },
                false);
            m_button_options.addDisplayElement(
                new UGUI_DisplayElementBitmap()
                {
                    m_state = "over",
                    icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/hud_new/hud_up_bar_button_options_hover"),
                    m_rectangle = new Rect(0, 0, 34, 35),
                    m_rule_h = EPositioning.eAbsolute,
                    m_rule_v = EPositioning.eAbsolute
                },
                false);

        }

        /// <summary>
        /// Adds one 88x56 background at absolute 0,0, covering the whole panel behind both buttons.
        /// </summary>
        void decorateMe()
        {
            // bg
            {
                this.addDisplayElement(
                    new UGUI_DisplayElementBitmap()
                    {
                        m_state = string.Empty,
                        icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/hud_new/hud_up_options_bg"),
                        m_rectangle = new Rect(0, 0, 88, 56),
                        m_rule_h = EPositioning.eAbsolute,
                        m_rule_v = EPositioning.eAbsolute,
                    },
                    false);
            }
        }
    }
}
