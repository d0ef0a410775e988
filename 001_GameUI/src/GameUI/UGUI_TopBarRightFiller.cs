/*
 * Draws a 100x45 filler whose only content is a nine-slice background added in createChildren
 * through decorateMe.
 */
using SimpleGraphics;
using UGUI;
using UnityEngine;

namespace GameUI
{
    public class UGUI_TopBarRightFiller : UGUI_RelativeLayout
    {

        public UGUI_TopBarRightFiller()
        {
            x = 100;
            y = 100;
            width = 100;
            height = 45;
        }

        override public void createChildren()
        {
            base.createChildren();

            decorateMe();
        }

        void decorateMe()
        {
            // The 47x45 source keeps 35 px fixed on the left and 7 on the right, so only the
            // middle 5 px (47 − 35 − 7) stretch. Tiling is off, the width uses percentage mode and
            // the height wraps.
            this.addDisplayElement(
                new UGUI_DisplayElement3x3Bitmap()
                {
                    m_state = string.Empty,
                    icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/hud_new/hud_up_bar_right_bg"),
                    m_rectangle = new Rect(0, 0, 47, 45),
                    m_rule_h = EPositioning.eCenter,
                    m_rule_v = EPositioning.eCenter,

                    const_left = 35,
                    const_right = 7,
                    const_top = 0,
                    const_bottom = 0,

                    m_width_mode = UGUI_Component.ESizeMode.ePercentage,
                    m_height_mode = UGUI_Component.ESizeMode.eWrap,
                    horizontal_tiling = false,
                    vertical_tiling = false,
                },
                false);


        }


    }
}
