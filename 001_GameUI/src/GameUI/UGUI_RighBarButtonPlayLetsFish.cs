/*
 * A 75x73 sound button at (100, 100) that shows a different icon bitmap for each pointer state.
 * createChildren runs the base setup first and then adds the three state bitmaps.
 */
using GameUI;
using UnityEngine;
using UGUI;

namespace GameUI
{
    public class UGUI_RighBarButtonPlayLetsFish : UGUI_SoundButton
    {
        public UGUI_RighBarButtonPlayLetsFish()
        {
            x = 100;
            y = 100;
            // The width is 75 while each icon rectangle is 73 wide.
            width = 75;
            height = 73;
        }

        public override void createChildren()
        {
            base.createChildren();
            decorateMe();
        }

        private void decorateMe()
        {
            addDisplayElement(new UGUI_DisplayElementBitmap()
            {
                m_state = "up",
                icon_data = UGUI_Manager.layout_manager.m_textures_manager.get(
                    "GUI_Elements/common_new/letsfish_icon"),
                m_rectangle = new Rect(0, 0, 73, 73), m_rule_h = EPositioning.eAbsolute, m_rule_v = EPositioning.eAbsolute
            }, false);
            // The "over" state swaps in the hover texture at the same 73x73 rectangle.
            addDisplayElement(new UGUI_DisplayElementBitmap()
            {
                m_state = "over",
                icon_data = UGUI_Manager.layout_manager.m_textures_manager.get(
                    "GUI_Elements/common_new/letsfish_icon_hover"),
                m_rectangle = new Rect(0, 0, 73, 73), m_rule_h = EPositioning.eAbsolute, m_rule_v = EPositioning.eAbsolute
            }, false);
            // The "down" state reuses the "up" texture but places it at y = 2, so the icon shifts
            // by 2 units while the button is pressed.
            addDisplayElement(new UGUI_DisplayElementBitmap()
            {
                m_state = "down",
                icon_data =
                    UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/letsfish_icon"),
                m_rectangle = new Rect(0, 2, 73, 73), m_rule_h = EPositioning.eAbsolute, m_rule_v = EPositioning.eAbsolute
            }, false);
        }
    }
}
