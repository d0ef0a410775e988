/*
 * Lays out the shared frame of the multi-friend selector window: a 930 by 566 panel at (10, 10)
 * with 9-unit padding on every side, a scrolling friend list in the middle and a send button at
 * the bottom centre. createChildren first calls decorateMe, which adds the background display
 * elements (frame, pattern strip and two separator lines), and then builds the scroll view and a
 * wrap-sized box holding the button. The fields are public because UGUI_ViewMultiFriendSelector
 * configures the list, button and tooltip after base.createChildren and adds a mode-specific
 * header above the list.
 */
using UGUI;
using UnityEngine;

namespace GameUI
{
	public class UGUI_MultiFriendSelector : UGUI_RelativeLayout 
	{
		public UGUI_MultiFriendSelector() : base()
		{
            this.x = 10;
            this.y = 10;
            this.width = 930;
            this.height = 566;
            // The 9-unit padding matches the 9-unit fixed borders of the window_bg frame added in
            // decorateMe.
            this.padding_left = 9;
            this.padding_right = 9;
            this.padding_top = 9;
            this.padding_bottom = 9;
		}

        /// <summary>
        /// List area; the subclass fills its client area with rows of friend checkboxes.
        /// </summary>
        public UGUI_ScrollViewRankings m_scrollview_friends;

        /// <summary>
        /// Wraps the send button so a tooltip can be shown over it; the subclass toggles
        /// show_tooltip on this box together with the button's enabled state.
        /// </summary>
        public UGUI.UGUI_HBox m_hbox_button_tooltip;

        /// <summary>
        /// Created here without text; the subclass sets its label and click listener.
        /// </summary>
        public UGUI_ButtonShareBig m_button_send;

        // [GENERATED_CODE]

        public override void createChildren()
		{
			base.createChildren();

            // Background display elements are added before any child is created.
            decorateMe();
            this.m_scrollview_friends = new UGUI_ScrollViewRankings();
            this.addChild(this.m_scrollview_friends);
            this.m_scrollview_friends.m_name = "m_scrollview_friends";
            this.m_scrollview_friends.x = 0;
            // Starts at y 147 with a fixed height of 318, ending at 465, which puts it in the band
            // marked by the separator lines that decorateMe draws at 154 and 473.
            this.m_scrollview_friends.y = 147;
            // Takes the full padded width; only the height is fixed.
            this.m_scrollview_friends.percent_width = 100;
            this.m_scrollview_friends.height = 318;
            this.m_scrollview_friends.padding_left = 5;
            this.m_scrollview_friends.padding_right = 5;
            this.m_scrollview_friends.padding_top = 10;
            this.m_scrollview_friends.padding_bottom = 10;
            // A 2 by 317 vertical separator anchored to the list's top-right corner with a
            // horizontal offset of -37. The final false argument is passed the same way for every
            // display element in this file.
            this.m_scrollview_friends.addDisplayElement(new UGUI.UGUI_DisplayElementResizableBitmap()
            {
                m_state = string.Empty,
                icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/separator_vertical"),
                m_rectangle = new Rect(-37, 0, 2, 317),
                m_rule_h = UGUI.UGUI_Component.EPositioning.eRight,
                m_rule_v = UGUI.UGUI_Component.EPositioning.eTop,
                m_width_mode = UGUI.UGUI_Component.ESizeMode.eExplicit,
                m_height_mode = UGUI.UGUI_Component.ESizeMode.eExplicit,
                horizontal_tiling = false,
                vertical_tiling = false
            }, false);
            this.m_hbox_button_tooltip = new UGUI.UGUI_HBox();
            this.addChild(this.m_hbox_button_tooltip);
            this.m_hbox_button_tooltip.m_name = "m_hbox_button_tooltip";
            // Wrap sizing makes the box take the button's size.
            this.m_hbox_button_tooltip.width_mode = UGUI.UGUI_Component.ESizeMode.eWrap;
            this.m_hbox_button_tooltip.height_mode = UGUI.UGUI_Component.ESizeMode.eWrap;
            // Bottom-centred with a vertical parameter of -16.
            this.addRule(this.m_hbox_button_tooltip, new UGUI.UGUI_RelativeLayout.RuleDescription()
            {
                h_rule = UGUI.UGUI_Component.EPositioning.eCenter,
                v_rule = UGUI.UGUI_Component.EPositioning.eBottom,
                h_param = 0,
                v_param = -16
            });
            this.m_button_send = new UGUI_ButtonShareBig();
            // The button is a child of the tooltip box rather than of this layout, so it needs no
            // rule of its own.
            this.m_hbox_button_tooltip.addChild(this.m_button_send);
            this.m_button_send.m_name = "m_button_send";
        }

