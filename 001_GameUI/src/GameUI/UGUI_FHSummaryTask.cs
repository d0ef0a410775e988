/*
 * Builds one fixed 750 by 140 summary row for a free-hunt task: a same-sized background bitmap, a
 * symbol icon near the top, a centred name label and an empty horizontal box at the bottom for
 * award widgets. Everything is set up once in createChildren. The three widgets are public fields
 * that stay null until createChildren has run.
 */
using UGUI;
using UnityEngine;
namespace GameUI
{
	public class UGUI_FHSummaryTask : UGUI.UGUI_RelativeLayout
	{
        public UGUI_Icon m_icon_symbol;
        public UGUI_Label m_label_name;
        public UGUI_HBox m_hbox_awards;

    public UGUI_FHSummaryTask():base()
    {
      // Starts at 100,100 with a size matching the 750 by 140 background rectangle added in
      // decorateMe.
      x = 100f;
      y = 100f;
      this.width = 750;
      this.height = 140;
	}

    public override void createChildren()
    {
      base.createChildren();
      
		// The background is added before any child widget, as this layout's display element.
		decorateMe();

    m_icon_symbol = new UGUI_Icon();
    this.addChild(m_icon_symbol);
		m_icon_symbol.m_name = "m_icon_symbol";
		m_icon_symbol.width_mode = UGUI_Component.ESizeMode.eWrap;
		m_icon_symbol.height_mode = UGUI_Component.ESizeMode.eWrap;
    // The texture is fixed at creation; nothing in this class switches it per task.
    m_icon_symbol.icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/freehunt/summary/summary_event_bronze_head");
    m_icon_symbol.mode = UGUI_Icon.EMode.eOriginal;

    // Anchored to the top-centre, with h_param -2 and v_param -38 applied from that anchor.
    this.addRule( m_icon_symbol, new UGUI_RelativeLayout.RuleDescription()
    { 
      h_rule = global::UGUI.UGUI_Component.EPositioning.eCenter, 
      v_rule =  global::UGUI.UGUI_Component.EPositioning.eTop, 
      h_param = -2f, 
      v_param = -38f, 
    });

    m_label_name = new UGUI_Label();
    this.addChild(m_label_name);
		m_label_name.m_name = "m_label_name";
		m_label_name.width_mode = UGUI_Component.ESizeMode.eWrap;
		m_label_name.height_mode = UGUI_Component.ESizeMode.eWrap;
		// Fixed text set at creation; m_label_name is public, so it can be replaced afterwards.
		m_label_name.text = "LISY NOCNĄ PORĄ SZYBKO BIEGAJĄ";
		m_label_name.text_horizontal_alignment = global::UGUI.UGUI_Component.EPositioning.eCenter;
		m_label_name.rich_text = true;
		m_label_name.font_name = "bebasneue";
		m_label_name.font_size = 28;
		m_label_name.font_style = FontStyle.Normal;
    m_label_name.content_color = new Color32(255, 255, 255, 255);
    m_label_name.show_text_shadow = true;
    m_label_name.shadow_color = new Color32(0, 0, 0, 255);
    m_label_name.shadow_offset = new UnityEngine.Vector2(0f, -2f);
    m_label_name.show_text_outline = false;

    this.addRule( m_label_name, new UGUI_RelativeLayout.RuleDescription()
    { 
      h_rule = global::UGUI.UGUI_Component.EPositioning.eCenter, 
      v_rule =  global::UGUI.UGUI_Component.EPositioning.eTop, 
      h_param = 0f, 
      v_param = 18f, 
    });
    
    m_hbox_awards = new UGUI_HBox();
    this.addChild(m_hbox_awards);
		m_hbox_awards.m_name = "m_hbox_awards";
		m_hbox_awards.width_mode = UGUI_Component.ESizeMode.eWrap;
		// Fixed height of 71 while the width wraps its contents, never narrower than 50, with the
		// awards centred inside.
		m_hbox_awards.height = 71f;
		m_hbox_awards.min_width = 50f;
		m_hbox_awards.gaps = 10f;
		m_hbox_awards.auto_layout = global::UGUI.UGUI_Component.EPositioning.eCenter;

    // Anchored to the bottom-centre with v_param -10 from that edge.
    this.addRule( m_hbox_awards, new UGUI_RelativeLayout.RuleDescription()
    { 
      h_rule = global::UGUI.UGUI_Component.EPositioning.eCenter, 
      v_rule =  global::UGUI.UGUI_Component.EPositioning.eBottom, 
      h_param = 0f, 
      v_param = -10f, 
    });

    }

    private void decorateMe()
    {
      this.addDisplayElement( new UGUI.UGUI_DisplayElementBitmap()
          {
              m_state = "",
              icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/freehunt/summary/summary_event_bg"),
              m_rectangle = new UnityEngine.Rect(0f, 0f, 750f, 140f),
              m_rule_h = UGUI.UGUI_Component.EPositioning.eCenter,
              m_rule_v = UGUI.UGUI_Component.EPositioning.eCenter
          }, false);
    }

	}
}
