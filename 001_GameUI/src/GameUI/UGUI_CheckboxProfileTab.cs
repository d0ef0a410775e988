/*
 * Builds a 146 by 40 profile tab on a checkbox. A centred horizontal row holds a text label
 * followed by a fixed-size alert icon. Two bitmaps are drawn behind it: a divider with an empty
 * state tag, and a highlight tagged "checked" that ties it to the checkbox's checked state.
 * Children exist only after createChildren runs.
 */
using UnityEngine;

namespace GameUI
{
	public class UGUI_CheckboxProfileTab : UGUI.UGUI_Checkbox
	{

		public UGUI.UGUI_HBox m_hbox;
		public UGUI.UGUI_Label m_label;
		public UGUI.UGUI_Icon m_alert_icon;

		public UGUI_CheckboxProfileTab()
		{
			// The highlight bitmap uses the same 146 width, so it spans the whole tab.
			this.width = 146f;
			this.height = 40f;
		}

		public override void createChildren()
		{
			base.createChildren();
			// The base children and both bitmaps are added before the row, label and icon.
			this.decorateMe();
			
			// m_hbox
			this.m_hbox = new UGUI.UGUI_HBox();
			addChild(m_hbox);
			this.m_hbox.m_name = "m_hbox";
			this.m_hbox.width_mode = UGUI.UGUI_Component.ESizeMode.eWrap;
			this.m_hbox.height_mode = UGUI.UGUI_Component.ESizeMode.eWrap;
			
			// The row wraps its content and is centred on both axes with zero offsets, so label
			// and icon stay centred as a group whatever the text width.
			this.addRule
			(
				this.m_hbox, 
				new UGUI.UGUI_RelativeLayout.RuleDescription
				{
					h_rule = UGUI.UGUI_Component.EPositioning.eCenter,
					v_rule = UGUI.UGUI_Component.EPositioning.eCenter,
					h_param = 0f,
					v_param = 0f
				}
			);
			
			// m_label
			this.m_label = new UGUI.UGUI_Label();
			this.m_hbox.addChild(m_label);
			this.m_label.m_name = "m_label";
			this.m_label.text = "TROFEA";
			this.m_label.text_horizontal_alignment = UGUI.UGUI_Component.EPositioning.eCenter;
			this.m_label.rich_text = false;
			this.m_label.clip_text = false;
			this.m_label.max_lines = 0;
			LHFonts.applyDefinition(this.m_label, 2);
			this.m_label.font_size = 20;
			
			// m_alert_icon
			this.m_alert_icon = new UGUI.UGUI_Icon();
			this.m_hbox.addChild(m_alert_icon);
			this.m_alert_icon.m_name = "m_alert_icon";
			// Fixed at 26 by 20 rather than wrapping its texture; the -2 top padding shifts it
			// relative to the label.
			this.m_alert_icon.width = 26f;
			this.m_alert_icon.height = 20f;
			this.m_alert_icon.padding_left = 0f;
			this.m_alert_icon.padding_right = 0f;
			this.m_alert_icon.padding_top = -2f;
			this.m_alert_icon.padding_bottom = 0f;
			this.m_alert_icon.icon_data = new SimpleGraphics.IconData
			{
				m_texture = UGUI_Manager.layout_manager.m_textures_manager.getTexture("GUI_Elements/profil/profil_alert_icon"), 
				m_uv = SimpleGraphics.IconData.RECT_STANDARD,
				m_name = "GUI_Elements/profil/profil_alert_icon"
			};
			this.m_alert_icon.mode = UGUI.UGUI_Icon.EMode.eOriginal;
		}

		/// <summary>
		/// Both bitmaps use absolute rules, so their rectangles give their position and size
		/// directly within the tab.
		/// </summary>
		private void decorateMe()
		{
			// Divisor
			UGUI.UGUI_DisplayElementBitmap dei_divisor = new UGUI.UGUI_DisplayElementBitmap();
			
			dei_divisor.m_state = string.Empty;
			dei_divisor.icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/profil/profile_tab_separator");
			// Divider spans the full 40-unit height from the tab's origin but only 55 of its 146
			// width.
			dei_divisor.m_rectangle = new Rect(0f, 0f, 55f, 40f);
			dei_divisor.m_rule_h = UGUI.UGUI_Component.EPositioning.eAbsolute;
			dei_divisor.m_rule_v = UGUI.UGUI_Component.EPositioning.eAbsolute;
			this.addDisplayElement
			(
				dei_divisor,
				false
			);
			
			// hilighted
			this.addDisplayElement
			(
				new UGUI.UGUI_DisplayElementBitmap()
				{
					m_state = "checked",
					icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/profil/profile_active_tab_bg"),
					m_rectangle = new Rect(0f, 0f, 146f, 22f),
					m_rule_h = UGUI.UGUI_Component.EPositioning.eAbsolute,
					m_rule_v = UGUI.UGUI_Component.EPositioning.eAbsolute
				},
				false
			);
		}
	}
}
