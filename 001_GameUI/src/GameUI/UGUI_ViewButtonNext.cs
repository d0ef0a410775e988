/*
 * Gives a "next" button four state skins (up, over, disabled, down) from one texture family. A
 * discouraged flag switches that family to a variant. Changing the flag clears the button's
 * display elements and rebuilds all four. The constructor does not build them, so these skins
 * appear only after the flag first changes.
 */
using UnityEngine;

using UGUI;

namespace GameUI
{
    public class UGUI_ViewButtonNext : UGUI_ButtonNext
    {
        /// <summary>
        /// Starts false, so assigning false to a fresh button changes nothing and builds no skins.
        /// </summary>
        private bool m_discouraged;

        public UGUI_ViewButtonNext()
        {
        }

        public bool discouraged
        {
            get
            {
                return m_discouraged;
            }
            set
            {
                // The skins are rebuilt only when the value actually changes, so repeated
                // assignments of the same value cost nothing.
                if (m_discouraged != value)
                {
                    m_discouraged = value;
                    decorateMe();
                }
            }
        }

        private void decorateMe()
        {
            // The suffix goes between the base name and the state suffix. For example, discouraged
            // and hover gives "GUI_Elements/common/button_next_discouraged_hover", while normal up
            // gives "GUI_Elements/common/button_next".
            string discouragedName = discouraged ? "_discouraged" : string.Empty;

            // Without this clear, each toggle would stack another full set of four state elements
            // on top of the old ones.
            clearDisplayElements();

            UGUI_DisplayElement3x3Bitmap de = new UGUI_DisplayElement3x3Bitmap();
            de.m_state = "up";
            de.icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common/button_next" + discouragedName);
            // All four states share a 188 by 58 source rectangle. They also share the 3x3 insets
            // of 6 left, 28 right, 6 top and 9 bottom. The corners keep their size while the
            // middle scales to the button's percentage-based size, with no tiling.
            de.m_rectangle = new Rect(0, 0, 188, 58);
            de.m_rule_h = UGUI_Component.EPositioning.eAbsolute;
            de.m_rule_v = UGUI_Component.EPositioning.eAbsolute;
            de.const_left = 6;
            de.const_right = 28;
            de.const_top = 6;
            de.const_bottom = 9;
            de.m_width_mode = UGUI_Component.ESizeMode.ePercentage;
            de.m_height_mode = UGUI_Component.ESizeMode.ePercentage;
            de.horizontal_tiling = false;
            de.vertical_tiling = false;
            addDisplayElement(de, false);

            de = new UGUI_DisplayElement3x3Bitmap();
            de.m_state = "over";
            de.icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common/button_next" + discouragedName + "_hover");
            de.m_rectangle = new Rect(0, 0, 188, 58);
            de.m_rule_h = UGUI_Component.EPositioning.eAbsolute;
            de.m_rule_v = UGUI_Component.EPositioning.eAbsolute;
            de.const_left = 6;
            de.const_right = 28;
            de.const_top = 6;
            de.const_bottom = 9;
            de.m_width_mode = UGUI_Component.ESizeMode.ePercentage;
            de.m_height_mode = UGUI_Component.ESizeMode.ePercentage;
            de.horizontal_tiling = false;
            de.vertical_tiling = false;
            addDisplayElement(de, false);

            de = new UGUI_DisplayElement3x3Bitmap();
            de.m_state = "disabled";
            de.icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common/button_next" + discouragedName + "_disabled");
            de.m_rectangle = new Rect(0, 0, 188, 58);
            de.m_rule_h = UGUI_Component.EPositioning.eAbsolute;
            de.m_rule_v = UGUI_Component.EPositioning.eAbsolute;
            de.const_left = 6;
            de.const_right = 28;
            de.const_top = 6;
            de.const_bottom = 9;
            de.m_width_mode = UGUI_Component.ESizeMode.ePercentage;
            de.m_height_mode = UGUI_Component.ESizeMode.ePercentage;
            de.horizontal_tiling = false;
            de.vertical_tiling = false;
            addDisplayElement(de, false);

            de = new UGUI_DisplayElement3x3Bitmap();
            de.m_state = "down";
            de.icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common/button_next" + discouragedName + "_down");
            de.m_rectangle = new Rect(0, 0, 188, 58);
            de.m_rule_h = UGUI_Component.EPositioning.eAbsolute;
            de.m_rule_v = UGUI_Component.EPositioning.eAbsolute;
            de.const_left = 6;
            de.const_right = 28;
            de.const_top = 6;
            de.const_bottom = 9;
            de.m_width_mode = UGUI_Component.ESizeMode.ePercentage;
            de.m_height_mode = UGUI_Component.ESizeMode.ePercentage;
            de.horizontal_tiling = false;
            de.vertical_tiling = false;
            addDisplayElement(de, false);
        }
    }
}
