/*
 * Defines a 36 by 36 sound button for championship info whose look comes from three bitmaps, one
 * each for the up, down and over states. createChildren runs the base setup first and then adds
 * those bitmaps.
 */
using UnityEngine;
using UGUI;

namespace GameUI
{
    public class UGUI_ButtonChampionshipInfo : UGUI_SoundButton
    {
        public UGUI_ButtonChampionshipInfo()
        {
            width = 36f;
            height = 36f;
        }

        public override void createChildren()
        {
            base.createChildren();
            decorateMe();
        }

        /// <summary>
        /// Each bitmap covers the full 36 by 36 button from the origin with absolute positioning.
        /// The three differ only in texture and in the m_state name they are registered under, so
        /// the state alone decides which image matches.
        /// </summary>
        private void decorateMe()
        {
            addDisplayElement(new UGUI_DisplayElementBitmap()
            {
                m_state = "up",
                icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/championship/info_button"),
                m_rectangle = new Rect(0f, 0f, 36f, 36f),
                m_rule_h = UGUI_Component.EPositioning.eAbsolute,
                m_rule_v = UGUI_Component.EPositioning.eAbsolute
            });

            addDisplayElement(new UGUI_DisplayElementBitmap()
            {
                m_state = "down",
                icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/championship/info_button_down"),
                m_rectangle = new Rect(0f, 0f, 36f, 36f),
                m_rule_h = UGUI_Component.EPositioning.eAbsolute,
                m_rule_v = UGUI_Component.EPositioning.eAbsolute
            });

            addDisplayElement(new UGUI_DisplayElementBitmap()
            {
                m_state = "over",
                icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/championship/info_button_hover"),
                m_rectangle = new Rect(0f, 0f, 36f, 36f),
                m_rule_h = UGUI_Component.EPositioning.eAbsolute,
                m_rule_v = UGUI_Component.EPositioning.eAbsolute
            });
        }
    }
}
