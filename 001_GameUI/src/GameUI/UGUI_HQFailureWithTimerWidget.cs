/*
 * Builds the layout of a 750 by 115 panel: an info label across the top and, anchored to the
 * bottom center, a 450-wide wrapper. The wrapper holds a skip button on its left and a use-timer
 * button on its right. Only layout is done here. The subclass
 * UGUI_HQFailureWithTimerWidgetWithLogic sets both button captions and click listeners after this
 * createChildren returns.
 */
namespace GameUI
{
	using UGUI;
	using Model;
	using UnityEngine;
	
	// HQ Failed
	public class UGUI_HQFailureWithTimerWidget : UGUI_RelativeLayout
	{
		/// <summary>
		/// These fields are public so the subclass can reach the children, and they stay null until
		/// createChildren runs.
		/// </summary>
		public UGUI_RelativeLayout m_wrapper;
		public UGUI_Label m_info_label;
		public UGUI_ButtonGreySkip m_skip_button;
		public UGUI_ButtonUseTimer m_use_timer_button;
		
		public UGUI_HQFailureWithTimerWidget()
		{
			this.x = 100f;
			this.y = 100f;
			this.width = 750f;
			this.height = 115f;
		}

		public override void createChildren()
		{
			base.createChildren();
			decorateMe();
			
			this.m_wrapper = new UGUI_RelativeLayout();
			this.addChild(this.m_wrapper);
			this.m_wrapper.m_name = "m_wrapper";
			this.m_wrapper.x = 0f;
			this.m_wrapper.y = 0f;
			this.m_wrapper.width = 450f;
			// The width is fixed at 450 but the height uses eWrap, and both buttons are vertically
			// centered inside the wrapper by their rules.
			this.m_wrapper.height_mode = UGUI.UGUI_Component.ESizeMode.eWrap;
			
			this.addRule(this.m_wrapper, new UGUI.UGUI_RelativeLayout.RuleDescription{h_rule=UGUI.UGUI_Component.EPositioning.eCenter, v_rule=UGUI.UGUI_Component.EPositioning.eBottom, h_param=0f, v_param=0f});
			
			m_skip_button = new UGUI_ButtonGreySkip();
			m_wrapper.addChild(m_skip_button);
			m_skip_button.m_name = "m_skip_button";
			
			m_wrapper.addRule(m_skip_button, new UGUI.UGUI_RelativeLayout.RuleDescription{h_rule=UGUI.UGUI_Component.EPositioning.eLeft, v_rule=UGUI.UGUI_Component.EPositioning.eCenter, h_param=0f, v_param=0f});
			
			m_use_timer_button = new UGUI_ButtonUseTimer();
			m_wrapper.addChild(m_use_timer_button);
			m_use_timer_button.m_name = "m_use_timer_button";
			
			m_wrapper.addRule(m_use_timer_button, new UGUI.UGUI_RelativeLayout.RuleDescription{h_rule=UGUI.UGUI_Component.EPositioning.eRight, v_rule=UGUI.UGUI_Component.EPositioning.eCenter, h_param=0f, v_param=0f});
			
			
			this.m_info_label = new UGUI_Label();
			this.addChild(this.m_info_label);
			this.m_info_label.m_name = "m_info_label";
			this.m_info_label.x = 0f;
			this.m_info_label.y = 0f;
			// The label spans 100 percent of the panel width, wraps its height, and centers its
			// text within that width.
			this.m_info_label.percent_width = 100f;
			this.m_info_label.height_mode = UGUI.UGUI_Component.ESizeMode.eWrap;
			this.m_info_label.text = Model.Common.GetText("quest.hunt.finished.label.long.helper", null);
			this.m_info_label.text_horizontal_alignment = UGUI.UGUI_Component.EPositioning.eCenter;
			this.m_info_label.rich_text = false;
			this.m_info_label.font_name = "Arial";
			this.m_info_label.font_size = 14;
			this.m_info_label.font_style = FontStyle.Normal;
			this.m_info_label.content_color = new Color32(255, 255, 255, 255);
			this.m_info_label.show_text_shadow = false;
			this.m_info_label.shadow_color = new Color32(0, 0, 0, 255);
			this.m_info_label.shadow_offset = new Vector2(0f, 0f);
			this.m_info_label.show_text_outline = false;
			
			// The label is top-anchored while the wrapper is bottom-anchored, so the text and the
			// buttons sit at opposite ends of the panel's 115-unit height.
			this.addRule(this.m_info_label, new UGUI.UGUI_RelativeLayout.RuleDescription{h_rule=UGUI.UGUI_Component.EPositioning.eCenter, v_rule=UGUI.UGUI_Component.EPositioning.eTop, h_param=0f, v_param=0f});
		}

		private void decorateMe()
		{
		}
	}
}
