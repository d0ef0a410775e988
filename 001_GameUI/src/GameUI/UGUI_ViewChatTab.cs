using UGUI;
using UnityEngine;

namespace GameUI
{
	/// <summary>
	/// One channel tab of the chat: its name on the "on" art while active, on the "off" art
	/// otherwise. It sends eClick when clicked.
	/// </summary>
	public class UGUI_ViewChatTab : UGUI_RelativeLayout
	{
		public UGUI_Label m_label;

		private bool m_isActive;

		public UGUI_ViewChatTab() : base()
		{
			this.width = 120f;
			this.height = 30f;
			this.mouse_opaque = true;
			this.generate_click = true;
			this.window_state = "off";
		}

		public bool isActive
		{
			get { return m_isActive; }
			set
			{
				m_isActive = value;
				this.window_state = m_isActive ? "on" : "off";
			}
		}

		public override void createChildren()
		{
			base.createChildren();
			decorateMe();

			this.m_label = new UGUI_Label();
			this.addChild(this.m_label);
			this.m_label.m_name = "m_label";
			this.m_label.width_mode = UGUI_Component.ESizeMode.eWrap;
			this.m_label.height_mode = UGUI_Component.ESizeMode.eWrap;
			this.m_label.text_horizontal_alignment = UGUI_Component.EPositioning.eCenter;
			this.m_label.rich_text = false;
			this.m_label.font_size = 16;
			this.addRule(this.m_label, new UGUI_RelativeLayout.RuleDescription{
				h_rule = UGUI_Component.EPositioning.eCenter,
				v_rule = UGUI_Component.EPositioning.eCenter,
				h_param = 0f,
				v_param = 0f } );
		}

		private void decorateMe()
		{
			addStateBitmap("on", "GUI_Elements/common/tab_active");
			addStateBitmap("off", "GUI_Elements/common/tab_inactive");
		}

		private void addStateBitmap(string state, string texture)
		{
			this.addDisplayElement(new UGUI_DisplayElement3x3Bitmap{
				m_state = state,
				icon_data = UGUI_Manager.layout_manager.m_textures_manager.get(texture),
				m_rectangle = new Rect(0f, 0f, 170f, 40f),
				m_rule_h = UGUI_Component.EPositioning.eCenter,
				m_rule_v = UGUI_Component.EPositioning.eCenter,
				const_left = 10f,
				const_right = 10f,
				const_top = 10f,
				const_bottom = 10f,
				m_width_mode = UGUI_Component.ESizeMode.ePercentage,
				m_height_mode = UGUI_Component.ESizeMode.ePercentage,
				horizontal_tiling = false,
				vertical_tiling = false } );
		}
	}
}
