/*
 * Defines a 108×40 button with a localized caption, drawn over a tiled pattern and a fixed tab
 * background. A 52×40 decoration image sits in a child component at its top-left corner.
 * createChildren runs the base setup first; decorateMe then adds the button's own display
 * elements, and after that the decoration child is created and added.
 */
using UGUI;
using UnityEngine;

namespace GameUI
{
    public class UGUI_BlackRectangleButton : UGUI_DynamicTextColorButton
    {
        public UGUI_Component m_decoration_box;

        public UGUI_BlackRectangleButton() : base()
        {
            x = 100;
            y = 100;
            width = 108;
            height = 40;
            text = Model.Common.GetText("napis");
            text_horizontal_alignment = EPositioning.eCenter;
            rich_text = false;
            font_name = "bebasneue";
            font_size = 18;
            font_style = FontStyle.Normal;
        }

        public override void createChildren()
        {
            base.createChildren();
            decorateMe();

            // A separate child at (0, 0) holding its own centred 52×40 bitmap, so it covers the
            // left part of the 108-wide button instead of being a display element of the button
            // itself.
            m_decoration_box = new UGUI_Component();
            addChild(m_decoration_box);
            m_decoration_box.m_name = "m_decoration_box";
            m_decoration_box.x = 0;
            m_decoration_box.y = 0;
            m_decoration_box.width = 52;
            m_decoration_box.height = 40;
            m_decoration_box.addDisplayElement(new UGUI_DisplayElementBitmap
            {
                m_state = string.Empty,
                icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/hud_new/additional_topbar_tab_decoration"),
                m_rectangle = new Rect(0, 0, 52, 40),
                m_rule_h = UGUI_Component.EPositioning.eCenter,
                m_rule_v = UGUI_Component.EPositioning.eCenter
            });
        }

        private void decorateMe()
        {
            // The pattern uses percentage sizing on both axes and tiles both ways, so it follows
            // the button's size.
            addDisplayElement(new UGUI_DisplayElementResizableBitmap
            {
                m_state = string.Empty,
                icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/pattern"),
                m_rectangle = new Rect(0, 0, 2, 2),
                m_rule_h = UGUI_Component.EPositioning.eCenter,
                m_rule_v = UGUI_Component.EPositioning.eCenter,
                m_width_mode = UGUI_Component.ESizeMode.ePercentage,
                m_height_mode = UGUI_Component.ESizeMode.ePercentage,
                horizontal_tiling = true,
                vertical_tiling = true,
            });

            // Tab background at the button's full 108×40 size, centred, added after the pattern.
            addDisplayElement(new UGUI_DisplayElementBitmap
            {
                m_state = string.Empty,
                icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/hud_new/additional_topbar_tab_bg"),
                m_rectangle = new Rect(0, 0, 108, 40),
                m_rule_h = UGUI_Component.EPositioning.eCenter,
                m_rule_v = UGUI_Component.EPositioning.eCenter
            });
        }

    }
}
