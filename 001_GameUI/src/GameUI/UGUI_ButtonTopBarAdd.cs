/*
 * Provides a 30 by 29 add button on a sound-button base. The constructor sets the size, and
 * createChildren runs the base setup and then attaches one bitmap per button state string: up,
 * down, over and disabled. Every bitmap uses the same 30 by 29 source rectangle at an absolute
 * position, so changing state swaps the image without moving it.
 */
namespace GameUI {

	public class UGUI_ButtonTopBarAdd : UGUI.UGUI_SoundButton {

		/// <summary>
		/// This size matches the rectangle of every state bitmap, so each image fills the button
		/// exactly.
		/// </summary>
		public UGUI_ButtonTopBarAdd() {
			width = 30;
			height = 29;
		}

		#region UGUI
		public override void createChildren() {
			base.createChildren();
			decorateMe();
		}
		#endregion

		void decorateMe() {
			addDisplayElement(new UGUI.UGUI_DisplayElementBitmap {
				m_state = "up",
				icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/hud_new/hud_up_bar_button_add"),
                m_rectangle = new UnityEngine.Rect(0, 0, 30, 29),
				m_rule_h = UGUI.UGUI_Component.EPositioning.eAbsolute,
				m_rule_v = UGUI.UGUI_Component.EPositioning.eAbsolute
            }, false);

			addDisplayElement(new UGUI.UGUI_DisplayElementBitmap {
				m_state = "down",
				icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/hud_new/hud_up_bar_button_add_down"),
                m_rectangle = new UnityEngine.Rect(0, 0, 30, 29),
				m_rule_h = UGUI.UGUI_Component.EPositioning.eAbsolute,
				m_rule_v = UGUI.UGUI_Component.EPositioning.eAbsolute
            }, false);

			addDisplayElement(new UGUI.UGUI_DisplayElementBitmap {
				m_state = "over",
				icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/hud_new/hud_up_bar_button_add_hover"),
                m_rectangle = new UnityEngine.Rect(0, 0, 30, 29),
				m_rule_h = UGUI.UGUI_Component.EPositioning.eAbsolute,
				m_rule_v = UGUI.UGUI_Component.EPositioning.eAbsolute
            }, false);

			addDisplayElement(new UGUI.UGUI_DisplayElementBitmap {
				m_state = "disabled",
				icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/hud_new/hud_up_bar_button_add_disabled"),
                m_rectangle = new UnityEngine.Rect(0, 0, 30, 29),
				m_rule_h = UGUI.UGUI_Component.EPositioning.eAbsolute,
				m_rule_v = UGUI.UGUI_Component.EPositioning.eAbsolute
            }, false);
		}
	}
}
