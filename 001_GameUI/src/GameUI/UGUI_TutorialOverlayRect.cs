/*
 * One strip of the tutorial overlay: an icon that stretches a black rectangle texture over
 * whatever area it is given. It starts at 100×100 at the origin until the overlay sets its
 * position and size.
 */
using UGUI;
using UnityEngine;

namespace GameUI
{
    public class UGUI_TutorialOverlayRect : UGUI_Icon
    {
        public UGUI_TutorialOverlayRect()
        {
            m_name = "m_rectangle_icon";
            x = 0;
            y = 0;
            width = 100;
            height = 100;
            icon_data = new SimpleGraphics.IconData
            {
                m_texture = UGUI_Manager.layout_manager.m_textures_manager.getTexture("GUI_Elements/common/black_rectangle"),
                m_uv = SimpleGraphics.IconData.RECT_STANDARD,
                m_name = "GUI_Elements/common/black_rectangle"
            };
            mode = EMode.eStretch;
        }

        public override void createChildren()
        {
            base.createChildren();
            decorateMe();
        }

        private void decorateMe()
        {
        }
    }
}
