/*
 * Wraps one continue button in a bottom-bar box with a stretchable background and forwards its
 * caption to the button. The text setter marks the value dirty and calls invalidateProperties.
 * commitProperties then clears the flag and pushes the text through refreshButtons. createChildren
 * also pushes it once, right after the button is created.
 */
using UnityEngine;
using UGUI;

namespace GameUI
{
	// [2013-05-25 02:18] UGUI_ViewMiniBottomBarContinue
    // Klasa widoku na dolnym pasku w trybie 'Mini'
    // Rozszerzenie o przycisk 'Kontynuuj'
    public class UGUI_ViewMiniBottomBarContinue : UGUI_HBox
	{
		private UGUI_HudMiniBottomBarButtonContinue m_buttonContinue;
		private bool m_dirtyText = false;
		private string m_text = string.Empty;

		public UGUI_ViewMiniBottomBarContinue()
			: base()
		{
			width_mode = ESizeMode.eWrap;
			height_mode = ESizeMode.eWrap;
			mouse_opaque = true;

			padding_left = 142f;
			padding_right = 4f;
			padding_top = 3f;
			padding_bottom = 4f;
		}

		public string text
		{
			get
			{
				return m_text;
			}
			set
			{
				// Setting the same string again changes nothing and schedules no commit.
				if (m_text != value)
				{
					m_text = value;
					m_dirtyText = true;
					invalidateProperties();
				}
			}
		}

		public override void createChildren()
		{
			base.createChildren();

			m_buttonContinue = new UGUI_HudMiniBottomBarButtonContinue();
			addChild(m_buttonContinue);

			// This call must come after the button is created, because refreshButtons dereferences
			// it. Text set before createChildren is applied here; if text was never set, the
			// button's caption becomes empty.
			refreshButtons();
			decorateMe();
		}

		private void decorateMe()
		{
			addDisplayElement(new UGUI_DisplayElement3x3Bitmap()
			{
				m_state = string.Empty,
				icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/hud_new/hud_down_button_next_bg"),
				m_rectangle = new Rect(0f, 0f, 330f, 70f),
				m_rule_h = EPositioning.eCenter,
				m_rule_v = EPositioning.eAbsolute,
				const_left = 142f,
				const_right = 34f,
				const_top = 70f,
				const_bottom = 0f,
				m_width_mode = ESizeMode.ePercentage,
				m_height_mode = ESizeMode.eExplicit,
				horizontal_tiling = false,
				vertical_tiling = false
			});
		}

		public override void commitProperties()
		{
			base.commitProperties();

			if (m_dirtyText == true)
			{
				m_dirtyText = false;

				refreshButtons();
			}
		}

		private void refreshButtons()
		{
			m_buttonContinue.text = text;
		}
	} // UGUI_ViewMiniBottomBarContinue

} // GameUI
