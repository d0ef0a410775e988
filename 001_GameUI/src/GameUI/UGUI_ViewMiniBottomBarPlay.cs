/*
 * Bottom-bar box holding the play buttons, chosen by the 'useEnergySystem' setting (default true).
 * With the setting on, createChildren builds both the regular and the discouraged play buttons and
 * shows exactly one, chosen by isDiscouraged. With it off, it builds a single continue button and
 * shows no energy. The text, energy and isDiscouraged setters each mark a dirty flag and call
 * invalidateProperties, and commitProperties applies the dirty values to the buttons.
 */
using UnityEngine;
using UGUI;

namespace GameUI
{
	// [2013-05-25 01:36] UGUI_ViewMiniBottomBarPlay
    // Klasa widoku na dolnym pasku w trybie 'Mini'
    // Rozszerzenie o przycisk 'Gramy'
    public class UGUI_ViewMiniBottomBarPlay : UGUI_HBox
	{
		private UGUI_HudMiniBottomBarButtonPlay m_buttonPlay;
		private UGUI_HudMiniBottomBarButtonPlayDiscouraged m_buttonPlayDiscouraged;
		/// <summary>
		/// Set only when the energy system is off. The other two button fields are set only when it
		/// is on.
		/// </summary>
		private UGUI_HudMiniBottomBarButtonContinue m_buttonPlayNoEnergy;

		private bool m_dirtyText = false;
		private bool m_dirtyEnergy = false;
		private bool m_isDiscouraged = false;
		private bool m_dirtyIsDiscouraged = false;
		private string m_text = string.Empty;
		private string m_energy = string.Empty;

		public UGUI_ViewMiniBottomBarPlay()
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
				if (m_text != value)
				{
					m_text = value;
					m_dirtyText = true;
					invalidateProperties();
				}
			}
		}

		public string energy
		{
			get
			{
				return m_energy;
			}
			set
			{
				if (m_energy != value)
				{
					m_energy = value;
					m_dirtyEnergy = true;
					invalidateProperties();
				}
			}
		}

		public bool isDiscouraged
		{
			get
			{
				return m_isDiscouraged;
			}
			set
			{
				if (m_isDiscouraged != value)
				{
					m_isDiscouraged = value;
					m_dirtyIsDiscouraged = true;
					invalidateProperties();
				}
			}
		}
		
		public override void createChildren()
		{
			base.createChildren();

			// commitProperties and refreshButtons read the same setting again, so they touch only
			// the buttons built in this branch.
			if (Model.ModelSettings.get.getBool("useEnergySystem", true) == true)
			{
				// Both buttons take the current isDiscouraged value, so setting it before
				// createChildren already shows the right button.
				m_buttonPlay = new UGUI_HudMiniBottomBarButtonPlay() { visible = !isDiscouraged };
				addChild(m_buttonPlay);

				m_buttonPlayDiscouraged = new UGUI_HudMiniBottomBarButtonPlayDiscouraged() { visible = isDiscouraged };
				addChild(m_buttonPlayDiscouraged);
			}
			else
			{
				m_buttonPlayNoEnergy = new UGUI_HudMiniBottomBarButtonContinue();
				addChild(m_buttonPlayNoEnergy);
			}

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

			// When the energy system is off, this flag is never cleared and isDiscouraged has no
			// effect.
			if ((m_dirtyIsDiscouraged == true) && (Model.ModelSettings.get.getBool("useEnergySystem", true) == true))
			{
				m_dirtyIsDiscouraged = false;

				m_buttonPlay.visible = !isDiscouraged;
				m_buttonPlayDiscouraged.visible = isDiscouraged;
			}

			// Text and energy share one refresh, which writes both values to both buttons
			// whichever of them changed.
			if ((m_dirtyEnergy == true) || (m_dirtyText == true))
			{
				m_dirtyEnergy = false;
				m_dirtyText = false;

				refreshButtons();
			}
		}

		private void refreshButtons()
		{
			if (Model.ModelSettings.get.getBool("useEnergySystem", true) == true)
			{
				m_buttonPlay.text = text;
				// The energy value goes to the public counter label of each play button.
				m_buttonPlay.m_label_energy.text = energy;

				m_buttonPlayDiscouraged.text = text;
				m_buttonPlayDiscouraged.m_label_energy.text = energy;
			}
			else
			{
				m_buttonPlayNoEnergy.text = text;
			}
		}
	} // UGUI_ViewMiniBottomBarPlay

} // GameUI