		private void decorateMe()
		{
            // Stretchable window background: a 256 by 256 source cut into a 3x3 grid with 9-unit
            // fixed borders and sized by percentage.
            this.addDisplayElement(new UGUI.UGUI_DisplayElement3x3Bitmap()
            {
                m_state = string.Empty,
                icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/window_bg"),
                m_rectangle = new Rect(0, 0, 256, 256),
                m_rule_h = UGUI.UGUI_Component.EPositioning.eAbsolute,
                m_rule_v = UGUI.UGUI_Component.EPositioning.eAbsolute,
                const_left = 9,
                const_right = 9,
                const_top = 9,
                const_bottom = 9,
                m_width_mode = UGUI.UGUI_Component.ESizeMode.ePercentage,
                m_height_mode = UGUI.UGUI_Component.ESizeMode.ePercentage,
                horizontal_tiling = false,
                vertical_tiling = false
            }, false);
            // Tiled pattern strip along the top, 912 wide (930 minus the two 9-unit paddings) and
            // 48 tall, starting 9 down.
            this.addDisplayElement(new UGUI.UGUI_DisplayElementResizableBitmap()
            {
                m_state = string.Empty,
                icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/pattern"),
                m_rectangle = new Rect(0, 9, 912, 48),
                m_rule_h = UGUI.UGUI_Component.EPositioning.eCenter,
                m_rule_v = UGUI.UGUI_Component.EPositioning.eTop,
                m_width_mode = UGUI.UGUI_Component.ESizeMode.eExplicit,
                m_height_mode = UGUI.UGUI_Component.ESizeMode.eWrap,
                horizontal_tiling = true,
                vertical_tiling = true
            }, false);
            // First horizontal separator at y 154, 912 wide, starting at x 9 so it lines up with
            // the padding.
            this.addDisplayElement(new UGUI.UGUI_DisplayElementResizableBitmap()
            {
                m_state = string.Empty,
                icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/separator"),
                m_rectangle = new Rect(9, 154, 912, 2),
                m_rule_h = UGUI.UGUI_Component.EPositioning.eAbsolute,
                m_rule_v = UGUI.UGUI_Component.EPositioning.eAbsolute,
                m_width_mode = UGUI.UGUI_Component.ESizeMode.eWrap,
                m_height_mode = UGUI.UGUI_Component.ESizeMode.eWrap,
                horizontal_tiling = false,
                vertical_tiling = false
            }, false);
            // Second separator at y 473, between the list and the button area.
            this.addDisplayElement(new UGUI.UGUI_DisplayElementResizableBitmap()
            {
                m_state = string.Empty,
                icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/separator"),
                m_rectangle = new Rect(9, 473, 912, 2),
                m_rule_h = UGUI.UGUI_Component.EPositioning.eAbsolute,
                m_rule_v = UGUI.UGUI_Component.EPositioning.eAbsolute,
                m_width_mode = UGUI.UGUI_Component.ESizeMode.eWrap,
                m_height_mode = UGUI.UGUI_Component.ESizeMode.eWrap,
                horizontal_tiling = false,
                vertical_tiling = false
            }, false);
        }
    }
}
