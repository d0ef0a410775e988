/*
 * Two horizontal boxes that fill parts of the bottom bar, both drawing a background strip 70
 * pixels high. Each builds its look in createChildren: it runs the base class first and then
 * attaches display elements. The space filler also adds a separator at each edge. The button
 * filler wraps its width to its content, while the space filler takes the full percentage width.
 */
using UGUI;
using UnityEngine;
namespace GameUI
{
    // This represents the filling components in the bottom bar (only used when the middle bottom bar button is active)
    public class UGUI_BottomBarButtonFiller : UGUI_HBox
    {
        public UGUI_BottomBarButtonFiller()
            : base()
        {
            // Width follows the content plus 4 pixels of padding on each side, and height is fixed
            // at 70 to match the background strip.
            width_mode = ESizeMode.eWrap;
            height = 70;
            padding_left = 4;
            padding_right = 4;
            padding_top = 0;
            padding_bottom = 0;
        }

        public override void createChildren()
        {
            base.createChildren();
            decorateMe();
        }

        /// <summary>
        /// The background element has an empty state string. It uses percentage width mode with an
        /// explicit 70-pixel height, and tiling is off in both directions.
        /// </summary>
        private void decorateMe()
        {
            UGUI_DisplayElementResizableBitmap bgsep = new UGUI_DisplayElementResizableBitmap();
            bgsep.m_state = "";
            bgsep.icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/hud_new/bottom_bar/hud_down_bg_left");
            bgsep.m_rectangle = new Rect(0, 0, 4, 70);
            bgsep.m_rule_h = EPositioning.eCenter;
            bgsep.m_rule_v = EPositioning.eCenter;
            bgsep.m_width_mode = ESizeMode.ePercentage;
            bgsep.m_height_mode = ESizeMode.eExplicit;
            bgsep.horizontal_tiling = false;
            bgsep.vertical_tiling = false;
            addDisplayElement(bgsep);
        }
    }

    // This represents the filling components in the bottom bar (the ones at the right and left of the next button)
    public class UGUI_BottomBarSpaceFiller : UGUI_HBox
    {
        public UGUI_BottomBarSpaceFiller()
            : base()
        {
            x = 100;
            y = 100;
            // Takes 100 percent of the available width, with height fixed at 70 like the strip
            // drawn behind it.
            percent_width = 100;
            height = 70;
        }

        public override void createChildren()
        {
            base.createChildren();
            decorateMe();
        }

        private void decorateMe()
        {
            UGUI_DisplayElementResizableBitmap bgsep = new UGUI_DisplayElementResizableBitmap();
            bgsep.m_state = "";
            bgsep.icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/hud_new/bottom_bar/hud_down_bg_left");
            bgsep.m_rectangle = new Rect(0, 0, 4, 70);
            bgsep.m_rule_h = EPositioning.eCenter;
            bgsep.m_rule_v = EPositioning.eCenter;
            bgsep.m_width_mode = ESizeMode.ePercentage;
            bgsep.m_height_mode = ESizeMode.eExplicit;
            bgsep.horizontal_tiling = false;
            bgsep.vertical_tiling = false;
            addDisplayElement(bgsep);

            // Both 62-pixel separators are centered vertically in the 70-pixel bar, which leaves
            // (70 - 62) / 2 = 4 pixels above and below. One is anchored to the left edge and the
            // other to the right.
            UGUI_DisplayElementBitmap sep1 = new UGUI_DisplayElementBitmap();
            sep1.m_state = "";
            sep1.icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/hud_new/bottom_bar/hud_down_separator");
            sep1.m_rectangle = new Rect(0, 0, 2, 62);
            sep1.m_rule_h = EPositioning.eLeft;
            sep1.m_rule_v = EPositioning.eCenter;
            addDisplayElement(sep1);

            UGUI_DisplayElementBitmap sep2 = new UGUI_DisplayElementBitmap();
            sep2.m_state = "";
            sep2.icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/hud_new/bottom_bar/hud_down_separator");
            sep2.m_rectangle = new Rect(0, 0, 2, 62);
            sep2.m_rule_h = EPositioning.eRight;
            sep2.m_rule_v = EPositioning.eCenter;
            addDisplayElement(sep2);
        }
    }
}
