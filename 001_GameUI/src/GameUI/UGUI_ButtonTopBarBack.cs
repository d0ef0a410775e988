/*
 * Builds a 132 by 52 back button on a sound-button base, with a shadowed caption. The constructor
 * sets the size, padding and caption style. createChildren runs the base setup and then adds one
 * background bitmap, whose empty state covers the whole button, plus four state bitmaps (up, down,
 * over, disabled) set inside it.
 */
namespace GameUI {

	public class UGUI_ButtonTopBarBack : UGUI.UGUI_SoundButton {
		public UGUI_ButtonTopBarBack() {
			x = 100;
			y = 101;
			width = 132;
			height = 52;

            // The left padding of 15 and top padding of 1, with none on the right or bottom,
            // narrow the text area on the left and top.
            padding_left   = 15;
            padding_right  = 0;
            padding_top    = 1;
            padding_bottom = 0;
            text                 = "BACK";
            text_horizontal_alignment = UGUI.UGUI_Component.EPositioning.eCenter;
            rich_text            = false;
            font_name            = "bebasneue";
            font_size            = 30;
            font_style           = UnityEngine.FontStyle.Normal;
            // The caption is dark with a light shadow offset one pixel right and down.
            // UGUI_MainTopBar turns this shadow off whenever it disables the button.
            content_color        = new UnityEngine.Color32(33, 15, 1, 255);
            show_text_shadow     = true;
            shadow_color         = new UnityEngine.Color32(225, 198, 23, 255);
            shadow_offset        = new UnityEngine.Vector2(1, 1);
            show_text_outline    = false;
		}

		public override void createChildren() {
			base.createChildren();
			decorateMe();
		}

		/// <summary>
		/// The background uses the full 132 by 52 rectangle. Each state image uses (5, 6, 122, 40),
		/// which leaves 5 pixels on the left and right (5 + 122 + 5 = 132) and 6 above and below (6
		/// + 40 + 6 = 52), so the state art sits centred on the frame.
		/// </summary>
		void decorateMe() {
			addDisplayElement(new UGUI.UGUI_DisplayElementBitmap {
				m_state        = string.Empty,
				icon_data      = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/hud_new/hud_up_button_back_bg"),
				m_rectangle    = new UnityEngine.Rect(0, 0, 132, 52),
				m_rule_h       = UGUI.UGUI_Component.EPositioning.eAbsolute,
				m_rule_v       = UGUI.UGUI_Component.EPositioning.eAbsolute
			}, false);

			addDisplayElement(new UGUI.UGUI_DisplayElementBitmap {
				m_state        = "up",
				icon_data      = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/hud_new/hud_up_button_back"),
                m_rectangle = new UnityEngine.Rect(5, 6, 122, 40),
				m_rule_h       = UGUI.UGUI_Component.EPositioning.eAbsolute,
				m_rule_v       = UGUI.UGUI_Component.EPositioning.eAbsolute
			}, false);

			addDisplayElement(new UGUI.UGUI_DisplayElementBitmap {
				m_state        = "down",
				icon_data      = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/hud_new/hud_up_button_back_down"),
                m_rectangle = new UnityEngine.Rect(5, 6, 122, 40),
				m_rule_h       = UGUI.UGUI_Component.EPositioning.eAbsolute,
				m_rule_v       = UGUI.UGUI_Component.EPositioning.eAbsolute
			}, false);

			addDisplayElement(new UGUI.UGUI_DisplayElementBitmap {
				m_state        = "over",
				icon_data      = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/hud_new/hud_up_button_back_hover"),
                m_rectangle = new UnityEngine.Rect(5, 6, 122, 40),
				m_rule_h       = UGUI.UGUI_Component.EPositioning.eAbsolute,
				m_rule_v       = UGUI.UGUI_Component.EPositioning.eAbsolute
			}, false);

			addDisplayElement(new UGUI.UGUI_DisplayElementBitmap {
				m_state        = "disabled",
				icon_data      = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/hud_new/hud_up_button_back_disabled"),
                m_rectangle = new UnityEngine.Rect(5, 6, 122, 40),
				m_rule_h       = UGUI.UGUI_Component.EPositioning.eAbsolute,
				m_rule_v       = UGUI.UGUI_Component.EPositioning.eAbsolute
			}, false);
		}
    }
}
