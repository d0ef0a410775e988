/*
 * Builds a free-hunt summary panel with percent_width and percent_height of 50, a localized
 * continue button in the bottom-right corner and a centred vertical box spaced by 10. The button
 * and the box are public fields, created in createChildren, so they are null before that call.
 */
using UGUI;
using Model;

using UnityEngine;

namespace GameUI
{
	public class UGUI_FHSummaryWindow : UGUI.UGUI_RelativeLayout
	{
        public UGUI_ButtonGreenMedium m_button_continue;
        public UGUI_VBox m_vbox_tasks;

    public UGUI_FHSummaryWindow():base()
    {
      percent_width = 50f;
      percent_height = 50f;
	}

    public override void createChildren()
    {
      base.createChildren();
      
		decorateMe();

    m_button_continue = new UGUI_ButtonGreenMedium();
    this.addChild(m_button_continue);
		m_button_continue.m_name = "m_button_continue";
		m_button_continue.width = 192f;
		m_button_continue.height = 61f;
		m_button_continue.text = Common.GetText("free.hunt.summary.button.continue");
		m_button_continue.text_horizontal_alignment = global::UGUI.UGUI_Component.EPositioning.eCenter;
		m_button_continue.rich_text = true;
		m_button_continue.font_name = "bebasneue";
		m_button_continue.font_size = 30;
		m_button_continue.font_style = FontStyle.Normal;
		m_button_continue.content_color = new Color32(255, 255, 255, 255);
		m_button_continue.show_text_shadow = true;
		m_button_continue.shadow_color = new Color32(0, 0, 0, 255);
		m_button_continue.shadow_offset = new UnityEngine.Vector2(0f, -2f);
		m_button_continue.show_text_outline = false;

    // Pinned to the bottom-right corner, with h_param and v_param of -10 applied from that corner.
    this.addRule( m_button_continue, new UGUI_RelativeLayout.RuleDescription()
    { 
      h_rule = global::UGUI.UGUI_Component.EPositioning.eRight, 
      v_rule =  global::UGUI.UGUI_Component.EPositioning.eBottom, 
      h_param = -10f, 
      v_param = -10f, 
    });
    
    m_vbox_tasks = new UGUI_VBox();
    this.addChild(m_vbox_tasks);
		m_vbox_tasks.m_name = "m_vbox_tasks";
		m_vbox_tasks.width_mode = UGUI_Component.ESizeMode.eWrap;
		m_vbox_tasks.height_mode = UGUI_Component.ESizeMode.eWrap;
		m_vbox_tasks.gaps = 10f;
		// The box wraps its children in both directions and centres them, so it grows with
		// whatever rows are added and the rule below keeps it centred in the panel.
		m_vbox_tasks.auto_layout = global::UGUI.UGUI_Component.EPositioning.eCenter;

    this.addRule( m_vbox_tasks, new UGUI_RelativeLayout.RuleDescription()
    { 
      h_rule = global::UGUI.UGUI_Component.EPositioning.eCenter, 
      v_rule =  global::UGUI.UGUI_Component.EPositioning.eCenter, 
      h_param = 0f, 
      v_param = 0f, 
    });

    }

    private void decorateMe()
    {
    }
	}
}
