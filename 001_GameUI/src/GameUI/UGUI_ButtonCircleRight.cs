/*
 * Defines a 48×52 round right-arrow sound button that matches the left-arrow one except for its
 * textures, which are the "_right" variants. createChildren runs the base step and then
 * decorateMe. decorateMe adds one full-size bitmap for each of the "down", "up", "over" and
 * "disabled" states.
 */
using Model;
using UGUI;
using UnityEngine;

namespace GameUI
{
    public class UGUI_ButtonCircleRight : UGUI_SoundButton
    {
        public UGUI_ButtonCircleRight()
            : base()
        {
			this.x = 100f;
			this.y = 100f;
			// The size matches the 48×52 rectangle of every state bitmap, so each image covers the
			// button with no scaling offset.
			this.width = 48f;
			this.height = 52f;
        }

		public override void createChildren()
		{
	 		base.createChildren();

            // The state images are added only after the base setup has run.
            this.decorateMe();
		}

        void decorateMe()
        {
			// Each image is bound to its state only through its m_state string, and absolute rules
			// at (0, 0) align it with the button's top-left corner.
			this.addDisplayElement(new UGUI_DisplayElementBitmap
			{
				m_state = "down",
				icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/arrow_round_button_down_right"),
				m_rectangle = new Rect(0f, 0f, 48f, 52f),
				m_rule_h = EPositioning.eAbsolute,
				m_rule_v = EPositioning.eAbsolute
			}, false);

			this.addDisplayElement(new UGUI_DisplayElementBitmap
			{
				m_state = "up",
				icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/arrow_round_button_right"),
				m_rectangle = new Rect(0f, 0f, 48f, 52f),
				m_rule_h = EPositioning.eAbsolute,
				m_rule_v = EPositioning.eAbsolute
			}, false);

			this.addDisplayElement(new UGUI_DisplayElementBitmap
			{
				m_state = "over",
				icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/arrow_round_button_hover_right"),
				m_rectangle = new Rect(0f, 0f, 48f, 52f),
				m_rule_h = EPositioning.eAbsolute,
				m_rule_v = EPositioning.eAbsolute
			}, false);

			this.addDisplayElement(new UGUI_DisplayElementBitmap
			{
				m_state = "disabled",
				icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/arrow_round_button_disabled_right"),
				m_rectangle = new Rect(0f, 0f, 48f, 52f),
				m_rule_h = EPositioning.eAbsolute,
				m_rule_v = EPositioning.eAbsolute
			}, false);
        }
    }
}
