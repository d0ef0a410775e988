/*
 * Defines a 48×52 round left-arrow sound button whose look comes entirely from four bitmaps, one
 * for each button state. createChildren runs the base step and then decorateMe. decorateMe adds a
 * bitmap for each of the "down", "up", "over" and "disabled" states, and each bitmap covers the
 * whole button.
 */
using Model;
using UGUI;
using UnityEngine;

namespace GameUI
{
    public class UGUI_ButtonCircleLeft : UGUI_SoundButton
    {
        public UGUI_ButtonCircleLeft()
            : base()
        {
			this.x = 100f;
			this.y = 100f;
			// This size equals the 48×52 rectangle used by every state bitmap below, so each image
			// fills the button exactly.
			this.width = 48f;
			this.height = 52f;
        }

		public override void createChildren()
		{
	 		base.createChildren();

            // Decoration comes after the base step, so the state images are added to a button that
            // is already set up.
            this.decorateMe();
		}

        void decorateMe()
        {
			// Each image is tied to its state only by its m_state string, and absolute rules at
			// (0, 0) pin it to the button's top-left corner.
			this.addDisplayElement(new UGUI_DisplayElementBitmap
			{
				m_state = "down",
				icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/arrow_round_button_down"),
				m_rectangle = new Rect(0f, 0f, 48f, 52f),
				m_rule_h = EPositioning.eAbsolute,
				m_rule_v = EPositioning.eAbsolute
			}, false);

			this.addDisplayElement(new UGUI_DisplayElementBitmap
			{
				m_state = "up",
				icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/arrow_round_button"),
				m_rectangle = new Rect(0f, 0f, 48f, 52f),
				m_rule_h = EPositioning.eAbsolute,
				m_rule_v = EPositioning.eAbsolute
			}, false);
            
			this.addDisplayElement(new UGUI_DisplayElementBitmap
			{
				m_state = "over",
				icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/arrow_round_button_hover"),
				m_rectangle = new Rect(0f, 0f, 48f, 52f),
				m_rule_h = EPositioning.eAbsolute,
				m_rule_v = EPositioning.eAbsolute
			}, false);

			this.addDisplayElement(new UGUI_DisplayElementBitmap
			{
				m_state = "disabled",
				icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/arrow_round_button_disabled"),
				m_rectangle = new Rect(0f, 0f, 48f, 52f),
				m_rule_h = EPositioning.eAbsolute,
				m_rule_v = EPositioning.eAbsolute
			}, false);
        }
    }
}
